/*
 * Drives the lineup and match screens of the game controller: it writes club and rival names and
 * colours into named UI objects, steps the pre-match and in-match selectors, and draws level bars
 * for LevelEURO, supporters (Aficion), cup and league. Every widget is reached by GameObject.Find
 * with a fixed name, so those objects must be active in the scene when a method runs.
 * actualizaCanvasNiveles is the weekly path: it works out a sacking threshold from the league
 * position, counts warning weeks and may end the career, then calls ponNiveles(false) to draw the
 * bars and finally aplicaCambioNiveles to fold pending variations into the stored levels. The
 * in-match buttons do nothing while partido.EstadoPartido is 2, 4 or 5.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class GameControl : MonoBehaviour
{
	/// <summary>
	/// Paints the user's club name into a Text and its first two colours into two Images. Every
	/// Text except the two listed names takes Color3, inverted per channel when it equals Color1 or
	/// Color2 so it stays visible on the badge. Example: a text colour of (0.2, 0.4, 1.0) becomes
	/// bytes (204, 153, 0).
	/// </summary>
	void actualizaNombreColorTextoEquipo(string nombreTexto, string nombreImagen1, string nombreImagen2)
	{
		Text textoTeam = GameObject.Find(nombreTexto).GetComponent<Text>();
		Image image1 = GameObject.Find(nombreImagen1).GetComponent<Image>();
		Image image2 = GameObject.Find(nombreImagen2).GetComponent<Image>();
		if (nombreTexto != "TextTeamName3" && nombreTexto != "TextTeamName_23") {
			textoTeam.color = myClub.dameColor (3);
			if (myClub.Color3.Equals(myClub.Color2) || myClub.Color3.Equals(myClub.Color1))
			{
				float r, g, b;
				r = 1-textoTeam.color.r;
				g = 1-textoTeam.color.g;
				b = 1-textoTeam.color.b;
				textoTeam.color = new Color32 ((byte)(r*255), (byte)(g*255), (byte)(b*255), 255);
			} 
		}
		else
			textoTeam.color = Color.white;
		image1.color = myClub.dameColor (1);
		image2.color = myClub.dameColor (2);
		textoTeam.text = string.Empty;
		textoTeam.text = myClub.teamName.ToString ();
	}

	/// <summary>
	/// Shows the current opponent, picked by the absolute value of the match type for semanaActual.
	/// Types 1 and 4 read equiposCopa[semanaCopa] when the club is in the cup. Types 2, 3, 5, 6, 8
	/// and 9 read equiposEuro[semanaEuro] through EquiposEuropa when the club is in Europe. Any
	/// other type reads the league list equipos[semanaLiga].
	/// </summary>
	void actualizaNombreColorTextoEquipoRival(string nombreTexto, string nombreImagen1, string nombreImagen2)
	{
		Text textoTeam = GameObject.Find(nombreTexto).GetComponent<Text>();
		Image image1 = GameObject.Find(nombreImagen1).GetComponent<Image>();
		Image image2 = GameObject.Find(nombreImagen2).GetComponent<Image>();
		// This team is what is drawn when the type is a cup or Europe type but the club is not in
		// that competition; it is built from the signed entry, while the later branches use its
		// absolute value.
		Equipos team = new Equipos (equipos [semanaLiga]); 
		if (Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) != 1
			&& Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) != 4
			&& Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) != 2
			&& Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) != 3
			&& Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) != 5
			&& Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) != 6
			&& Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) != 8
			&& Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) != 9) {
			team = new Equipos (Mathf.Abs (equipos [semanaLiga]));
		}
		if (myClub.EnCopa) {
			if (Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) == 1
			    || Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) == 4) {
				team = new Equipos (Mathf.Abs (equiposCopa [semanaCopa]));
			}
		}
		if (myClub.EnEuro) {
			if (Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) == 2
				|| Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) == 3
				|| Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) == 5
				|| Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) == 6
				|| Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) == 8
				|| Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) == 9) {
				// Returns early so the league or cup drawing at the end of the method does not
				// overwrite the European team.
				EquiposEuropa team2 = new EquiposEuropa (Mathf.Abs (equiposEuro [semanaEuro]));
				textoTeam.color = Color.white;
				image1.color = team2.Color1;
				image2.color = team2.Color2;
				textoTeam.text = string.Empty;
				textoTeam.text = team2.teamName.ToString ();
				return;
			}
		} 
		textoTeam.color = Color.white;
		image1.color = team.Color1;
		image2.color = team.Color2;
		textoTeam.text = string.Empty;
		textoTeam.text = team.teamName.ToString ();
	}



	/// <summary>
	/// Adds one pre-match substitute while the 11 starters plus substitutes stay below the
	/// available players (squad minus sent off minus injured). Example: 18 players, 1 sent off and
	/// 2 injured leave 15 available, so the count stops at 4 and the label reads "4/4".
	/// </summary>
	public void clickCambiosPreMatchDer()
	{
		if (cambiosPreMatch+11 < myClub.NumPlayers-myClub.Expulsados-myClub.Lesionados)
		{
			cambiosPreMatch ++;
			sourceSound.PlayOneShot (sonidoSacaPeores, 0.1f);
		}
		Text textCambios = GameObject.Find ("TextNumberChanges").GetComponent<Text>();
		Text textYourBest = GameObject.Find ("TextYourBest11").GetComponent<Text>();
		// Refreshes the lineup level and energy bar so it reflects the new substitute count.
		actualizaNivelyBarraEnergia ("TextTeamLevel2", "ImageRectangleEnergy2");
		textCambios.text = cambiosPreMatch.ToString () + "/" + (myClub.NumPlayers-11-myClub.Expulsados-myClub.Lesionados).ToString ();
		// language 0 selects the English labels and any other value the Spanish ones; a count of 0
		// means the best eleven start.
		if (language == 0) {
			if (cambiosPreMatch == 0) {
				textYourBest.text = "Your best 11";
			} else {
				textYourBest.text = "With changes";
			}
		} else {
			if (cambiosPreMatch == 0) {
				textYourBest.text = "Tu mejor once";
			} else {
				textYourBest.text = "Con suplentes";
			}
		}
	}

	/// <summary>
	/// Removes one pre-match substitute, never going below 0, and only when the squad has more than
	/// 11 players; the label and energy bar are refreshed even when nothing changed.
	/// </summary>
	public void clickCambiosPreMatchIzq()
	{
		if (cambiosPreMatch > 0)
		{
			if (myClub.NumPlayers > 11) {
				cambiosPreMatch--;
				sourceSound.PlayOneShot (sonidoSacaMejores, 0.1f);
			}
		}
		Text textCambios = GameObject.Find ("TextNumberChanges").GetComponent<Text>();
		Text textYourBest = GameObject.Find ("TextYourBest11").GetComponent<Text>();
		actualizaNivelyBarraEnergia ("TextTeamLevel2", "ImageRectangleEnergy2");
		textCambios.text = cambiosPreMatch.ToString () + "/" + (myClub.NumPlayers-11-myClub.Expulsados-myClub.Lesionados).ToString ();
		if (language == 0) {
			if (cambiosPreMatch == 0) {
				textYourBest.text = "Your best 11";
			} else {
				textYourBest.text = "With changes";
			}
		} else {
			if (cambiosPreMatch == 0) {
				textYourBest.text = "Tu mejor once";
			} else {
				textYourBest.text = "Con suplentes";
			}
		}	
	}


	/// <summary>
	/// Draws the LevelEURO and supporter bars. Each white bar is level × 1.1 units tall, centred at
	/// 685 plus half its height on an 800-unit scale (0.00125 = 1/800) converted to screen pixels.
	/// Example: a level of 50 gives a bar 55 tall centred at 712.5, which is y = 1425 on a
	/// 1600-pixel screen. When not planning, a level whose pending variation would take it to 0 or
	/// below is first set to 0 with no variation.
	/// </summary>
	void ponNiveles(bool estaPlanteando)
	{
		if (!estaPlanteando) {
			if (myClub.LevelEURO + myClub.VariacionLevelEURO <= 0)
			{
				myClub.LevelEURO = 0;
				myClub.VariacionLevelEURO=0;
			}
			
			if (myClub.LevelAficion + myClub.VariacionLevelAficion <= 0)
			{
				myClub.LevelAficion = 0;
				myClub.VariacionLevelAficion=0;
			}
		}
		Image image1 = GameObject.Find ("BlancoEuro").GetComponent<Image>();
		Image image2 = GameObject.Find ("BlancoPublico").GetComponent<Image>();
		Image image5 = GameObject.Find ("BlancoLiga").GetComponent<Image>();
		Image image6 = GameObject.Find ("BlancoCopa").GetComponent<Image>();


		Image image3 = GameObject.Find ("RojoVerdeEuro").GetComponent<Image> ();
		Image image4 = GameObject.Find ("RojoVerdePublico").GetComponent<Image> ();
		Image image7 = GameObject.Find ("RojoVerdeLiga").GetComponent<Image> ();
		Image image8 = GameObject.Find ("RojoVerdeCopa").GetComponent<Image> ();
		float nivel;

		//Para los niveles:
		if (myClub.VariacionLevelEURO < 0) {
			nivel = Mathf.Round (myClub.LevelEURO * 110 / 100);
		}
		else {
			nivel = Mathf.Round (myClub.LevelEURO * 110 / 100);
		}
		RectTransform r2 = image1.transform as RectTransform;
		r2.sizeDelta = new Vector2(r2.sizeDelta.x, nivel);
		float posY = 685+nivel/2;
		image1.transform.position = new Vector3(image1.transform.position.x, 0.00125f * Screen.height*posY, image1.transform.position.z);
		// The variation bar is |variation| × 1.1 tall and sits on top of the white bar; its colour
		// is left unchanged when the variation is 0.
		float nivelVariacion = Mathf.Round (Mathf.Abs (myClub.VariacionLevelEURO * 110 / 100));
		RectTransform r4 = image3.transform as RectTransform;
		r4.sizeDelta = new Vector2(r4.sizeDelta.x, nivelVariacion);
		r4.localScale = (Vector2)new Vector2(1f, 1f);
		posY = 685 + nivel + nivelVariacion / 2;
		image3.transform.position = new Vector3(image3.transform.position.x, 0.00125f * Screen.height*posY, image3.transform.position.z);
		if (myClub.VariacionLevelEURO > 0) {
			image3.color = Color.green;
			image3.transform.position = new Vector3(image3.transform.position.x, 0.00125f * Screen.height*(posY), image3.transform.position.z);
		}
		// A loss is drawn red and moved down by the variation, so it overlaps the top of the white
		// bar. Example: level 50, variation -10 gives height 11 and a centre of 745.5 − 10 =
		// 735.5.
		if (myClub.VariacionLevelEURO < 0) {
			image3.color = Color.red;
			if (estaPlanteando) {
				image3.transform.position = new Vector3(image3.transform.position.x, 0.00125f * Screen.height*(posY+myClub.VariacionLevelEURO), image3.transform.position.z);
			}
			else {
				image3.transform.position = new Vector3(image3.transform.position.x, 0.00125f * Screen.height*(posY+myClub.VariacionLevelEURO), image3.transform.position.z);
			}
		}

		//Para publico:
		if (myClub.VariacionLevelAficion < 0) {
			nivel = Mathf.Round (myClub.LevelAficion * 110 / 100);
		}
		else {
			nivel = Mathf.Round (myClub.LevelAficion * 110 / 100);
		}
		r2 = image2.transform as RectTransform;
		r2.sizeDelta = new Vector2(r2.sizeDelta.x, nivel);
		posY = 685+nivel/2;
		image2.transform.position = new Vector3(image2.transform.position.x, 0.00125f * Screen.height*posY, image2.transform.position.z);
		nivelVariacion = Mathf.Round (Mathf.Abs (myClub.VariacionLevelAficion * 110 / 100));
		RectTransform r5 = image4.transform as RectTransform;
		r5.sizeDelta = new Vector2(r5.sizeDelta.x, nivelVariacion);
		r5.localScale = (Vector2)new Vector2(1f, 1f);
		posY = 685 + nivel + nivelVariacion / 2;
		if (myClub.VariacionLevelAficion > 0) {
			image4.color = Color.green;
			image4.transform.position = new Vector3(image4.transform.position.x, 0.00125f * Screen.height*(posY), image4.transform.position.z);
		}
		if (myClub.VariacionLevelAficion < 0) {
			image4.color = Color.red;
			if (estaPlanteando) {
				image4.transform.position = new Vector3(image4.transform.position.x, 0.00125f * Screen.height*(posY+myClub.VariacionLevelAficion), image4.transform.position.z);
			}
			else {
				image4.transform.position = new Vector3(image4.transform.position.x, 0.00125f * Screen.height*(posY+myClub.VariacionLevelAficion), image4.transform.position.z);
			}
		}
	}

	/// <summary>
	/// Commits pending changes: levels are first clamped so a drop below zero ends at 0 (level 3
	/// with variation -5 gives 0). The variations are then added and any result above 110 is set to
	/// 101. Example: 95 + 20 = 115 becomes 101, while 100 + 8 stays 108. Finally all four
	/// variations are zeroed, so only LevelEURO and LevelAficion ever absorb their variation here.
	/// </summary>
	void aplicaCambioNiveles()
	{
		if (myClub.LevelEURO + myClub.VariacionLevelEURO <= 0)
		{
			myClub.LevelEURO = 0;
			myClub.VariacionLevelEURO=0;
		}
		
		if (myClub.LevelAficion + myClub.VariacionLevelAficion <= 0)
		{
			myClub.LevelAficion = 0;
			myClub.VariacionLevelAficion=0;
		}
		myClub.LevelEURO = myClub.LevelEURO+myClub.VariacionLevelEURO;
		myClub.LevelAficion = myClub.LevelAficion+myClub.VariacionLevelAficion;
		if (myClub.LevelEURO > 110) {
			myClub.LevelEURO = 101;
		}
		if (myClub.LevelAficion > 110) {
			myClub.LevelAficion = 101;
		}
		Debug.Log ("Level Euro:" + myClub.LevelEURO +" Variacion Euro:"+ myClub.VariacionLevelEURO + "Level aficion:" + myClub.LevelAficion + " Variacion aficion:" + myClub.VariacionLevelAficion);
		myClub.VariacionLevelEURO=0;
		myClub.VariacionLevelAficion=0;
		myClub.VariacionLevelCopa=0;
		myClub.VariacionLevelLiga=0;
	}

	/// <summary>
	/// Preview while the player is still choosing: bars are drawn with the pending variation and
	/// without the clamp to zero.
	/// </summary>
	void planteaVariacionNiveles()
	{
		ponNiveles (true);
	}

	/// <summary>
	/// Weekly update of the level canvas, the sacking warnings and the bars.
	/// </summary>
	void actualizaCanvasNiveles()
	{
		if (myClub.LevelEURO + myClub.VariacionLevelEURO <= 0)
		{
			myClub.LevelEURO = 0;
			myClub.VariacionLevelEURO=0;
		}
		
		if (myClub.LevelAficion + myClub.VariacionLevelAficion <= 0)
		{
			myClub.LevelAficion = 0;
			myClub.VariacionLevelAficion=0;
		}
		// Positions worse than condicionesDespido count as a warning week. Example:
		// sumatorioPosicionDespido 0, clubLevel 2 and LevelEURO projected below 5 give 16 − 2 − 2
		// − 5 = 7, so 8th place or lower is a warning.
		int condicionesDespido = 16-sumatorioPosicionDespido;
		if (clubLevel > 0) {
			condicionesDespido-=2;
		}
		if (clubLevel > 1) {
			condicionesDespido-=2;
		}

		if (myClub.LevelEURO + myClub.VariacionLevelEURO < 5) {
			condicionesDespido-=5;
		} 
		if (myClub.LevelAficion + myClub.VariacionLevelAficion < 5) {
			condicionesDespido-=5;
		}




		if (myLiga.PosicionUsuario > condicionesDespido) {
			semanasEnAvisoDespido++;
			if (semanaActual > 3) {
				cam.backgroundColor = new Color32 (171, 72, 81, 255);
			}
		}
		// Below week 6 the counter is always cleared, so warnings only build up from week 6 on; a
		// position equal to the threshold also clears it.
		if (myLiga.PosicionUsuario <= condicionesDespido || semanaActual < 6) {
			semanasEnAvisoDespido = 0;
		}

		// Random.Range with integers returns 0 to 3, so the sacking fires after more than 3 to 6
		// consecutive warning weeks, drawn anew on each call.
		if (semanasEnAvisoDespido > 3+UnityEngine.Random.Range(0,4))
		{

			// 100 keeps the counter above any drawn limit until a good position or an early week
			// resets it.
			semanasEnAvisoDespido=100;

			longitudScrollLateral = 25;
			myTextScrollLateral.text = "GAME OVER  -  YOU ARE FIRED  -  GAME OVER";
			// Resets the saved career keys so the next session starts a new club named "NEW" with
			// no team index selected.
			PlayerPrefs.SetInt ("partidaEmpezada", 0);
			PlayerPrefs.SetInt ("LevelBasicoClub", 0);
			PlayerPrefs.SetInt ("Color1", 2);
			PlayerPrefs.SetInt ("Color2", 3);
			PlayerPrefs.SetInt ("Color3", 1);
			PlayerPrefs.SetInt ("EstiloCamiseta", 1);
			PlayerPrefs.SetString ("NombreTeam", "NEW");
			PlayerPrefs.SetInt("EstadioTipo", 0);
			PlayerPrefs.SetInt("indexTeam", -1);
		}

		Image image5 = GameObject.Find ("BlancoLiga").GetComponent<Image>();
		Image image6 = GameObject.Find ("BlancoCopa").GetComponent<Image>();

		Image image7 = GameObject.Find ("RojoVerdeLiga").GetComponent<Image> ();
		Image image8 = GameObject.Find ("RojoVerdeCopa").GetComponent<Image> ();
		// Draws the LevelEURO and supporter bars only after the clamps above, with pending
		// variations still included.
		ponNiveles (false);

		// The cup bar height uses the absolute value of LevelCopa.
		float nivel = Mathf.Round (Mathf.Abs(myClub.LevelCopa * 110 / 100));
		RectTransform r1 = image6.transform as RectTransform;
		r1.sizeDelta = new Vector2(r1.sizeDelta.x, nivel);
		float posY = 685+nivel/2;
		// A top position, better than 6 − clubLevel, sets the blue background; it is applied after
		// the red warning colour, so it wins when both apply.
		if (myLiga.PosicionUsuario < 6-clubLevel) {
			cam.backgroundColor = new Color32 (90, 159, 255, 255);
		}
		// The warning text is only built while EstadoPartido is 2, and the state is then set to 0,
		// so it shows once per match; a career loaded at Start has no match yet.
		if (myLiga.PosicionUsuario >= condicionesDespido && semanasEnAvisoDespido>=1) {
			if (partido != null && partido.EstadoPartido == 2) {
				partido.EstadoPartido = 0;
				// The message lists every complaint that applies, then appends one of four random
				// closing lines.
				string textNegro = string.Empty;
				if (myClub.LevelEURO < 20) {
					textNegro+="BE MONEY MY FRIEND!\n";
				}
				if (myClub.LevelAficion < 25) {
					textNegro+="PEOPLE DOESNT TRUST IN YOU\n";
				}
				if (!myClub.EnCopa && clubLevel == 0) {
					textNegro+="NOT MORE CUP FOR US\n";
				}
				if (myClub.EnCopa && clubLevel == 0) {
					textNegro+="THAT'S NOT WORKING\n";
				}
				if (myLiga.PosicionUsuario > 10) {
					if (myLiga.PosicionUsuario > 15) {
						textNegro+="WE NEED VICTORIES!\n";
					} else {
						textNegro+="WE HOPE MORE\n";
					}
				}
				int random = UnityEngine.Random.Range (0, 4);
				switch (random) {
				case 0:
					{
						textNegro+="PLEASE PLEASE\n";
					}
					break;
				case 1:
					{
						textNegro+="DO SOMETHING\n";
					}
					break;
				case 2:
					{
						textNegro+="DO YOU SEE OUR RESULTS?\n";
					}
					break;
				case 3:
					{
						textNegro+="WE ARE NOT THINKING IN OTHERS MANAGERS... :)\n";
					}
					break;
				default:
					break;	
				}
				Text textoNegro = GameObject.Find ("TextNegro").GetComponent<Text>();
				textoNegro.text = textNegro;
				poniendoAvisoDespido = true;
				textoNegro.color = Color.white;
				// After more than 2 warning weeks the message is drawn in red instead of white.
				if (semanasEnAvisoDespido > 2) {
					textoNegro.color = Color.red;
				}
				// The black canvas stays up longer for longer text: "DO SOMETHING\n" alone is 13
				// characters, giving 40 + 39 = 79.
				int length = textNegro.Length;
				if (length == 0) {
					canvasNegroVisible = 30;
				} else {
					canvasNegroVisible = 40+length*3;
				}
			}
		} else {
			// Without an active warning the cup bar is drawn white.
			image6.color = Color.white;
		}
		image6.transform.position = new Vector3(image6.transform.position.x, 0.00125f * Screen.height*posY, image6.transform.position.z);
		float nivelVariacion = Mathf.Round (myClub.VariacionLevelCopa * 110 / 100);
		r1 = image8.transform as RectTransform;
		r1.sizeDelta = new Vector2(r1.sizeDelta.x, nivelVariacion);
		r1.localScale = (Vector2)new Vector2(1f, 1f);
		posY = 685 + nivel + nivelVariacion / 2;
		image8.transform.position = new Vector3(image8.transform.position.x, 0.00125f * Screen.height*posY, image8.transform.position.z);
		// League variation is five points per place gained since the last call; climbing from 9th
		// to 6th gives +15. PosicionPrevia is updated right after, so this must be read before the
		// overwrite.
		myClub.VariacionLevelLiga = (myLiga.PosicionPrevia - myLiga.PosicionUsuario)*5;
		myLiga.PosicionPrevia = myLiga.PosicionUsuario;
		nivel = Mathf.Round (myClub.LevelLiga * 110 / 100);
		r1 = image5.transform as RectTransform;
		r1.sizeDelta = new Vector2(r1.sizeDelta.x, nivel);
		posY = 685+nivel/2;
		// The league bar turns white only when the position is within the sacking threshold.
		if (myLiga.PosicionUsuario <= condicionesDespido) {
			image5.color = Color.white;
		}
		image5.transform.position = new Vector3(image5.transform.position.x, 0.00125f * Screen.height*posY, image5.transform.position.z);
		// The league variation bar is |variation| × 1.1 tall; green marks places gained and red
		// places lost.
		nivelVariacion = Mathf.Round (Mathf.Abs(myClub.VariacionLevelLiga * 110 / 100));
		r1 = image7.transform as RectTransform;
		r1.localScale = (Vector2)new Vector2(1f, 1f);
		r1.sizeDelta = new Vector2(r1.sizeDelta.x, nivelVariacion);
		posY = 685 + nivel + nivelVariacion / 2;
		image7.transform.position = new Vector3(image7.transform.position.x, 0.00125f * Screen.height*posY, image7.transform.position.z);
		if (myClub.VariacionLevelLiga > 0) {
			image7.color = Color.green;
			image7.transform.position = new Vector3(image7.transform.position.x, 0.00125f * Screen.height*posY-myClub.VariacionLevelLiga, image7.transform.position.z);
		}
		if (myClub.VariacionLevelLiga < 0) {
			image7.color = Color.red;
			image7.transform.position = new Vector3(image7.transform.position.x, 0.00125f * Screen.height*posY, image7.transform.position.z);
		}
		// Runs last so every bar above is drawn with the pending variations before they are
		// committed and zeroed; the league and cup variations are only shown, never added to their
		// levels.
		aplicaCambioNiveles ();
	}


	/// <summary>
	/// Moves the match posture one step towards attack, capped at 2, and relabels it; clicks are
	/// ignored in match states 2, 4 and 5.
	/// </summary>
	public void derPartidoAttDeff()
	{
		if (partido.EstadoPartido != 2 && partido.EstadoPartido != 4 && partido.EstadoPartido != 5 && myClub.DeffAtt < 2) {
			myClub.DeffAtt++;
			ponDeffAttPartido ();
			sourceSound.PlayOneShot (clickBasico, 0.5f);
		}
	}

	/// <summary>
	/// Moves the match posture one step towards defence, floored at -2.
	/// </summary>
	public void izqPartidoAttDeff()
	{
		if (partido.EstadoPartido != 2 && partido.EstadoPartido != 4 && partido.EstadoPartido != 5 && myClub.DeffAtt > -2) {
			myClub.DeffAtt--;
			ponDeffAttPartido ();
			sourceSound.PlayOneShot (clickBasico, 0.5f);
		}
	}

	/// <summary>
	/// Labels DeffAtt from -2 (most defensive) to 2 (most attacking); a value outside that range
	/// leaves the text unchanged.
	/// </summary>
	void ponDeffAttPartido()
	{
		Text textDeffAttLevel = GameObject.Find("TextDefenseAttackLevel").GetComponent<Text>();
		if (language == 0) {
			switch (myClub.DeffAtt) {
			case -2:
				textDeffAttLevel.text = "ULTRADEFENSIVE";
				break;
			case -1:
				textDeffAttLevel.text = "DEFENSIVE";
				break;
			case 0:
				textDeffAttLevel.text = "NEUTRAL";
				break;
			case 1:
				textDeffAttLevel.text = "ATTACK";
				break;
			case 2:
				textDeffAttLevel.text = "TOTAL ATTACK";
				break;
			}
		} else {
			switch (myClub.DeffAtt) {
			case -2:
				textDeffAttLevel.text = "ULTRADEFENSIVO";
				break;
			case -1:
				textDeffAttLevel.text = "DEFENSIVO";
				break;
			case 0:
				textDeffAttLevel.text = "NEUTRAL";
				break;
			case 1:
				textDeffAttLevel.text = "ATAQUE";
				break;
			case 2:
				textDeffAttLevel.text = "ATAQUE TOTAL";
				break;
			}
		}
	}

	/// <summary>
	/// Steps Strategy backwards through 0 to 3, wrapping from 0 to 3.
	/// </summary>
	public void izqPartidoTactic()
	{
		if (partido.EstadoPartido != 2 && partido.EstadoPartido != 4 && partido.EstadoPartido != 5) {
			myClub.Strategy--;
			if (myClub.Strategy == -1) {
				myClub.Strategy = 3;
			}
			ponStrategyPartido ();
			sourceSound.PlayOneShot (clickBasico, 0.5f);
		}
		
	}

	/// <summary>
	/// Steps Strategy forwards through 0 to 3, wrapping from 3 to 0.
	/// </summary>
	public void derPartidoTactic()
	{
		if (partido.EstadoPartido != 2 && partido.EstadoPartido != 4 && partido.EstadoPartido != 5) {
			myClub.Strategy++;
			if (myClub.Strategy == 4) {
				myClub.Strategy = 0;
			}
			ponStrategyPartido ();
			sourceSound.PlayOneShot (clickBasico, 0.5f);
		}
		
	}

	void ponStrategyPartido()
	{
		Text textStrategy = GameObject.Find("TextTactic").GetComponent<Text>();

		

		if (language == 0) {
			switch (myClub.Strategy) {
			case 0:
				textStrategy.text = "COUNTER ATTACK";
				break;
			case 1:
				textStrategy.text = "HIGH PRESSURE";
				break;
			case 2:
				textStrategy.text = "POSSESSION";
				break;
			case 3:
				textStrategy.text = "LONG BALL";
				break;
			}
		} else {
			switch (myClub.Strategy) {
			case 0:
				textStrategy.text = "CONTRA ATAQUE";
				break;
			case 1:
				textStrategy.text = "PRESION ALTA";
				break;
			case 2:
				textStrategy.text = "POSESION";
				break;
			case 3:
				textStrategy.text = "BALON LARGO";
				break;
			}
		}
	}

	/// <summary>
	/// Steps the substitution criterion cambioPor backwards through 0 to 3, wrapping from 0 to 3.
	/// </summary>
	public void izqPartidoCambioPor()
	{
		if (partido.EstadoPartido != 2 && partido.EstadoPartido != 4 && partido.EstadoPartido != 5) {
			cambioPor--;
			if (cambioPor == -1) {
				cambioPor = 3;
			}
			ponCambioPor ();
			sourceSound.PlayOneShot (clickBasico, 0.5f);
		}
	}

	/// <summary>
	/// Steps cambioPor forwards through 0 to 3, wrapping from 3 to 0.
	/// </summary>
	public void derPartidoCambioPor()
	{
		if (partido.EstadoPartido != 2 && partido.EstadoPartido != 4 && partido.EstadoPartido != 5) {
			cambioPor++;
			if (cambioPor == 4) {
				cambioPor = 0;
			}
			ponCambioPor ();
			sourceSound.PlayOneShot (clickBasico, 0.5f);
		}
		
	}

	/// <summary>
	/// Labels the criterion that partidoCambio passes to cambioJugando: 0 energy, 1 energy and
	/// defence level, 2 energy and attack level, 3 future.
	/// </summary>
	public void ponCambioPor()
	{
		Text textCambioPor = GameObject.Find("TextChangesBy").GetComponent<Text>();
		if (language == 0) {
			switch (cambioPor) {
			case 0:
				textCambioPor.text = "BY MORE ENERGY";
				break;
			case 1:
				textCambioPor.text = "BY MORE ENERGY AND Lv DEF";
				break;
			case 2:
				textCambioPor.text = "BY MORE ENERGY AND Lv ATT";
				break;
				case 3:
				textCambioPor.text = "BY MORE FUTURE";
				break;
			}
		} else {
			switch (cambioPor) {
			case 0:
				textCambioPor.text = "POR MAYOR ENERGIA";
				break;
			case 1:
				textCambioPor.text = "POR ENERGIA Y NIVEL DEF";
				break;
			case 2:
				textCambioPor.text = "POR ENERGIA Y NIVEL ATA";
				break;
			case 3:
				textCambioPor.text = "POR MAYOR FUTURO";
				break;
			}
		}
	}

	/// <summary>
	/// Makes one in-match substitution when changes remain, the match state allows it and at least
	/// one minute has been played. It then refreshes the change counter, the team level and energy
	/// bar, and the best defender and best attacker panels, since the swap can change all of them.
	/// </summary>
	public void partidoCambio()
	{
		if (partido.Cambios > 0 && partido.EstadoPartido != 2 && partido.EstadoPartido != 4 && partido.EstadoPartido != 5 && partido.Minuto > 0) {
			partido.Cambios--;
			Text textNumberChanges = GameObject.Find ("TextNumberChanges2").GetComponent<Text>();
			textNumberChanges.text = partido.Cambios.ToString ();
			myClub.cambioJugando (cambioPor);
			actualizaNivelyBarraEnergia ("TextTeamLevel3", "ImageRectangleEnergy3");
			Jugador jugador2 = myClub.dameJugadorMejorDef ();
			Jugador jugador3 = myClub.dameJugadorMejorAtt ();
			dibujaPlayerBestDefAtt (jugador2, "1");
			dibujaPlayerBestDefAtt (jugador3, "2");
			sourceSound.PlayOneShot (sonidoSacaMejores, 0.5f);
		}
	}

	/// <summary>
	/// Steps the chosen team one place left and saves it in PlayerPrefs. Index -1 is the floor and
	/// stands for a new club, spelled N, E, W across the three texts. A real team shows the first
	/// three elements of its teamName, one per Text, so the name must have at least three.
	/// </summary>
	public void izqTeam()
	{
		Text textNombre1 = GameObject.Find ("TextClub1").GetComponent<Text>();
		Text textNombre2 = GameObject.Find ("TextClub2").GetComponent<Text>();
		Text textNombre3 = GameObject.Find ("TextClub3").GetComponent<Text>();
		indexTeam--;
		if (indexTeam == -2) {
			indexTeam = -1;
		}
		if (indexTeam >= 0) {
			PlayerPrefs.SetInt ("indexTeam", indexTeam);
			Equipos team = new Equipos (indexTeam);
			textNombre1.text = team.teamName [0].ToString ();
			textNombre2.text = team.teamName [1].ToString ();
			textNombre3.text = team.teamName [2].ToString ();
		} else {
			PlayerPrefs.SetInt ("indexTeam", -1);
			textNombre1.text = "N";
			textNombre2.text = "E";
			textNombre3.text = "W";
		}

	}
}
