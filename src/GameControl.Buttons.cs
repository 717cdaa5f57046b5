/*
 * Button handlers that act only when estadoBase matches the window they belong to. In states 4 to
 * 11, clickYes commits the offered deal (player buy or sale, staff level, stadium size, ticket
 * price): it calls aplicaCambioNiveles, hides panels and buttons, sets cambiosPreMatch to 0 and
 * opens window 2. clickNo in the same states zeroes the pending variations instead. clickStats,
 * clickClub and clickTeam work only from state 0; they open windows 1, 13 and 12 and clear
 * vieneDePartido.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameControl : MonoBehaviour {

	public void clickYes(){
		switch (estadoBase) {
		case 4:
			// The sound threshold falls as clubLevel rises: clubLevel 2 gives -10, so a variation
			// of -11 plays it and -10 does not.
			if (myClub.VariacionLevelEURO < (-8 - clubLevel)) {
				sourceSound.PlayOneShot (sonidoAficionContenta, 1);
			}
			// Pending level variations are applied before the club change itself in every accepted
			// case.
			aplicaCambioNiveles ();
			todosPanelesFuera ();
			todosBotonesFuera ();
			myClub.fichaJugador (posibleFichaje);
			cambiosPreMatch = 0;
			nuevaVentana (2);
			break;
		case 5:
			// The threshold here rises with clubLevel: clubLevel 2 needs a variation above 10.
			if (myClub.VariacionLevelEURO > (8 + clubLevel)) {
				sourceSound.PlayOneShot (sonidoDinero, 1);
			}
			aplicaCambioNiveles ();
			todosPanelesFuera ();
			todosBotonesFuera ();
			myClub.vendeJugador (indiceJugadorPosibleVenta);
			cambiosPreMatch = 0;
			nuevaVentana (2);
			break;
		case 6:
			// States 6 to 8 share the -3 - clubLevel threshold and differ only in which staff
			// level takes nivelStaffOfrecido.
			if (myClub.VariacionLevelEURO < (-3 - clubLevel)) {
				sourceSound.PlayOneShot (sonidoSacaPeores, 1);
			}	
			aplicaCambioNiveles ();
			todosPanelesFuera ();
			todosBotonesFuera ();
			myClub.StaffMedico = nivelStaffOfrecido;
			cambiosPreMatch = 0;
			nuevaVentana (2);
			break;
		case 7:
			if (myClub.VariacionLevelEURO < (-3 - clubLevel)) {
				sourceSound.PlayOneShot (sonidoSacaPeores, 1);
			}
			aplicaCambioNiveles ();
			todosPanelesFuera ();
			todosBotonesFuera ();
			myClub.StaffOjeador = nivelStaffOfrecido;
			cambiosPreMatch = 0;
			nuevaVentana (2);
			break;
		case 8:
			if (myClub.VariacionLevelEURO < (-3 - clubLevel)) {
				sourceSound.PlayOneShot (sonidoSacaPeores, 1);
			}
			aplicaCambioNiveles ();
			todosPanelesFuera ();
			todosBotonesFuera ();
			myClub.StaffManager = nivelStaffOfrecido;
			cambiosPreMatch = 0;
			nuevaVentana (2);
			break;
		case 9:
			sourceSound.PlayOneShot (sonidoDinero, 1);
			sourceSound.PlayOneShot (sonidoAficionContenta, 1);
			aplicaCambioNiveles ();
			todosPanelesFuera ();
			todosBotonesFuera ();
			myClub.TamEstadio = myClub.TamEstadio+5;
			cambiosPreMatch = 0;
			nuevaVentana (2);
			break;
		case 10:
			sourceSound.PlayOneShot (sonidoAficionCabreada, 1);
			sourceSound.PlayOneShot (sonidoDinero, 1);
			aplicaCambioNiveles ();
			todosPanelesFuera ();
			todosBotonesFuera ();
			myClub.PrecioTicket++;
			cambiosPreMatch = 0;
			nuevaVentana (2);
			break;
		case 11:
			sourceSound.PlayOneShot (sonidoAficionContenta, 1);
			aplicaCambioNiveles ();
			todosPanelesFuera ();
			todosBotonesFuera ();
			myClub.PrecioTicket--;
			cambiosPreMatch = 0;
			nuevaVentana (2);
			break;
		// Any other state ignores the click, leaving the pending variations untouched.
		default:
			break;
		}

	}

	public void clickNo(){
		if (estadoBase >= 4 && estadoBase <= 11) {
			// Zeroing both variations discards the offer, so no level change carries forward.
			myClub.VariacionLevelAficion = 0;
			myClub.VariacionLevelEURO = 0;
			todosPanelesFuera ();
			todosBotonesFuera ();
			cambiosPreMatch = 0;
			nuevaVentana (2);
		}
	}

	public void clickStats(){
		if (estadoBase == 0) {
			todosPanelesFuera ();
			todosBotonesFuera ();
			nuevaVentana (1);
			vieneDePartido = false;
		}
	}

	public void clickClub(){
		if (estadoBase == 0) {
			todosPanelesFuera ();
			todosBotonesFuera ();
			nuevaVentana (13);
			vieneDePartido = false;
		}
	}
	public void clickTeam(){
		if (estadoBase == 0) {
			// Squad is sorted before window 12 opens; after a sale the kept index can be past the end.
			myClub.ordenaJugadores ();
			if (jugadorMostrando >= myClub.NumPlayers) jugadorMostrando = 0;
			todosPanelesFuera ();
			todosBotonesFuera ();
			nuevaVentana (12);
			vieneDePartido = false;
		}
	}



}
