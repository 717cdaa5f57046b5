/*
 * Drives the squad, league-table and transfer screens of GameControl. izqMuestraJugador and
 * derMuestraJugador step a wrapping index through the club's players and redraw the player view.
 * muestraClasificacion fills a seven-row window of the league table plus season, cup and European
 * labels. ponPosibleFichaje and ponPosibleVenta either create a random purchase candidate or pick
 * a squad member to sell, show him, and queue money and fan-mood changes for
 * planteaVariacionNiveles. Every method writes straight into UI Text and Image components found by
 * name with GameObject.Find, using English text when language is 0 and Spanish otherwise, while
 * dibujaPlayerViewTeam stacks kit, skin, hair and beard images into a player figure.
 */
using UnityEngine;
using UnityEngine.SceneManagement; 
using UnityEngine.UI;
using System;

public partial class GameControl : MonoBehaviour {

	/// <summary>
	/// Steps the shown player back by one and wraps from the first to the last: with 22 players,
	/// index 0 becomes 21. jugadorMostrando is the 0-based squad index that muestraJugador reads.
	/// </summary>
	public void izqMuestraJugador()
	{
		jugadorMostrando--;
		if(jugadorMostrando<0)
		{
			jugadorMostrando= myClub.NumPlayers-1;
		}
		muestraJugador();
	}

	/// <summary>
	/// Steps forward, wrapping past the last player back to index 0, so jugadorMostrando always
	/// stays within 0..NumPlayers-1 before the redraw.
	/// </summary>
	public void derMuestraJugador()
	{
		jugadorMostrando++;
		if(jugadorMostrando>=myClub.NumPlayers)
		{
			jugadorMostrando=0;
		}
		muestraJugador();
	}

	/// <summary>
	/// Fills the squad view panel, whose objects end in View, for the player at jugadorMostrando,
	/// then draws his figure. GameObject.Find only returns active objects, so this panel must be
	/// active when this runs or GetComponent is called on null.
	/// </summary>
	private void muestraJugador()
	{
		Text textoIndice = GameObject.Find ("TextJugadorMostradoView").GetComponent<Text> ();
		if (language == 0) {
			// The label is 1-based: index 2 of 22 shows as "Player 3 /22".
			textoIndice.text = "Player "+(jugadorMostrando + 1).ToString()+" /"+myClub.NumPlayers.ToString();
		} else {
			textoIndice.text = "Jugador "+(jugadorMostrando + 1).ToString()+" /"+myClub.NumPlayers.ToString();
		}

		Jugador player = myClub.dameJugador (jugadorMostrando);

		Text levelPlayer = GameObject.Find ("TextPlayerLevelView").GetComponent<Text> ();
		levelPlayer.text = player.LevelMedia.ToString();

		Text posPlayer = GameObject.Find ("TextPlayerPositionView").GetComponent<Text> ();
		if (language == 0) {
			// Pos runs from 0 to 3; any other value leaves the label's previous text in place.
			switch(player.Pos)
			{
			case 0: posPlayer.text = "GOALKEEPER"; break;
			case 1: posPlayer.text = "DEFENSE"; break;
			case 2: posPlayer.text = "MIDFIELDER"; break;
			case 3: posPlayer.text = "FORWARD"; break;
			}
		} else {
			switch(player.Pos)
			{
			case 0: posPlayer.text = "PORTERO"; break;
			case 1: posPlayer.text = "DEFENSA"; break;
			case 2: posPlayer.text = "MEDIOCENTRO"; break;
			case 3: posPlayer.text = "DELANTERO"; break;
			}
		}

		Text defLevel = GameObject.Find ("TextDEFLevelValorView").GetComponent<Text> ();
		defLevel.text = player.LevelDeff.ToString();

		Text attLevel = GameObject.Find ("TextATTLevelValorView").GetComponent<Text> ();
		attLevel.text = player.LevelAtt.ToString();

		Text staminaLevel = GameObject.Find ("TextStaminaLevelValorView").GetComponent<Text> ();
		staminaLevel.text = player.LevelResistance.ToString();

		Text futureLevel = GameObject.Find ("TextFutureLevelValorView").GetComponent<Text> ();
		if (language == 0) {
			// LevelPromise falls into six bands that do not overlap (below 15, 15-34, 35-49,
			// 50-69, 70-89, 90 and up), so exactly one assignment runs; for example 62 gives MUCH.
			if (player.LevelPromise < 15)					
				futureLevel.text = "NO";
			if (player.LevelPromise < 35 && player.LevelPromise >= 15)					
				futureLevel.text = "NOT A LOT";
			if (player.LevelPromise < 50 && player.LevelPromise >= 35)					
				futureLevel.text = "A BIT";
			if (player.LevelPromise < 70 && player.LevelPromise >= 50)					
				futureLevel.text = "MUCH";
			if (player.LevelPromise < 90 && player.LevelPromise >= 70)					
				futureLevel.text = "VERY MUCH";
			if (player.LevelPromise >= 90)					
				futureLevel.text = "SUPER FUTURE";


		} else {
			if (player.LevelPromise < 15)					
				futureLevel.text = "NO";
			if (player.LevelPromise < 35 && player.LevelPromise >= 15)					
				futureLevel.text = "NO MUCHO";
			if (player.LevelPromise < 50 && player.LevelPromise >= 35)					
				futureLevel.text = "UN POCO";
			if (player.LevelPromise < 70 && player.LevelPromise >= 50)					
				futureLevel.text = "MUCHO";
			if (player.LevelPromise < 90 && player.LevelPromise >= 70)					
				futureLevel.text = "BASTANTE";
			if (player.LevelPromise >= 90)					
				futureLevel.text = "SUPER FUTURO";
		}
		Text ageValue = GameObject.Find ("TextAgeValuePlayerView").GetComponent<Text> ();
		ageValue.text = player.Years.ToString()+string.Empty;

		Text energyValue = GameObject.Find ("TextEnergyActualValorView").GetComponent<Text> ();
		int energia = player.ActualEnergy;
		// ActualEnergy is shown divided by 10 as a percentage, with integer division truncating
		// before Mathf.Round: 565 shows "56 %". Values above 990 are capped so the display never
		// passes 99 %, and values below 100 show a tired message instead of a number.
		if (energia > 990 || energia < 100) {
			if (energia > 990) {
				energia = 990;
				energyValue.text = Mathf.Round(energia / 10).ToString ()+" %";
			} else {
				if (language == 0) {
					energyValue.text = "SO TIRED";
				} else {
					energyValue.text = "Tan Cansado..";
				}
			}
		} else {
			energyValue.text = Mathf.Round(energia/10).ToString ()+" %";
		}
		// Red card and injury replace the energy text. The injury check runs second, so a player
		// who is both injured and sent off shows only the injury with its remaining weeks.
		if (language == 0) {
			if (player.Expulsado > 0) {
				energyValue.text = " With Red Card ";			
			}
			if (player.Lesionado > 0) {
				energyValue.text = " Injured "+player.Lesionado.ToString()+" weeks";			
			}
		} else {
			if (player.Expulsado > 0) {
				energyValue.text = " Expulsado ";			
			}
			if (player.Lesionado > 0) {
				energyValue.text = " Lesion "+player.Lesionado.ToString()+" semanas";			
			}
		}

		// Redraws the figure in the same view panel, dressed in the club's kit.
		dibujaPlayerViewTeam (player);
	}

	/// <summary>
	/// Shows seven consecutive table positions, starting at indiceClasificacionMostrando, in UI
	/// rows numbered 1 to 7, then the season, matches played, cup and European labels.
	/// </summary>
	void muestraClasificacion()
	{
		int indice = 1;
		// Clamping the start to 13 keeps the last row read at table index 19 (13 + 6).
		if (indiceClasificacionMostrando > 13) {
			indiceClasificacionMostrando = 13;		
		}
		for(int indiceEquipo = indiceClasificacionMostrando; indiceEquipo < indiceClasificacionMostrando+7;indiceEquipo++)
		{
			Text textoPuesto1;
			Text textoPuntos;
			Text textoDiff;
			Image banderinTeam1;
			Image banderinTeam2;
			banderinTeam1 = GameObject.Find ("ImageTeam"+indice).GetComponent<Image> ();
			banderinTeam2 = GameObject.Find ("Image2Team"+indice).GetComponent<Image> ();
			textoPuesto1 =    GameObject.Find ("ClasiTeam"+indice).GetComponent<Text> ();
			textoPuntos =    GameObject.Find ("ClasiPuntos"+indice).GetComponent<Text> ();
			textoDiff =    	GameObject.Find ("ClasiDiff"+indice).GetComponent<Text> ();
			// getEquipoIndice returns -1 for the player's own club, whose name and colours then
			// come from myClub instead of myLiga.
			int indiceEqui = myLiga.getEquipoIndice (indiceEquipo);
			// Positions 1-9 get one more space than 10 and above, so the names line up after one-
			// and two-digit numbers.
			if (indiceEquipo < 10) {
				if (indiceEqui == -1) {
					textoPuesto1.text = (indiceEquipo+1).ToString() + "      " + myClub.teamName.ToString ();
                    banderinTeam1.color = myClub.dameColor(1);
                    banderinTeam2.color = myClub.dameColor(2);
                } else {
					textoPuesto1.text = (indiceEquipo+1).ToString() + "      " + myLiga.getEquipoPos (indiceEquipo).ToString ();
                    banderinTeam1.color = myLiga.getEquipo(indiceEquipo).Color1;
                    banderinTeam2.color = myLiga.getEquipo(indiceEquipo).Color2;
                }
			} else {
				if (indiceEqui == -1) {
					textoPuesto1.text = (indiceEquipo+1).ToString() + "     " + myClub.teamName.ToString ();
                    banderinTeam1.color = myClub.dameColor(1);
                    banderinTeam2.color = myClub.dameColor(2);
                } else {
					textoPuesto1.text = (indiceEquipo+1).ToString() + "     " + myLiga.getEquipoPos (indiceEquipo).ToString ();
                    banderinTeam1.color = myLiga.getEquipo(indiceEquipo).Color1;
                    banderinTeam2.color = myLiga.getEquipo(indiceEquipo).Color2;
                }
			}
			// Points and goal difference come from myLiga by table position for every row, the
			// player's own club included.
			textoPuntos.text = myLiga.getEquipoPoints (indiceEquipo).ToString ();
			textoDiff.text = myLiga.getEquipoDiffGoles (indiceEquipo).ToString ();
			// indice walks the UI rows 1..7 while indiceEquipo walks the table positions.
			indice++;
		}
		Text textSeason = GameObject.Find ("TextSeasons").GetComponent<Text> ();
		Text textNumPartidos = GameObject.Find ("TextNumPartidos").GetComponent<Text> ();
		Text textCupValue = GameObject.Find ("TextCopaValue").GetComponent<Text> ();
		Text textEUValue = GameObject.Find ("TextEuropaValue").GetComponent<Text> ();
		if (language == 0) {
			// Season is an offset from 2017: Season 0 shows 2017, Season 2 shows 2019.
			textSeason.text = "Season " + (myClub.Season + 2017);
			textNumPartidos.text = "Played " + semanaLiga.ToString ();
		} else {
			textSeason.text = "Temporada " + (myClub.Season + 2017);
			textNumPartidos.text = "Jugados " + semanaLiga.ToString ();
		}
		// semanaCopa advances two per round except at the end: 0-1 round of 16, 2-3 round of 8,
		// 4-5 quarters, 6-7 semis, 8 final, 9 winner. Values above 9 leave the previous text.
		if (language == 0) {
			if (myClub.EnCopa) {
				if (semanaCopa == 0 || semanaCopa == 1) {
					textCupValue.text = "Copa: Round of 16";
				}
				if (semanaCopa == 2 || semanaCopa == 3) {
					textCupValue.text = "Copa: Round of 8";
				}
				if (semanaCopa == 4 || semanaCopa == 5) {
					textCupValue.text = "Copa: Quarters";
				}
				if (semanaCopa == 6 || semanaCopa == 7) {
					textCupValue.text = "Copa: Semis";
				}
				if (semanaCopa == 8) {
					textCupValue.text = "Copa: Final";
				}
				if (semanaCopa == 9 && myClub.EnCopa) {
					textCupValue.text = "Copa: Winner!";
				}
			} else {
				textCupValue.text = "Copa: Eliminated";
			}
		} else {
			if (myClub.EnCopa) {
				if (semanaCopa == 0 || semanaCopa == 1) {
					textCupValue.text = "Copa: Dieciseisavos";
				}
				if (semanaCopa == 2 || semanaCopa == 3) {
					textCupValue.text = "Copa: Octavos";
				}
				if (semanaCopa == 4 || semanaCopa == 5) {
					textCupValue.text = "Copa: Cuartos";
				}
				if (semanaCopa == 6 || semanaCopa == 7) {
					textCupValue.text = "Copa: Semis";
				}
				if (semanaCopa == 8) {
					textCupValue.text = "Copa: Final";
				}
				if (semanaCopa == 9 && myClub.EnCopa) {
					textCupValue.text = "Copa: Ganadores!";
				}
			} else {
				textCupValue.text = "Copa: Eliminados";
			}
		}

		// aux prefixes the European label with the competition chosen by clubLevel: 1 gives UEFA
		// and 2 gives CHAMPIONS; any other value leaves it empty.
		string aux = string.Empty;
		if (clubLevel == 1) {
			aux = "UEFA ";
		}
		if (clubLevel == 2) {
			aux = "CHAMPIONS ";
		}
		if (language == 0) {
			if (clubLevel > 0 && myClub.EnEuro) {
				if (semanaEuro >= 0 || semanaEuro <= 5) {
					textEUValue.text = aux+"Group\nPoints "+myLiga.PuntosLiguillaEuropa+" - Week "+semanaEuro;
				}
				// Knockout weeks follow the cup pattern from week 6: 6-7 round of 8, 8-9 quarters,
				// 10-11 semis, 12 final and 13 winner.
				if (semanaEuro == 6 || semanaEuro == 7) {
					textEUValue.text = aux+"Round of 8";
				}
				if (semanaEuro == 8 || semanaEuro == 9) {
					textEUValue.text = aux+"Quarters";
				}
				if (semanaEuro == 10 || semanaEuro == 11) {
					textEUValue.text = aux+" Semis";
				}
				if (semanaEuro == 12) {
					textEUValue.text = aux+"Final";
				}
				if (semanaEuro == 13 && myClub.EnEuro) {
					textEUValue.text = aux+"WINNER!";
				}
			} else {
				textEUValue.text = "Euro: Not classified";
			}
			// This runs after the block above, so a club with a European level that has dropped
			// out shows Eliminated. Not classified remains only when clubLevel is 0 or below.
			if (clubLevel > 0 && !myClub.EnEuro) {
				textEUValue.text = aux+": Eliminated";
			}
		} else {
			if (clubLevel > 0 && myClub.EnEuro) {
				if (semanaEuro >= 0 || semanaEuro <= 5) {
					textEUValue.text = aux+"Grupo\nPuntos "+myLiga.PuntosLiguillaEuropa+" - Semana "+semanaEuro;
				}
				if (semanaEuro == 6 || semanaEuro == 7) {
					textEUValue.text = aux+"Octavos";
				}
				if (semanaEuro == 8 || semanaEuro == 9) {
					textEUValue.text = aux+"Cuartos";
				}
				if (semanaEuro == 10 || semanaEuro == 11) {
					textEUValue.text = aux+" Semis";
				}
				if (semanaEuro == 12) {
					textEUValue.text = aux+"Final";
				}
				if (semanaEuro == 13 && myClub.EnEuro) {
					textEUValue.text = aux+"GANADORES!";
				}
			} else {
				textEUValue.text = "Euro: No clasificados";
			}
			if (clubLevel > 0 && !myClub.EnEuro) {
				textEUValue.text = aux+": Eliminados";
			}
		}
	}

	/// <summary>
	/// Creates a random signing candidate for a position the squad still has room in, fills the
	/// transfer panel with his stats, and queues the price and fan reaction for
	/// planteaVariacionNiveles. The candidate is kept in posibleFichaje.
	/// </summary>
	void ponPosibleFichaje()
	{
		int[] tPosiciones = new int[4];
		tPosiciones = myClub.dameNumJugadoresPorPosicion ();

		int[] tPosPermitidas = new int[4];
		int iAux = 0;
		// A position is open while the squad has fewer than 3 goalkeepers, 9 defenders, 9
		// midfielders or 6 forwards. Open positions are packed at the front of tPosPermitidas, and
		// iAux counts them.
		if (tPosiciones [0] < 3) {
			tPosPermitidas [iAux] = 0;
			iAux++;
		}
		if (tPosiciones [1] < 9) {
			tPosPermitidas [iAux] = 1;
			iAux++;
		}
		if (tPosiciones [2] < 9) {
			tPosPermitidas [iAux] = 2;
			iAux++;
		}
		if (tPosiciones [3] < 6) {
			tPosPermitidas [iAux] = 3;
			iAux++;
		}

		// Random.Range with ints excludes the upper bound, so one of the iAux open slots is
		// picked. If none is open, Range(0, 0) returns 0 and the array's default value makes the
		// candidate a goalkeeper.
		int posiLibre = tPosPermitidas [UnityEngine.Random.Range (0, iAux)];
		// Base quality is 0-2. A scout rating above 70 lifts the band: 71-75 gives 1-3, 76-85
		// gives 2-3, 86-92 gives 2-4, and 93 or more gives 3-4, since the upper bounds in these
		// calls are exclusive.
		int qualityJug = UnityEngine.Random.Range (0, 3); 
		//STAFF OJEADOR
		if (myClub.StaffOjeador > 70 && myClub.StaffOjeador < 76) {
			qualityJug = UnityEngine.Random.Range (1, 4); 
		}
		if (myClub.StaffOjeador > 75 && myClub.StaffOjeador < 86) {
			qualityJug = UnityEngine.Random.Range (2, 4); 
		}
		if (myClub.StaffOjeador > 85 && myClub.StaffOjeador < 93) {
			qualityJug = UnityEngine.Random.Range (2, 5); 
		}
		if (myClub.StaffOjeador > 92) {
			qualityJug = UnityEngine.Random.Range (3, 5); 
		}

		// Age is 27 plus a value from -10 to 5, so 17 to 32.
		posibleFichaje = new Jugador (myClub.Level, qualityJug, posiLibre, (27+UnityEngine.Random.Range (-10, 6 )), myClub.EstadioTipo, true, myClub.LevelEURO);
				 
		// These fields use the transfer panel's object names, without the View suffix, which
		// ponPosibleVenta writes as well.
		Text levelPlayer = GameObject.Find ("TextPlayerLevel").GetComponent<Text> ();
		levelPlayer.text = posibleFichaje.LevelMedia.ToString();

		Text posPlayer = GameObject.Find ("TextPlayerPosition").GetComponent<Text> ();
		if (language == 0) {
			switch(posibleFichaje.Pos)
			{
			case 0: posPlayer.text = "GOALKEEPER"; break;
			case 1: posPlayer.text = "DEFENSE"; break;
			case 2: posPlayer.text = "MIDFIELDER"; break;
			case 3: posPlayer.text = "FORWARD"; break;
			}
		} else {
			switch(posibleFichaje.Pos)
			{
			case 0: posPlayer.text = "PORTERO"; break;
			case 1: posPlayer.text = "DEFENSA"; break;
			case 2: posPlayer.text = "MEDIOCENTRO"; break;
			case 3: posPlayer.text = "DELANTERO"; break;
			}
		}

		Text defLevel = GameObject.Find ("TextDEFLevelValor").GetComponent<Text> ();
		defLevel.text = posibleFichaje.LevelDeff.ToString();

		Text attLevel = GameObject.Find ("TextATTLevelValor").GetComponent<Text> ();
		attLevel.text = posibleFichaje.LevelAtt.ToString();

		Text staminaLevel = GameObject.Find ("TextStaminaLevelValor").GetComponent<Text> ();
		staminaLevel.text = posibleFichaje.LevelResistance.ToString();

		Text futureLevel = GameObject.Find ("TextFutureLevelValor").GetComponent<Text> ();

		// Same six promise bands as the squad view, with the same non-overlapping bounds.
		if (language == 0) {
			if (posibleFichaje.LevelPromise < 15)					
				futureLevel.text = "NO";
			if (posibleFichaje.LevelPromise < 35 && posibleFichaje.LevelPromise >= 15)					
				futureLevel.text = "NOT A LOT";
			if (posibleFichaje.LevelPromise < 50 && posibleFichaje.LevelPromise >= 35)					
				futureLevel.text = "A BIT";
			if (posibleFichaje.LevelPromise < 70 && posibleFichaje.LevelPromise >= 50)					
				futureLevel.text = "MUCH";
			if (posibleFichaje.LevelPromise < 90 && posibleFichaje.LevelPromise >= 70)					
				futureLevel.text = "VERY MUCH";
			if (posibleFichaje.LevelPromise >= 90)					
				futureLevel.text = "SUPER FUTURE";


		} else {
			if (posibleFichaje.LevelPromise < 15)					
				futureLevel.text = "NO";
			if (posibleFichaje.LevelPromise < 35 && posibleFichaje.LevelPromise >= 15)					
				futureLevel.text = "NO MUCHO";
			if (posibleFichaje.LevelPromise < 50 && posibleFichaje.LevelPromise >= 35)					
				futureLevel.text = "UN POCO";
			if (posibleFichaje.LevelPromise < 70 && posibleFichaje.LevelPromise >= 50)					
				futureLevel.text = "MUCHO";
			if (posibleFichaje.LevelPromise < 90 && posibleFichaje.LevelPromise >= 70)					
				futureLevel.text = "BASTANTE";
			if (posibleFichaje.LevelPromise >= 90)					
				futureLevel.text = "SUPER FUTURO";
		}

		Text ageValue = GameObject.Find ("TextAgeValuePlayer").GetComponent<Text> ();
		ageValue.text = posibleFichaje.Years.ToString()+string.Empty;

		Text textManagerCompraVenta = GameObject.Find ("TextManagerBuySell").GetComponent<Text> ();
		if (language == 0) {
			textManagerCompraVenta.text = "BUY NEW PLAYER?";
		} else {
			textManagerCompraVenta.text = "¿COMPRAR NUEVO JUGADOR?";
		}

		// The second argument is false for a purchase here and true for a sale in ponPosibleVenta.
		dibujaPlayer (posibleFichaje, false);

		// This adds the price, a negative money change, to the pending money change.
		// planteaVariacionNiveles then presents the change to the player.
		myClub.VariacionLevelEURO += posibleFichaje.Precio;
		// The fan-mood change is -Precio plus Range(0,-Precio): the fans welcome a signing. Example:
		// with Precio -10 the total change is between 10 and 19.
		myClub.VariacionLevelAficion += -posibleFichaje.Precio+UnityEngine.Random.Range(0,-posibleFichaje.Precio);
		planteaVariacionNiveles ();


	}

	/// <summary>
	/// Picks a random squad member to offer for sale from a position with enough cover, shows him
	/// on the transfer panel, and queues the sale price and fan reaction. The chosen player and his
	/// squad index are kept in jugadorPosibleVenta and indiceJugadorPosibleVenta.
	/// </summary>
	void ponPosibleVenta()
	{
		int[] tPosiciones = new int[4];
		tPosiciones = myClub.dameNumJugadoresPorPosicion ();

		int[] tPosPermitidas = new int[4];
		int iAux = 0;
		// A position can supply the player only if the squad holds at least 2 goalkeepers, 7
		// defenders, 7 midfielders or 4 forwards there. Qualifying positions are packed at the
		// front of tPosPermitidas, and iAux counts them.
		if (tPosiciones [0] >= 2) {
			tPosPermitidas [iAux] = 0;
			iAux++;
		}
		if (tPosiciones [1] >= 7) {
			tPosPermitidas [iAux] = 1;
			iAux++;
		}
		if (tPosiciones [2] >= 7) {
			tPosPermitidas [iAux] = 2;
			iAux++;
		}
		if (tPosiciones [3] >= 4) {
			tPosPermitidas [iAux] = 3;
			iAux++;
		}
		bool encontrado = false;
		int iPlayerSellRan = UnityEngine.Random.Range (0, myClub.NumPlayers);
		jugadorPosibleVenta = myClub.dameJugador (iPlayerSellRan);
		// This loop redraws random squad members until one plays a position that still keeps its
		// minimum after the sale (2 goalkeepers, 7 defenders, 7 midfielders, 4 forwards). The offer
		// needs more than 18 players, and at most 16 can fall short of those, so one qualifies.
		while (!encontrado) {
			for (int i = 0; i < iAux; i++) {
				if (jugadorPosibleVenta.Pos == tPosPermitidas [i]) {
					encontrado = true;
				}
			}
			if (!encontrado) {
				iPlayerSellRan = UnityEngine.Random.Range (0, myClub.NumPlayers);
				jugadorPosibleVenta = myClub.dameJugador (iPlayerSellRan);
			}
		}
		// Stores the squad index of the player the loop settled on, matching jugadorPosibleVenta.
		indiceJugadorPosibleVenta = iPlayerSellRan;
		// The sale price comes from the player himself, scaled by the club's Level and LevelEURO;
		// it becomes the money change further down.
		int precioVenta = jugadorPosibleVenta.calculaPorcentajeVenta (myClub.Level, myClub.LevelEURO);
		int qualityJug = UnityEngine.Random.Range (0, 3); 
		//STAFF OJEADOR
		if (myClub.StaffOjeador > 70 && myClub.StaffOjeador < 76) {
			qualityJug = UnityEngine.Random.Range (1, 4); 
		}
		if (myClub.StaffOjeador > 75 && myClub.StaffOjeador < 86) {
			qualityJug = UnityEngine.Random.Range (2, 4); 
		}
		if (myClub.StaffOjeador > 85 && myClub.StaffOjeador < 93) {
			qualityJug = UnityEngine.Random.Range (2, 5); 
		}
		if (myClub.StaffOjeador > 92) {
			qualityJug = UnityEngine.Random.Range (3, 5); 
		}

		Text levelPlayer = GameObject.Find ("TextPlayerLevel").GetComponent<Text> ();
		levelPlayer.text = jugadorPosibleVenta.LevelMedia.ToString();

		Text posPlayer = GameObject.Find ("TextPlayerPosition").GetComponent<Text> ();
		if (language == 0) {
			switch(jugadorPosibleVenta.Pos)
			{
			case 0: posPlayer.text = "GOALKEEPER"; break;
			case 1: posPlayer.text = "DEFENSE"; break;
			case 2: posPlayer.text = "MIDFIELDER"; break;
			case 3: posPlayer.text = "FORWARD"; break;
			}
		} else {
			switch(jugadorPosibleVenta.Pos)
			{
			case 0: posPlayer.text = "PORTERO"; break;
			case 1: posPlayer.text = "DEFENSA"; break;
			case 2: posPlayer.text = "MEDIOCENTRO"; break;
			case 3: posPlayer.text = "DELANTERO"; break;
			}
		}

		Text defLevel = GameObject.Find ("TextDEFLevelValor").GetComponent<Text> ();
		defLevel.text = jugadorPosibleVenta.LevelDeff.ToString();

		Text attLevel = GameObject.Find ("TextATTLevelValor").GetComponent<Text> ();
		attLevel.text = jugadorPosibleVenta.LevelAtt.ToString();

		Text staminaLevel = GameObject.Find ("TextStaminaLevelValor").GetComponent<Text> ();
		staminaLevel.text = jugadorPosibleVenta.LevelResistance.ToString();

		Text futureLevel = GameObject.Find ("TextFutureLevelValor").GetComponent<Text> ();
		if (language == 0) {
			if (jugadorPosibleVenta.LevelPromise < 15)					
				futureLevel.text = "NO";
			if (jugadorPosibleVenta.LevelPromise < 35 && jugadorPosibleVenta.LevelPromise >= 15)					
				futureLevel.text = "NOT A LOT";
			if (jugadorPosibleVenta.LevelPromise < 50 && jugadorPosibleVenta.LevelPromise >= 35)					
				futureLevel.text = "A BIT";
			if (jugadorPosibleVenta.LevelPromise < 70 && jugadorPosibleVenta.LevelPromise >= 50)					
				futureLevel.text = "MUCH";
			if (jugadorPosibleVenta.LevelPromise < 90 && jugadorPosibleVenta.LevelPromise >= 70)					
				futureLevel.text = "VERY MUCH";
			if (jugadorPosibleVenta.LevelPromise >= 90)					
				futureLevel.text = "SUPER FUTURE";


		} else {
			if (jugadorPosibleVenta.LevelPromise < 15)					
				futureLevel.text = "NO";
			if (jugadorPosibleVenta.LevelPromise < 35 && jugadorPosibleVenta.LevelPromise >= 15)					
				futureLevel.text = "NO MUCHO";
			if (jugadorPosibleVenta.LevelPromise < 50 && jugadorPosibleVenta.LevelPromise >= 35)					
				futureLevel.text = "UN POCO";
			if (jugadorPosibleVenta.LevelPromise < 70 && jugadorPosibleVenta.LevelPromise >= 50)					
				futureLevel.text = "MUCHO";
			if (jugadorPosibleVenta.LevelPromise < 90 && jugadorPosibleVenta.LevelPromise >= 70)					
				futureLevel.text = "BASTANTE";
			if (jugadorPosibleVenta.LevelPromise >= 90)					
				futureLevel.text = "SUPER FUTURO";
		}

		// Adds doubt to the promise label at random: for players over 32 with promise of 35 or
		// more, a 1-in-5 chance appends a question mark. The next check gives players under 20 a
		// 1-in-10 chance of WHO KNOWS? instead.
		if (jugadorPosibleVenta.Years > 32 && UnityEngine.Random.Range (0, 5) == 0 && jugadorPosibleVenta.LevelPromise >= 35) {
			futureLevel.text = futureLevel.text+"?";
		}
		if (jugadorPosibleVenta.Years < 20 && UnityEngine.Random.Range (0, 10) == 0 && jugadorPosibleVenta.LevelPromise >= 35) {
			futureLevel.text = "WHO KNOWS?";
		}

		Text ageValue = GameObject.Find ("TextAgeValuePlayer").GetComponent<Text> ();
		ageValue.text = jugadorPosibleVenta.Years.ToString()+string.Empty;

		Text textManagerCompraVenta = GameObject.Find ("TextManagerBuySell").GetComponent<Text> ();
		if (language == 0) {
			textManagerCompraVenta.text = "SELL YOUR PLAYER?";
		} else {
			textManagerCompraVenta.text = "¿VENDER TU JUGADOR?";
		}

		dibujaPlayer (jugadorPosibleVenta, true);

		// This is an assignment, not +=: the sale price replaces any pending money change, while
		// the fan change below is added to whatever is pending.
		myClub.VariacionLevelEURO = precioVenta;
		// Selling a player weaker than the club adds half the level gap to the fan change; with
		// integer levels 70 and 61 that is 4.
		if (myClub.Level > jugadorPosibleVenta.LevelMedia) {
			// me estoy desasiendo de un jugador mas malo
			myClub.VariacionLevelAficion += Mathf.Abs((myClub.Level - jugadorPosibleVenta.LevelMedia) / 2);
		}
		if (myClub.Level < jugadorPosibleVenta.LevelMedia) {
			// me estoy desasiendo de un jugador mas bueno
			myClub.VariacionLevelAficion += ((myClub.Level - jugadorPosibleVenta.LevelMedia) * 3);
		}
		// A player rated above the club's level leaves the fan change at exactly 0, replacing any
		// amount already pending.
		if (jugadorPosibleVenta.LevelMedia > myClub.Level) {
			myClub.VariacionLevelAficion = 0;
		}


		planteaVariacionNiveles ();
	}

	/// <summary>
	/// Draws a player figure in the squad view panel by stacking kit, skin, hair and beard images.
	/// Every image is reused from one player to the next, so each property is set on every call.
	/// </summary>
	public void dibujaPlayerViewTeam(Jugador jugadorFichaje)
	{
		Image bmpPantalon = GameObject.Find ("ImagePantalonFichajeView").GetComponent<Image> ();
		Image bmpCamiseta = GameObject.Find ("ImageCamisetaFichajeView").GetComponent<Image> ();
		Image bmpLineas = GameObject.Find ("ImageLineasFichajeView").GetComponent<Image> ();
		Image bmpCara = GameObject.Find ("ImagePielFichajeView").GetComponent<Image> ();
		Image bmpBarba, bmpPelo;
		Image bmpPielNegra = GameObject.Find ("ImagePielNegraFichajeView").GetComponent<Image> ();
		bmpBarba = GameObject.Find ("ImageBarbaFichajeView").GetComponent<Image> ();
		bmpPelo = GameObject.Find ("ImagePeloFichajeView").GetComponent<Image> ();

		// Shorts take club colour 3, the shirt colour 1 and the stripes colour 2.
		bmpPantalon.color = myClub.dameColor(3);
		bmpCamiseta.color = myClub.dameColor(1);
		bmpLineas.color = myClub.dameColor(2);
		// Estilo 0 hides the stripe layer, and 1-3 choose its sprite; other values keep the layer
		// visible with its last sprite.
		if (myClub.Estilo == 0) {
			bmpLineas.enabled = false;
		} else {
			bmpLineas.enabled = true;		
		}
		if (myClub.Estilo == 1) {
			bmpLineas.sprite = lineas1;
		}
		if (myClub.Estilo == 2) {
			bmpLineas.sprite = lineas2;
		}
		if (myClub.Estilo == 3) {
			bmpLineas.sprite = lineas3;
		}

		// Goalkeepers wear a plain kit: stripes hidden, and shirt and shorts in one of three fixed
		// colours chosen by the club's Color1 index (below 5, 5-8, or 9 and up).
		if (jugadorFichaje.Pos == 0) {
			bmpLineas.enabled = false;

			Color colorPortero = new Color32 (25, 76, 12, 255);
			if (myClub.Color1 < 5) {
				colorPortero = new Color32 (25, 76, 12, 255);			
			} 
			if (myClub.Color1 >= 5 && myClub.Color1 < 9) {
				colorPortero = new Color32 (102, 102, 102, 255);			
			}
			if (myClub.Color1 >= 9) {
				colorPortero = new Color32 (229, 204, 0, 255);			
			}


			bmpPantalon.color = colorPortero;
			bmpCamiseta.color = colorPortero;
		}

		// Re-enabling first matters because the same Image serves every player shown; without it,
		// a hairless player would hide the hair of everyone drawn after him. Types 1-11 pick a
		// sprite, and other values keep the last one.
		bmpPelo.enabled = true;
		switch (jugadorFichaje.TipoPelo) {
		case 0:
			bmpPelo.enabled = false;
			break;
		case 1:
			bmpPelo.sprite = pelo1;
			break;
		case 2:
			bmpPelo.sprite = pelo2;
			break;
		case 3:
			bmpPelo.sprite = pelo3;
			break;
		case 4:
			bmpPelo.sprite = pelo4;
			break;
		case 5:
			bmpPelo.sprite = pelo5;
			break;
		case 6:
			bmpPelo.sprite = pelo6;
			break;
		case 7:
			bmpPelo.sprite = pelo7;
			break;
		case 8:
			bmpPelo.sprite = pelo8;
			break;
		case 9:
			bmpPelo.sprite = pelo9;
			break;
		case 10:
			bmpPelo.sprite = pelo10;
			break;
		case 11:
			bmpPelo.sprite = pelo11;
			break;
		}

		// Same reset for beards: type 0 hides the layer, and types 1-5 pick a sprite.
		bmpBarba.enabled = true;
		switch (jugadorFichaje.TipoBarba) {
		case 0:
			bmpBarba.enabled = false;
			break;
		case 1:
			bmpBarba.sprite = barba1;
			break;
		case 2:
			bmpBarba.sprite = barba2;
			break;
		case 3:
			bmpBarba.sprite = barba3;
			break;
		case 4:
			bmpBarba.sprite = barba4;
			break;
		case 5:
			bmpBarba.sprite = barba5;
			break;
		}
		// Only the overlay's alpha changes, so GreyPiel sets its opacity while its colour stays as
		// set in the scene.
		Color colorPiel = bmpPielNegra.color;
		colorPiel.a = jugadorFichaje.GreyPiel;
		bmpPielNegra.color = colorPiel;

		bmpPelo.color = jugadorFichaje.dameColorValorPelo (jugadorFichaje.ColorPelo);
		bmpBarba.color = jugadorFichaje.dameColorValorPelo (jugadorFichaje.ColorBarba);

		// Gordura and Altura act as percentages of a 200-unit box: Gordura 90 and Altura 100 give
		// 180 by 200. All seven layers get the same size so they stay aligned.
		float anchura = jugadorFichaje.Gordura * 0.01f * 200;
		float altura = jugadorFichaje.Altura * 0.01f * 200;
		bmpPantalon.rectTransform.sizeDelta = new Vector2 (anchura, altura);
		bmpCamiseta.rectTransform.sizeDelta = new Vector2 (anchura, altura);
		bmpLineas.rectTransform.sizeDelta = new Vector2 (anchura, altura);
		bmpCara.rectTransform.sizeDelta = new Vector2 (anchura, altura);
		bmpBarba.rectTransform.sizeDelta = new Vector2 (anchura, altura);
		bmpPelo.rectTransform.sizeDelta = new Vector2 (anchura, altura);
		bmpPielNegra.rectTransform.sizeDelta = new Vector2 (anchura, altura);
	}
	}
