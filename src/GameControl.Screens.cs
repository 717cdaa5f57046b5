/*
 * Switches the game's single UI between screens. nuevaVentana stores the requested screen number
 * in estadoBase and resets the camera colour. It then runs the block for that number, which
 * enables its canvases, writes English or Spanish labels into Text objects found by name, and
 * calls a helper to fill in the content. The calendar screen (0) also moves semanaActual past cup
 * or European weeks the club is not in, and builds textInfoMatch and the rival objects that the
 * pre-match screen (2) later shows. The match screen (3) builds a Partido only when jugandoPartido
 * is 0, so entering it again mid-match only redraws. Canvases are only enabled here, never
 * disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameControl	: MonoBehaviour 
{
	
	/// <summary>
	/// Every screen change goes through here. The labels each block writes show what the screen is:
	/// -1 new team, 0 team info and calendar, 1 table, 2 pre-match changes, 3 match, 4 and 5 a
	/// shared fichaje canvas, 6 to 8 staff offers, 9 stadium size, 10 and 11 ticket price, 12 the
	/// squad view and 13 the staff and stadium menu. The blocks are separate ifs, but none of them
	/// changes estadoBase, so at most one runs. Any other number only resets the background and
	/// stores the value.
	/// </summary>
	private void nuevaVentana(int nuevoEstadoBase)
	{
		// Default background for every screen. States -1, 0 and 3 set their own colour afterwards.
		// States 0, 1 and 12 can replace it with the red colour used while semanasEnAvisoDespido
		// is above zero.
		cam.backgroundColor = new Color32(61,123,208,255);
		estadoBase= nuevoEstadoBase;
		// New-team screen. It enables three canvases and writes fixed labels; it calls no helper,
		// so the remaining content must come from elsewhere.
		if(estadoBase==-1)
		{
			cam.backgroundColor = new Color32(90,159,255,255);
			canvasNewTeam.enabled = true;
			canvasBotonesGoBig.enabled = true;
			canvasBotonesBack.enabled = true;
			// GameObject.Find only finds active objects and returns null otherwise, so the
			// GetComponent call that follows would throw. Every label lookup in this method needs
			// its named object to exist and be active when the screen is opened, and its canvas
			// must already be in the scene.
			Text TextTitulo= GameObject.Find("TextTitulo").GetComponent<Text>();
			Text BotonEstiloText= GameObject.Find("BotonEstiloText").GetComponent<Text>();
			Text TextEstadio= GameObject.Find("TextEstadio").GetComponent<Text>();
			// language 0 selects English and any other value selects Spanish. Every language check
			// in this method follows that rule.
			if(this.language==0)
			{
				TextTitulo.text="NEW TEAM";
				BotonEstiloText.text="STYLE";
				TextEstadio.text="CYTY TYPE";
			}
			else
			{
				TextTitulo.text="NUEVO EQUIPO";
				BotonEstiloText.text="ESTILO";
				TextEstadio.text="TIPO DE CIUDAD";
			}
			Text TextEstadioWorkerHigh= GameObject.Find("TextEstadioWorkerHigh").GetComponent<Text>();
			Text TextDifficult= GameObject.Find("TextDifficult").GetComponent<Text>();
			if(this.language==0)
			{
				TextEstadioWorkerHigh.text="RICH";
				// The difficulty label is reset to its easy wording each time this screen opens.
				// Nothing else in this method writes it.
				TextDifficult.text="DIFFICULT: EASY";
			}
			else
			{
				TextEstadioWorkerHigh.text="RICA";
				TextDifficult.text="DIFICULTAD: FACIL";
			}
		}
		// Calendar screen. It is the only block that changes game state beyond the UI: it may
		// save, it may advance semanaActual, and it picks the rivals for this week and the next.
		if(estadoBase==0)
		{
			// The save runs first, before the week skipping further down, so the saved data holds
			// semanaActual as it was on entry. vieneDePartido is read again at the end of this
			// block, but this method never clears it.
			if(vieneDePartido)
			{
				guardaPartida();
			}
			Text TextGKLevel= GameObject.Find("TextGKLevel").GetComponent<Text>();
			Text TextATTLevel= GameObject.Find("TextATTLevel").GetComponent<Text>();
			Text TextStaminaLevel= GameObject.Find("TextStaminaLevel").GetComponent<Text>();
			Text TextFutureLevel= GameObject.Find("TextFutureLevel").GetComponent<Text>();
			Text TextInfoNewCalendar= GameObject.Find("TextInfoNewCalendar").GetComponent<Text>();
			Text TextMoney= GameObject.Find("TextMoney").GetComponent<Text>();
			Text TextFans= GameObject.Find("TextFans").GetComponent<Text>();
			Text TextCup= GameObject.Find("TextCup").GetComponent<Text>();
			Text TextLeague= GameObject.Find("TextLeague").GetComponent<Text>();
			if(this.language==0)
			{
				TextGKLevel.text="GK";
				TextATTLevel.text="ATT";
				TextStaminaLevel.text="Stamina";
				TextFutureLevel.text="Future";
				TextInfoNewCalendar.text="TEAM INFO";
				TextMoney.text="MONEY";
				TextFans.text="FANS";
				TextCup.text="CUP";
				TextLeague.text="LEAGUE";
			}
			else
			{
				TextGKLevel.text="POR";
				TextATTLevel.text="ATA";
				TextStaminaLevel.text="Estamina";
				TextFutureLevel.text="Futuro";
				TextInfoNewCalendar.text="INFO EQUIPO";
				TextMoney.text="DINERO";
				TextFans.text="FANS";
				TextCup.text="COPA";
				TextLeague.text="LIGA";
			}

			// This block's own blue replaces the default. The red below overrides it when
			// semanasEnAvisoDespido is above zero, except in week 0. The table and squad screens
			// require semanaActual above 3 instead.
			cam.backgroundColor = new Color32(90,159,255,255);
			// This check runs before the end-of-season text can set semanasEnAvisoDespido to 100.
			// So a dismissal decided in this call turns the background red only the next time a
			// screen runs this check.
			if(semanasEnAvisoDespido>0 && semanaActual>0)
			{
				this.cam.backgroundColor = new Color32(171,72,81,255);
			}

			// Setting jugandoPartido back to 0 means the next entry into state 3 builds a new
			// Partido instead of resuming the previous one.
			jugandoPartido=0;
			canvasNiveles.enabled = true;
			canvasCalendar.enabled = true;
			canvasBotonesMenu.enabled = true;
			// These helpers take element names, so the same code fills screens 0, 2 and 13, each
			// with its own copies of the name, colour and level widgets.
			this.actualizaNombreColorTextoEquipo("TextTeamName","ImageColorTeam1","ImageColorTeam2");
			this.actualizaNivelyBarraEnergia("TextTeamLevel","ImageRectangleEnergy");
		
			Text TextAgeValue= GameObject.Find("TextAgeValue").GetComponent<Text>();
			Text TextScrollLateral= GameObject.Find("TextScrollLateral").GetComponent<Text>();
			Text TextNunPlayers= GameObject.Find("TextNunPlayers").GetComponent<Text>();
			if(this.language==0)
			{
				TextAgeValue.text="TEAM AGE "+myClub.TeamOld+" years";	
				TextNunPlayers.text=myClub.NumPlayers+" Players";
			}
			else
			{
				TextAgeValue.text="EDAD EQUIPO: "+myClub.TeamOld;	
				TextNunPlayers.text=myClub.NumPlayers+" Jugadores";
			}
			
			// The scrolling line is enabled on every calendar visit. Its text comes from one of
			// two builders: the season summary below, or the fixtures preview in the else branch.
			TextScrollLateral.enabled = true;
			// The summary is built from separate checks, so several sentences can pile up. It is
			// always in English, whatever the language setting. PosicionUsuario is used as a
			// 0-based rank: 0 is the winner, 0 to 3 play the Champions, and 4 to 6 play in Europe.
			if(finalTemporada)
			{
				string infoScroll = string.Empty;
				infoScroll+=" SEASON FINISHED. ";
				// semanaCopa equal to 9 while EnCopa is still true is read as the cup having been
				// won.
				if(this.semanaCopa==9 && myClub.EnCopa)
				{
					infoScroll+="COPA WINNERS! ";
				}
				if(myLiga.PosicionUsuario<4)
				{
					infoScroll+="WE WILL PLAY WITH CHAMPIONS. ";
				}
				if(myLiga.PosicionUsuario>=4 && myLiga.PosicionUsuario<=6)
				{
					infoScroll+="WE WILL PLAY IN EUROPE. ";
				}
				// With int arguments, Random.Range excludes its upper bound, so this adds 0 or 1
				// and the threshold is 14 or 15. Rank 15 is dismissed on a coin flip, and rank 16
				// or lower in the table is always dismissed. Setting semanasEnAvisoDespido to 100
				// is what the red-background checks read later.
				if(myLiga.PosicionUsuario>14+Random.Range(0,2))
				{
					semanasEnAvisoDespido=100;
					infoScroll+="SORRY BUT WE WANNA TRY WITH OTHER MANAGER, BYE BYE";
				}
				// The threshold is 2 or 3 by the same coin flip. Rank 0 always gets WINNER TEAM,
				// rank 1 always gets AWESOME SEASON, and rank 2 gets AWESOME SEASON half the time.
				if(myLiga.PosicionUsuario<2+Random.Range(0,2))
				{
					if(myLiga.PosicionUsuario==0)
					{
						infoScroll+="WINNER TEAM. ";
					}
					else
					{
						infoScroll+=" AWESOME SEASON. ";
					}
				}
				// The hint is added only to short summaries. For example, " SEASON FINISHED. " is
				// 18 characters; adding "WE WILL PLAY IN EUROPE. " (24) gives 42, so the hint is
				// added. Adding "WE WILL PLAY WITH CHAMPIONS. " (29) gives 47, so it is not.
				if(infoScroll.Length<45)
				{
					infoScroll+=" CLICK GO TO NEXT SEASON. ";
				}
				// The length is stored next to the text, and both branches do this the same way,
				// so longitudScrollLateral always matches the string just shown.
				this.longitudScrollLateral = infoScroll.Length;
				TextScrollLateral.text=infoScroll;
			}
			else
			{
				// Weeks whose type belongs to a competition the club is not in are skipped by
				// moving semanaActual on. Each check adds at most one week, and the European check
				// reads the already-advanced week, so one call moves forward by at most two weeks.
				// These checks use the one-argument dameTipoPartido; everything after them uses
				// the three-argument form.
				if(this.myClub.EnCopa==false)
				{
					// The texts below use the absolute type codes this way: 1 cup tie, 4 cup
					// final, 8/2/5 UEFA group, playoff and final, 9/3/6 Champions group, playoff
					// and final, and 10 league. A negative code marks an away match, and Mathf.Abs
					// removes the sign before the type is compared.
					if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual))==1 || Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual))==4)
					{
						this.semanaActual++;//sumamos una semana para tener menu al dia
					}
				}

				if(this.myClub.EnEuro==false)
				{
					if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual))==2 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual))==3 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual))==8 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual))==9 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual))==5 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual))==6)
					{
						this.semanaActual++;//sumamos una semana para tener menu al dia
					}
				}

				// casaLiga is true when this week's code is none of the cup or European codes. In
				// that case equipos[semanaLiga] is this week's league rival. Abs is applied to the
				// stored entry, so the table can hold signed team numbers.
				bool casaLiga = false;
				Debug.Log("dameTipoPartido: "+myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro));
				if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))!=1 
					&& Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))!=4
					&& Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))!=2 
					&& Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))!=3
					&& Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))!=5 
					&& Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))!=6
					&& Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))!=8 
					&& Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))!=9)
				{
					casaLiga = true;
					this.equipoRival = new Equipos(Mathf.Abs(this.equipos[this.semanaLiga]));
				}
				// In a cup week the rival is replaced with equiposCopa[semanaCopa]. The cup texts
				// below read equipoRival, so they name the cup opponent.
				if(this.myClub.EnCopa)
				{
					if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==1 
					|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==4)
					{
						this.equipoRival = new Equipos(Mathf.Abs(this.equiposCopa[this.semanaCopa]));
					}
				}
				// A European week fills equipoRivalEuro, which is a separate object, and leaves
				// equipoRival as it was. The European texts and the state 2 level display read the
				// European object.
				if(this.myClub.EnEuro)
				{
					if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==2 
					|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==3
					|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==5 
					|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==6
					|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==8 
					|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==9)
					{
						this.equipoRivalEuro = new EquiposEuropa(Mathf.Abs(this.equiposEuro[this.semanaEuro]));
					}
				}

				// Both flags default to home, and each becomes false when its week's code is
				// negative. cambioOp1 covers this week and cambioOp2 the next; they choose between
				// the home and away wording branches.
				bool cambioOp1 = true;
				bool cambioOp2 = true;
				if(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro)<0)
				{
					cambioOp1 = false;
				}
				string infoScroll = string.Empty;
				// op and opEuro start with the first table entries, or with team 0 for Europe when
				// clubLevel is 0. This gives the next-week text a team to name even when no branch
				// below assigns one.
				Equipos op = new Equipos(Mathf.Abs(this.equipos[0]));
				EquiposEuropa opEuro= new EquiposEuropa(0);
				if(this.clubLevel>0)
				{
					opEuro = new EquiposEuropa(Mathf.Abs(this.equiposEuro[0]));
				}

				// The next-week preview is built only when week semanaActual+1 exists in the
				// season. Otherwise the else branch near the end writes the last-match text.
				if((this.semanaActual+1)<this.semanas )
				{
				if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))!=1 
					&& Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))!=4
					&& Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))!=2 
					&& Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))!=3
					&& Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))!=5 
					&& Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))!=6
					&& Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))!=8 
					&& Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))!=9)
				{
					// If this week is itself a league week, equipos[semanaLiga] is already this
					// week's rival, so the following league rival is one entry further on. If this
					// week is a cup or European week, entry semanaLiga is still the next league
					// opponent. For example, with semanaLiga 7 and a league match this week, next
					// week shows entry 8; after a cup week it shows entry 7.
					if(casaLiga==true)
					{
						if(this.semanaActual+2==this.semanas)
						{
							op = new Equipos(Mathf.Abs(this.equipos[this.semanaLiga+1]));
							Debug.Log("Estamos en semanaActual +2 = semanas, chequear en calendario el eq2");
						}
						else
						{
							op = new Equipos(Mathf.Abs(this.equipos[this.semanaLiga+1]));
						}
					}
					else
					{
						op = new Equipos(Mathf.Abs(this.equipos[this.semanaLiga]));	
					}
				}
				// The next-week cup and European rivals are read from the same semanaCopa and
				// semanaEuro indices as this week's lookups above.
				if(this.myClub.EnCopa)
				{
					if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==1 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==4)
					{
						op = new Equipos(Mathf.Abs(this.equiposCopa[this.semanaCopa]));
					}
				}
				if(this.myClub.EnEuro)
				{
					if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==2 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==3
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==5 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==6
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==8 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==9)
					{
						opEuro = new EquiposEuropa(Mathf.Abs(this.equiposEuro[this.semanaEuro]));
					}
				}

				if(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro)<0)
				{
					cambioOp2 = false;
				}

				// This branch assigns infoScroll and textInfoMatch outright, replacing anything
				// left from the last visit. League wording is used for code 10, and also for cup
				// or European codes when the club is out of that competition. The cup and European
				// checks then overwrite it for their own codes.
				if(cambioOp1)
				{
					if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==10
					|| (this.myClub.EnCopa==false 
					&& (Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==1 || Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==4))
					|| (this.myClub.EnEuro==false
					&& (Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==2 || Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==3
					|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==5 || Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==6
					|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==8 || Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==9)))
					{
						if(this.language==0)
						{
							infoScroll = "Calendar: Next Game Liga VS "+this.equipoRival.teamName+" at home. ";
							this.textInfoMatch = "Liga VS "+this.equipoRival.teamName+" at home";
						}
						else
						{
							infoScroll = "Calendario: Ahora Liga VS "+this.equipoRival.teamName+" en casa. ";
							this.textInfoMatch = "Liga VS "+this.equipoRival.teamName+" en casa";
						}

					}

					if(this.myClub.EnCopa)
					{
						if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==1 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==4)
						{
							// Cup legs are told apart by semanaCopa parity: even is a first leg
							// and odd is a return leg. For example, code 1 with semanaCopa 3 shows
							// the return-leg text with the first-leg score. Code 4 is the final
							// and ignores parity.
							if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==1 && this.semanaCopa%2==0)
							{
								if(this.language==0)
								{
									infoScroll = "Next Game Cup first leg VS "+this.equipoRival.teamName+" at home";
									this.textInfoMatch="Cup first leg VS "+this.equipoRival.teamName+" at home";
								}
								else
								{
									infoScroll = "Ahora copa partido de ida VS "+this.equipoRival.teamName+" en casa";
									this.textInfoMatch="Copa ida VS "+this.equipoRival.teamName+" en casa";
								}
							}
							if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==1 && this.semanaCopa%2==1)
							{
								if(this.language==0)
								{
									// A home return leg means the first leg was played away, so
									// the score is written with the rival first. The away branch
									// further down lists the user's club first.
									infoScroll = "Next Game Cup return leg VS "+this.equipoRival.teamName+". (First Leg "+this.equipoRival.teamName+" "+myLiga.ResultadoIdaCopaRival+" - "+myClub.teamName+" "+myLiga.ResultadoIdaCopa+" ) ";
									this.textInfoMatch="Cup return leg VS "+this.equipoRival.teamName+". (First Leg "+this.equipoRival.teamName+" "+myLiga.ResultadoIdaCopaRival+" - "+myClub.teamName+" "+myLiga.ResultadoIdaCopa+" ) ";
								}
								else
								{
									infoScroll = "Ahora Copa vuelta VS "+this.equipoRival.teamName+". (Ida "+this.equipoRival.teamName+" "+myLiga.ResultadoIdaCopaRival+" - "+myClub.teamName+" "+myLiga.ResultadoIdaCopa+" ) ";
									this.textInfoMatch="Copa vuelta VS "+this.equipoRival.teamName+". (Ida "+this.equipoRival.teamName+" "+myLiga.ResultadoIdaCopaRival+" - "+myClub.teamName+" "+myLiga.ResultadoIdaCopa+" ) ";
								}
								
							}
							if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==4)
							{
								if(this.language==0)
								{
									infoScroll = "Next Game Cup FINAL VS "+this.equipoRival.teamName+" at famous stadium";
									this.textInfoMatch="Cup FINAL VS "+this.equipoRival.teamName+" at famous stadium";
								}
								else
								{
									infoScroll = "Ahora Copa FINAL VS "+this.equipoRival.teamName+" en famoso estadio";
									this.textInfoMatch="Copa FINAL VS "+this.equipoRival.teamName+" en famoso estadio ";
								}
							}
						}
					}
					if(this.myClub.EnEuro)
					{
						if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==2 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==3
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==5 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==6
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==8 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==9)
						{
							// The European wording depends on clubLevel: level 1 reads codes 8, 2
							// and 5 as UEFA, and level 2 reads 9, 3 and 6 as Champions. Any other
							// clubLevel writes no European text, so the league text assigned
							// earlier, if any, stays.
							if(this.clubLevel==1)
							{
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==8)
								{
									if(this.language==0)
									{
										// The group match number shown is semanaEuro+1, so index 0
										// is displayed as match 1.
										infoScroll = "Next Game UEFA group ("+(this.semanaEuro+1)+" match) VS "+this.equipoRivalEuro.teamName+" at home. ";
										this.textInfoMatch="UEFA group ("+(this.semanaEuro+1)+" match) VS "+this.equipoRivalEuro.teamName+" at home. ";
									}
									else
									{
										infoScroll = "Ahora UEFA fase grupos ("+(this.semanaEuro+1)+" partido) VS "+this.equipoRivalEuro.teamName+" en casa. ";	
										this.textInfoMatch="UEFA grupos ("+(this.semanaEuro+1)+" partido) VS "+this.equipoRivalEuro.teamName+" en casa. ";	
									}
								}

								// UEFA playoff legs use semanaEuro parity, with the same
								// even-first, odd-return rule as the cup.
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==2 
								&& this.semanaEuro%2==0)
								{
									if(this.language==0)
									{
										infoScroll = "Next Game UEFA playoffs first leg VS "+this.equipoRivalEuro.teamName+" at home";
										this.textInfoMatch="UEFA playoffs first leg VS "+this.equipoRivalEuro.teamName+" at home";
									}
									else
									{
										infoScroll = "Ahora UEFA playoffs ida VS "+this.equipoRivalEuro.teamName+" en casa";
										this.textInfoMatch="UEFA playoffs ida VS "+this.equipoRivalEuro.teamName+" en casa";
									}
								}
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==2 
								&& this.semanaEuro%2==1)
								{
									if(this.language==0)
									{
										infoScroll = "Next Game UEFA playoffs return leg VS "+this.equipoRivalEuro.teamName+" . (First Leg "+this.equipoRivalEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" - "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" ) ";
										this.textInfoMatch="UEFA playoffs return leg VS "+this.equipoRivalEuro.teamName+" . (First Leg "+this.equipoRivalEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" - "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" ) ";
									}
									else
									{
										infoScroll = "Ahora UEFA playoffs vuelta VS "+this.equipoRivalEuro.teamName+" . (Ida "+this.equipoRivalEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" - "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" ) ";
										this.textInfoMatch="UEFA playoffs vuelta VS "+this.equipoRivalEuro.teamName+" . (Ida "+this.equipoRivalEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" - "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" ) ";
									}
									
								}
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==5)
								{
									if(this.language==0)
									{
										infoScroll = "Next Game UEFA Final VS "+this.equipoRivalEuro.teamName+" at famous stadium";
										this.textInfoMatch="UEFA Final VS "+this.equipoRivalEuro.teamName+" at famous stadium";
									}
									else
									{
										infoScroll = "Ahora UEFA Final VS "+this.equipoRivalEuro.teamName+" en gran estadio";
										this.textInfoMatch="UEFA Final VS "+this.equipoRivalEuro.teamName+" en gran estadio";
									}
								}
							}
							if(this.clubLevel==2)
							{
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==9)
								{
									if(this.language==0)
									{
										infoScroll = "Next Game Champions group ("+(this.semanaEuro+1)+" match) VS "+this.equipoRivalEuro.teamName+" at home. ";
										this.textInfoMatch="Champions group ("+(this.semanaEuro+1)+" match) VS "+this.equipoRivalEuro.teamName+" at home. ";
									}
									else
									{
										infoScroll = "Ahora Champions grupos ("+(this.semanaEuro+1)+" partido) VS "+this.equipoRivalEuro.teamName+" en casa. ";	
										this.textInfoMatch="Champions grupos ("+(this.semanaEuro+1)+" partido) VS "+this.equipoRivalEuro.teamName+" en casa. ";	
									}
								}

								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==3 
								&& this.semanaEuro%2==0)
								{
									if(this.language==0)
									{
										infoScroll = "Next Game Champions playoffs first leg VS "+this.equipoRivalEuro.teamName+" at home";
										this.textInfoMatch="Champions playoffs first leg VS "+this.equipoRivalEuro.teamName+" at home";
									}
									else
									{
										infoScroll = "Ahora Champions playoffs ida VS "+this.equipoRivalEuro.teamName+" en casa";
										this.textInfoMatch="Champions playoffs ida VS "+this.equipoRivalEuro.teamName+" en casa";
									}
								}
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==3
								&& this.semanaEuro%2==1)
								{
									if(this.language==0)
									{
										infoScroll = "Next Game Champions playoffs return leg VS "+this.equipoRivalEuro.teamName+" . (First Leg "+this.equipoRivalEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" - "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" ) ";
										this.textInfoMatch="Champions playoffs return leg VS "+this.equipoRivalEuro.teamName+" . (First Leg "+this.equipoRivalEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" - "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" ) ";
									}
									else
									{
										infoScroll = "Ahora Champions playoffs vuelta VS "+this.equipoRivalEuro.teamName+" . (Ida "+this.equipoRivalEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" - "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" ) ";
										this.textInfoMatch="Champions playoffs vuelta VS "+this.equipoRivalEuro.teamName+" . (Ida "+this.equipoRivalEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" - "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" ) ";
									}
								}
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==6)
								{
									if(this.language==0)
									{
										infoScroll = "Next Game Champions Final VS "+this.equipoRivalEuro.teamName+" at famous stadium";
										this.textInfoMatch="Champions Final VS "+this.equipoRivalEuro.teamName+" at famous stadium";
									}
									else
									{
										infoScroll = "Ahora Champions Final VS "+this.equipoRivalEuro.teamName+" en mega estadio";
										this.textInfoMatch="Champions Final VS "+this.equipoRivalEuro.teamName+" en mega estadio";
									}
								}
							}
						}
					}
					
				}
				else
				{
					// The away branch, chosen by a negative code for this week. It follows the
					// home branch case for case, with away wording and the user's club listed
					// first in the first-leg scores.
					if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==10
					|| (this.myClub.EnCopa==false 
					&& (Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==1 || Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==4))
					|| (this.myClub.EnEuro==false
					&& (Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==2 || Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==3
					|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==5 || Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==6
					|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==8 || Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==9)))
					{
						if(this.language==0)
						{
							infoScroll = "Calendar: Next Game Liga VS "+this.equipoRival.teamName+" as visitors. ";
							this.textInfoMatch = "Liga VS "+this.equipoRival.teamName+" as visitors";

						}
						else
						{
							infoScroll = "Calendario: Ahora Liga VS "+this.equipoRival.teamName+" fuera. ";
							this.textInfoMatch = "Liga VS "+this.equipoRival.teamName+" fuera";
						}
						
					}

					if(this.myClub.EnCopa)
					{
						if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==1 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==4)
						{

							if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==1 && this.semanaCopa%2==0)
							{
								if(this.language==0)
								{
									infoScroll = "Next Game Cup first leg VS "+this.equipoRival.teamName+" as visitors. ";

									this.textInfoMatch = "Cup first leg VS "+this.equipoRival.teamName+" as visitors";

								}
								else
								{
									infoScroll = "Ahora Copa ida VS "+this.equipoRival.teamName+" fuera. ";
									this.textInfoMatch = "Copa ida VS "+this.equipoRival.teamName+" fuera";
								}
								
							}
							if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==1 && this.semanaCopa%2==1)
							{
								if(this.language==0)
								{
									// The first leg of an away return leg was played at home, so
									// myClub's score comes first in the text.
									infoScroll = "Next Game Cup return leg VS "+this.equipoRival.teamName+" . (First Leg "+myClub.teamName+" "+myLiga.ResultadoIdaCopa+" - "+this.equipoRival.teamName+" "+myLiga.ResultadoIdaCopaRival+" ) ";
									this.textInfoMatch = "Cup return leg VS "+this.equipoRival.teamName+" . (First Leg "+myClub.teamName+" "+myLiga.ResultadoIdaCopa+" - "+this.equipoRival.teamName+" "+myLiga.ResultadoIdaCopaRival+" ) ";
								}
								else
								{
									infoScroll = "Ahora Copa vuelta VS "+this.equipoRival.teamName+" . (Ida "+myClub.teamName+" "+myLiga.ResultadoIdaCopa+" - "+this.equipoRival.teamName+" "+myLiga.ResultadoIdaCopaRival+" ) ";
									this.textInfoMatch = "Copa vuelta VS "+this.equipoRival.teamName+" . (Ida "+myClub.teamName+" "+myLiga.ResultadoIdaCopa+" - "+this.equipoRival.teamName+" "+myLiga.ResultadoIdaCopaRival+" ) ";
								}
								
							}
							if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==4)
							{
								if(this.language==0)
								{
									infoScroll = "Next Game Cup FINAL VS "+this.equipoRival.teamName+" at famous stadium. ";
									this.textInfoMatch = "Cup FINAL VS "+this.equipoRival.teamName+" at famous stadium";

								}
								else
								{
									infoScroll = "Ahora Copa FINAL VS "+this.equipoRival.teamName+" en gran estadio. ";
									this.textInfoMatch = "Copa FINAL VS "+this.equipoRival.teamName+" en gran estadio";
								}
							}
						}
					}
					if(this.myClub.EnEuro)
					{
						if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==2 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==3
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==5 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==6
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==8 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==9)
						{
							if(this.clubLevel==1)
							{
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==8)
								{
									if(this.language==0)
									{
										infoScroll = "Next Game UEFA group ("+(this.semanaEuro+1)+" match) VS "+this.equipoRivalEuro.teamName+" as visitors. ";
										this.textInfoMatch = "UEFA group ("+(this.semanaEuro+1)+" match) VS "+this.equipoRivalEuro.teamName+" as visitors";

									}
									else
									{
										infoScroll = "Ahora UEFA grupos ("+(this.semanaEuro+1)+" partido) VS "+this.equipoRivalEuro.teamName+" fuera. ";	
										this.textInfoMatch = "UEFA grupos ("+(this.semanaEuro+1)+" partido) VS "+this.equipoRivalEuro.teamName+" fuera";
									}
								}

								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==2 
								&& this.semanaEuro%2==0)
								{
									if(this.language==0)
									{
										infoScroll = "Next Game UEFA playoffs first leg VS "+this.equipoRivalEuro.teamName+" as visitors";
										this.textInfoMatch = "UEFA playoffs first leg VS "+this.equipoRivalEuro.teamName+" as visitors";

									}
									else
									{
										infoScroll = "Ahora UEFA playoffs ida VS "+this.equipoRivalEuro.teamName+" fuera";
										this.textInfoMatch = "UEFA playoffs ida VS "+this.equipoRivalEuro.teamName+" fuera";
									}
								}
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==2 
								&& this.semanaEuro%2==1)
								{
									if(this.language==0)
									{
										infoScroll = "Next Game UEFA playoffs return leg VS "+this.equipoRivalEuro.teamName+". (First Leg "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" - "+this.equipoRivalEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" ) ";
										this.textInfoMatch = "UEFA playoffs return leg VS "+this.equipoRivalEuro.teamName+". (First Leg "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" - "+this.equipoRivalEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" ) ";

									}
									else
									{
										infoScroll = "Ahora UEFA playoffs vuelta VS "+this.equipoRivalEuro.teamName+". (Ida "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" - "+this.equipoRivalEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" ) ";
										this.textInfoMatch = "UEFA playoffs vuelta VS "+this.equipoRivalEuro.teamName+". (Ida "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" - "+this.equipoRivalEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" ) ";
									}
									
								}
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==5)
								{
									if(this.language==0)
									{
										infoScroll = "Next Game UEFA Final VS "+this.equipoRivalEuro.teamName+" at famous stadium";
										this.textInfoMatch = "UEFA Final VS "+this.equipoRivalEuro.teamName+" at famous stadium";
									}
									else
									{
										infoScroll = "Ahora UEFA Final VS "+this.equipoRivalEuro.teamName+" en gran estadio";
										this.textInfoMatch="UEFA Final VS "+this.equipoRivalEuro.teamName+" en gran estadio";
									}
								}
							}
							if(this.clubLevel==2)
							{
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==9)
								{
									if(this.language==0)
									{
										infoScroll = "Next Game Champions group ("+(this.semanaEuro+1)+" match) VS "+this.equipoRivalEuro.teamName+" as visitors. ";
										this.textInfoMatch = "Champions group ("+(this.semanaEuro+1)+" match) VS "+this.equipoRivalEuro.teamName+" as visitors";

									}
									else
									{
										infoScroll = "Ahora Champions grupos ("+(this.semanaEuro+1)+" partido) VS "+this.equipoRivalEuro.teamName+" fuera. ";	
										this.textInfoMatch = "Champions grupos ("+(this.semanaEuro+1)+" partido) VS "+this.equipoRivalEuro.teamName+" fuera";
									}
								}

								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==3 
								&& this.semanaEuro%2==0)
								{
									if(this.language==0)
									{
										infoScroll = "Next Game Champions playoffs first leg VS "+this.equipoRivalEuro.teamName+" as visitors";
										this.textInfoMatch = "Champions playoffs first leg VS "+this.equipoRivalEuro.teamName+" as visitors";

									}
									else
									{
										infoScroll = "Ahora Champions playoffs ida VS "+this.equipoRivalEuro.teamName+" fuera";
										this.textInfoMatch = "Champions playoffs ida VS "+this.equipoRivalEuro.teamName+" fuera";
									}
								}
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==3
								&& this.semanaEuro%2==1)
								{
									if(this.language==0)
									{
										infoScroll = "Next Game Champions playoffs return leg VS "+this.equipoRivalEuro.teamName+". (First Leg "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" - "+this.equipoRivalEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" ) ";
										this.textInfoMatch = "Champions playoffs return leg VS "+this.equipoRivalEuro.teamName+". (First Leg "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" - "+this.equipoRivalEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" ) ";

									}
									else
									{
										infoScroll = "Ahora Champions playoffs vuelta VS "+this.equipoRivalEuro.teamName+". (Ida "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" - "+this.equipoRivalEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" ) ";
										this.textInfoMatch = "Champions playoffs vuelta VS "+this.equipoRivalEuro.teamName+". (Ida "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" - "+this.equipoRivalEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" ) ";
									}
								}
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==6)
								{
									if(this.language==0)
									{
										infoScroll = "Next Game Champions Final VS "+this.equipoRivalEuro.teamName+" at famous stadium";	
										this.textInfoMatch = "Champions Final VS "+this.equipoRivalEuro.teamName+" at famous stadium";

									}
									else
									{
										infoScroll = "Ahora Champions Final VS "+this.equipoRivalEuro.teamName+" en un estadio que flipas";
										this.textInfoMatch = "Champions Final VS "+this.equipoRivalEuro.teamName+" en mega estadio";
									}
								}
							}
						}
					}
				}
				// Next week's line is appended with += to the text just built. The scroll gets a
				// full sentence, while textInfoMatch gets a newline and little more than the
				// opponent's name, using op or opEuro chosen above. If neither the league, cup nor
				// European checks match, nothing is appended.
				if(cambioOp2)
				{
					if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==10
					|| (this.myClub.EnCopa==false 
					&& (Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==1 || Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==4))
					|| (this.myClub.EnEuro==false
					&& (Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==2 || Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==3
					|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==5 || Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==6
					|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==8 || Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==9)))
					{
						if(this.language==0)
						{
							infoScroll+=" After Liga VS "+op.teamName+" at home. ";
							this.textInfoMatch += "\nAfter "+op.teamName;
						}
						else
						{
							infoScroll+=" Luego Liga VS "+op.teamName+" en casa. ";
							this.textInfoMatch += "\nLuego "+op.teamName;
						}
						
						
					}

					if(this.myClub.EnCopa)
					{
						if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==1 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==4)
						{
							if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==1 && this.semanaCopa%2==0)
							{
								if(this.language==0)
								{
									infoScroll+=" After Cup first leg VS "+op.teamName+" at home. ";
									this.textInfoMatch+="\nAfter "+op.teamName+" Cup";
								}
								else
								{
									infoScroll+=" Luego Copa ida VS "+op.teamName+" en casa. ";
									this.textInfoMatch+="\nLuego "+op.teamName+" en Copa";
								}
								
							}
							if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==1 && this.semanaCopa%2==1)
							{
								if(this.language==0)
								{
									// The return-leg preview reads the same stored first-leg
									// scores, ResultadoIdaCopa and ResultadoIdaCopaRival, that the
									// current-week texts use.
									infoScroll+=" After Cup return leg VS "+op.teamName+". (First Leg "+op.teamName+" "+myLiga.ResultadoIdaCopaRival+" - "+myClub.teamName+" "+myLiga.ResultadoIdaCopa+" ) ";
									this.textInfoMatch+="\nAfter "+op.teamName+" Cup";
								}
								else
								{
									infoScroll+=" Luego Copa vuelta VS "+op.teamName+". (Ida "+op.teamName+" "+myLiga.ResultadoIdaCopaRival+" - "+myClub.teamName+" "+myLiga.ResultadoIdaCopa+" ) ";
									this.textInfoMatch+="\nLuego "+op.teamName+" en Copa";
								}	
							}
							if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==4)
							{
								if(this.language==0)
								{
									infoScroll+=" After Cup FINAL VS "+op.teamName+" at famous stadium. ";
									this.textInfoMatch+="\nAfter "+op.teamName+" IN CUP";
								}
								else
								{
									infoScroll+=" Luego Copa FINAL VS "+op.teamName+" en gran estadio. ";
									this.textInfoMatch+="\nLuego "+op.teamName+" Final Copa";
								}
								
							}
						}
					}
					if(this.myClub.EnEuro)
					{
						if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==2 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==3
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==5 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==6
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==8 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==9)
						{
							if(this.clubLevel==1)
							{
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==8)
								{
									if(this.language==0)
									{
										// The preview's group match number uses the current
										// semanaEuro+1, the same value the current-week text would
										// print.
										infoScroll+=" After UEFA group ("+(this.semanaEuro+1)+" match) VS "+opEuro.teamName+" at home. ";
										this.textInfoMatch+="\nAfter "+opEuro.teamName+" UEFA";
									}
									else
									{
										infoScroll+=" Luego UEFA grupos ("+(this.semanaEuro+1)+" partido) VS "+opEuro.teamName+" en casa. ";
										this.textInfoMatch+="\nLuego "+opEuro.teamName+" UEFA";
									}
								}

								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==2 
								&& this.semanaEuro%2==0)
								{
									if(this.language==0)
									{
										infoScroll+=" After UEFA playoffs first leg VS "+opEuro.teamName+" at home. ";
										this.textInfoMatch+="\nAfter "+opEuro.teamName+" UEFA";
									}
									else
									{
										infoScroll+=" Luego UEFA playoffs ida VS "+opEuro.teamName+" en casa. ";
										this.textInfoMatch+="\nLuego "+opEuro.teamName+" UEFA";
									}
								}
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==2 
								&& this.semanaEuro%2==1)
								{
									if(this.language==0)
									{
										infoScroll+=" After UEFA playoffs return leg VS "+opEuro.teamName+". (First Leg "+opEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" - "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" ) ";
										this.textInfoMatch+="\nAfter "+opEuro.teamName+" UEFA";
									}
									else
									{
										infoScroll+=" Luego UEFA playoffs vuelta VS "+opEuro.teamName+". (Ida "+opEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" - "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" ) ";
										this.textInfoMatch+="\nLuego "+opEuro.teamName+" UEFA";
									}
									
								}
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==5)
								{
									if(this.language==0)
									{
										infoScroll+=" After UEFA Final VS "+opEuro.teamName+" at famous stadium. ";
										this.textInfoMatch+="\nAfter "+opEuro.teamName+" UEFA";
									}
									else
									{
										infoScroll+=" Luego UEFA Final VS "+opEuro.teamName+" en gran estadio. ";
										this.textInfoMatch+="\nLuego "+opEuro.teamName+" UEFA";
									}
								}
							}
							if(this.clubLevel==2)
							{
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==9)
								{
									if(this.language==0)
									{
										infoScroll+=" After Champions group ("+(this.semanaEuro+1)+" match) VS "+opEuro.teamName+" at home. ";
										this.textInfoMatch+="\nAfter "+opEuro.teamName+" EURO";
									}
									else
									{
										infoScroll+=" Luego Champions grupos ("+(this.semanaEuro+1)+" partido) VS "+opEuro.teamName+" en casa. ";
										this.textInfoMatch+="\nLuego "+opEuro.teamName+" EURO";
									}
								}
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==3 
								&& this.semanaEuro%2==0)
								{
									if(this.language==0)
									{
										infoScroll+=" After Champions playoffs first leg VS "+opEuro.teamName+". ";
										this.textInfoMatch+="\nAfter "+opEuro.teamName+" EURO";
									}
									else
									{
										infoScroll+=" Luego Champions playoffs ida VS "+opEuro.teamName+". ";
										this.textInfoMatch+="\nLuego "+opEuro.teamName+" EURO";
									}
								}
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==3 
								&& this.semanaEuro%2==1)
								{
									if(this.language==0)
									{
										infoScroll+=" After Champions playoffs return leg VS "+opEuro.teamName+". (First Leg "+opEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" - "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" ) ";
										this.textInfoMatch+="\nAfter "+opEuro.teamName+" EURO";
									}
									else
									{
										infoScroll+=" Luego Champions playoffs vuelta VS "+opEuro.teamName+". (Ida "+opEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" - "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" ) ";
										this.textInfoMatch+="\nLuego "+opEuro.teamName+" EURO";
									}
								}
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==6)
								{
									if(this.language==0)
									{
										infoScroll+=" After Champions Final VS "+opEuro.teamName+" at famous stadium. ";
										this.textInfoMatch+="\nAfter "+opEuro.teamName+" EURO";
									}
									else
									{
										infoScroll+=" Luego Champions Final VS "+opEuro.teamName+" en gran estadio. ";
										this.textInfoMatch+="\nLuego "+opEuro.teamName+" EURO";
									}
								}
							}
						}
					}

				}
				else
				{
					// The away half of the preview, chosen when next week's code is negative. It
					// names the same op and opEuro teams, with away wording and the user's club
					// first in first-leg scores.
					if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==10
					|| (this.myClub.EnCopa==false 
					&& (Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==1 || Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==4))
					|| (this.myClub.EnEuro==false
					&& (Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==2 || Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==3
					|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==5 || Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==6
					|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==8 || Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==9)))
					{
						if(this.language==0)
						{
							infoScroll+=" After Liga VS "+op.teamName+" as visitors. ";
							this.textInfoMatch += "\nAfter "+op.teamName;
						}
						else
						{
							infoScroll+=" Luego Liga VS "+op.teamName+" fuera. ";
							this.textInfoMatch += "\nLuego "+op.teamName;
						}
						
					}

					if(this.myClub.EnCopa)
					{
						if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==1 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==4)
						{
							if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==1 && this.semanaCopa%2==0)
							{
								if(this.language==0)
								{
									infoScroll+=" After Cup first leg VS "+op.teamName+" as visitors. ";
									this.textInfoMatch+="\nAfter "+op.teamName+" Cup";
								}
								else
								{
									infoScroll+=" Luego Copa ida VS "+op.teamName+" fuera. ";
									this.textInfoMatch+="\nLuego "+op.teamName+" en Copa";
								}
								
							}
							if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==1 && this.semanaCopa%2==1)
							{
								if(this.language==0)
								{
									infoScroll+=" After Cup return leg VS "+op.teamName+". (First Leg "+myClub.teamName+" "+myLiga.ResultadoIdaCopa+" - "+op.teamName+" "+myLiga.ResultadoIdaCopaRival+" ) ";
									this.textInfoMatch+="\nAfter "+op.teamName+" Cup";
								}
								else
								{
									infoScroll+=" Luego Copa vuelta VS "+op.teamName+". (Ida "+myClub.teamName+" "+myLiga.ResultadoIdaCopa+" - "+op.teamName+" "+myLiga.ResultadoIdaCopaRival+" ) ";
									this.textInfoMatch+="\nLuego "+op.teamName+" en Copa";
								}
								
							}
							if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==4)
							{
								if(this.language==0)
								{
									infoScroll+=" After Cup FINAL VS "+op.teamName+" at famous stadium. ";
									this.textInfoMatch+="\nAfter "+op.teamName+" Cup";
								}
								else
								{
									infoScroll+=" Luego Copa FINAL VS "+op.teamName+" en famoso estadio. ";
									this.textInfoMatch+="\nLuego  "+op.teamName+" en Copa";
								}
								
							}
						}
					}
					if(this.myClub.EnEuro)
					{
						if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==2 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==3
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==5 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==6
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==8 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==9)
						{
							if(this.clubLevel==1)
							{
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==8)
								{
									if(this.language==0)
									{
										infoScroll+=" After UEFA group ("+(this.semanaEuro+1)+" match) VS "+opEuro.teamName+" as visitors. ";
										this.textInfoMatch+="\nAfter "+opEuro.teamName+" EURO";
									}
									else
									{
										infoScroll+=" Luego UEFA grupos ("+(this.semanaEuro+1)+" partido) VS "+opEuro.teamName+" fuera. ";
										this.textInfoMatch+="\nLuego "+opEuro.teamName+" UEFA";
									}
								}

								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==2 
								&& this.semanaEuro%2==0)
								{
									if(this.language==0)
									{
										infoScroll+=" After UEFA playoffs first leg VS "+opEuro.teamName+" as visitors. ";
										this.textInfoMatch+="\nAfter "+opEuro.teamName+" EURO";
									}
									else
									{
										infoScroll+=" Luego UEFA playoffs ida VS "+opEuro.teamName+" fuera. ";
										this.textInfoMatch+="\nLuego "+opEuro.teamName+" UEFA";
									}
								}
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==2 
								&& this.semanaEuro%2==1)
								{
									if(this.language==0)
									{
										infoScroll+=" After UEFA playoffs return leg VS "+opEuro.teamName+". (First Leg "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" - "+opEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" ) ";
										this.textInfoMatch+="\nAfter "+opEuro.teamName+" EURO";
									}
									else
									{
										infoScroll+=" Luego UEFA playoffs vuelta VS "+opEuro.teamName+". (Ida "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" - "+opEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" ) ";
										this.textInfoMatch+="\nLuego "+opEuro.teamName+" UEFA";
									}
								}
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==5)
								{
									if(this.language==0)
									{
										infoScroll+=" After UEFA Final VS "+opEuro.teamName+" at famous stadium. ";
										this.textInfoMatch+="\nAfter "+opEuro.teamName+" EURO";
									}
									else
									{
										infoScroll+=" Luego UEFA Final VS "+opEuro.teamName+" en famoso estadio. ";
										this.textInfoMatch+="\nLuego "+opEuro.teamName+" UEFA";
									}
								}
							}
							if(this.clubLevel==2)
							{
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==9)
								{
									if(this.language==0)
									{
										infoScroll+=" After Champions group ("+(this.semanaEuro+1)+" match) VS "+opEuro.teamName+" as visitors. ";
										this.textInfoMatch+="\nAfter "+opEuro.teamName+" EURO";
									}
									else
									{
										infoScroll+=" Luego Champions grupos ("+(this.semanaEuro+1)+" partido) VS "+opEuro.teamName+" fuera. ";
										this.textInfoMatch+="\nLuego "+opEuro.teamName+" EURO";
									}
								}
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==3 
								&& this.semanaEuro%2==0)
								{
									if(this.language==0)
									{
										infoScroll+=" After Champions playoffs first leg VS "+opEuro.teamName+" as visitors. ";
										this.textInfoMatch+="\nAfter "+opEuro.teamName+" EURO";
									}
									else
									{
										infoScroll+=" Luego Champions playoffs ida VS "+opEuro.teamName+" fuera. ";
										this.textInfoMatch+="\nLuego "+opEuro.teamName+" EURO";
									}
								}
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==3 
								&& this.semanaEuro%2==1)
								{
									if(this.language==0)
									{
										infoScroll+=" After Champions playoffs return leg VS "+opEuro.teamName+". (First Leg "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" - "+opEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" ) ";
										this.textInfoMatch+="\nAfter "+opEuro.teamName+" EURO";
									}
									else
									{
										infoScroll+=" Luego Champions playoffs vuelta VS "+opEuro.teamName+". (Ida "+myClub.teamName+" "+myLiga.ResultadoIdaEuro+" - "+opEuro.teamName+" "+myLiga.ResultadoIdaEuroRival+" ) ";
										this.textInfoMatch+="\nLuego "+opEuro.teamName+" EURO";
									}
								}
								if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual+1,myClub.EnCopa,myClub.EnEuro))==6)
								{
									if(this.language==0)
									{
										infoScroll+=" After Champions Final VS "+opEuro.teamName+" at famous stadium. ";
										this.textInfoMatch+="\nAfter "+opEuro.teamName+" EURO";
									}
									else
									{
										infoScroll+=" Luego Champions Final VS "+opEuro.teamName+" en mega estadio. ";
										this.textInfoMatch+="\nLuego "+opEuro.teamName+" EURO";
									}
								}
							}
						}
					}
				}
				}
				else
				{
					// When semanaActual+1 equals semanas, this is the season's final week. The
					// text names equipoRival whatever the competition, with home or away taken
					// from cambioOp1. If semanaActual+1 is larger, nothing is assigned: the scroll
					// gets an empty string and textInfoMatch keeps its previous value.
					if(this.semanaActual+1==this.semanas)
					{
						if(this.language==0)
						{
							if(cambioOp1==true)
							{
								infoScroll = "Last match of the season. Game VS "+equipoRival.teamName+" at home.  ";
								this.textInfoMatch = "Last match. Game VS "+equipoRival.teamName+" at home.  ";
							}
							else
							{
								infoScroll = "Last match of the season. Game VS "+equipoRival.teamName+" as visitors.  ";
								this.textInfoMatch = "Last match. Game VS "+equipoRival.teamName+" as visitors.  ";
							}
						}
						else
						{
							if(cambioOp1==true)
							{
								infoScroll = "Ultimo partido. Partido VS "+equipoRival.teamName+" en casa.  ";
								this.textInfoMatch = "Ultimo Partido. Partido VS "+equipoRival.teamName+" en casa.  ";
							}
							else
							{
								infoScroll = "Ultimo partido. Partido VS "+equipoRival.teamName+" fuera.  ";
								this.textInfoMatch = "Ultimo partido. Partido VS "+equipoRival.teamName+" fuera.  ";
							}
						}
					}
				}

				// This runs after every fixtures branch, so the stored length always matches the
				// text shown.
				this.longitudScrollLateral = infoScroll.Length;
				TextScrollLateral.text=infoScroll;
			}


			// The radar chart gets six values, each club level divided by 100; for example,
			// LevelGK 75 becomes 0.75. The vertex order is GK, energy, Promesa, attack, midfield
			// and defence. The array read from VerticesDistances is filled, passed to DrawPolygon
			// with 6 vertices and 0f, and then Redraw is called.
			float []coor;
			coor = poligonoCalendario.VerticesDistances;

			coor[0]=this.myClub.LevelGK/100.0f;
			coor[1]=this.myClub.LevelEnergy/100.0f;
			coor[2]=this.myClub.LevelPromesa/100.0f;
			coor[3]=this.myClub.LevelAtt/100.0f;
			coor[4]=this.myClub.LevelMed/100.0f;
			coor[5]=this.myClub.LevelDef/100.0f;
			this.poligonoCalendario.DrawPolygon( 6,coor,0f);
			this.poligonoCalendario.Redraw();

			// The inner polygon gets exactly the same six values in the same order, so both shapes
			// show the same levels.
			coor = poligonoCalendarioInterior.VerticesDistances;

			coor[0]=this.myClub.LevelGK/100.0f;
			coor[1]=this.myClub.LevelEnergy/100.0f;
			coor[2]=this.myClub.LevelPromesa/100.0f;
			coor[3]=this.myClub.LevelAtt/100.0f;
			coor[4]=this.myClub.LevelMed/100.0f;
			coor[5]=this.myClub.LevelDef/100.0f;
			this.poligonoCalendarioInterior.DrawPolygon( 6,coor,0f);
			this.poligonoCalendarioInterior.Redraw();
			// The team levels are logged only in weeks divisible by 15, such as 0, 15 and 30.
			if(this.semanaActual%15==0)
			{
				Debug.Log("LevelTeam: GK:"+myClub.LevelGK+" DEF"+myClub.LevelDef+" MED"+myClub.LevelMed+" ATT"+myClub.LevelAtt+" STA"+myClub.LevelEnergy+" FUT"+myClub.LevelPromesa );
			}
			// After a match, the level canvas is refreshed as well. This reads the same
			// vieneDePartido flag that triggered the save at the top of the block.
			if(vieneDePartido)
			{
				this.actualizaCanvasNiveles();
			}
		}
		// League table screen. The red background here requires semanaActual above 3, a stricter
		// test than the calendar's above 0.
		if(estadoBase==1)
		{
			if(semanasEnAvisoDespido>0 && semanaActual>3)
			{
				this.cam.backgroundColor = new Color32(171,72,81,255);
			}
			canvasClasificacion.enabled = true;
			canvasNiveles.enabled = true;
			canvasBotonesBack.enabled = true;
			// The table's displayed index starts at the user's own position before
			// muestraClasificacion fills the rows.
			indiceClasificacionMostrando = myLiga.PosicionUsuario;
			Text TextTituloClasificacion =  GameObject.Find("TextTituloClasificacion").GetComponent<Text>();
			Text TextInfoClasificacion= GameObject.Find("TextInfoClasificacion").GetComponent<Text>();
			if(this.language==0)
			{
				TextTituloClasificacion.text="TABLE";
				// The column headers are spaced by hand with literal spaces, so they line up only
				// with the row layout muestraClasificacion produces.
				TextInfoClasificacion.text="Pos      Team                               Points       Diff ";
			}
			else
			{
				TextTituloClasificacion.text="CLASIFICACION";
				TextInfoClasificacion.text="Pos      Equipo                             Puntos        Dif";
			}
			
			this.muestraClasificacion();
		}	
		// Pre-match screen. It reads equipoRival, equipoRivalEuro and textInfoMatch as the
		// calendar screen last left them, without rebuilding any of them.
		if(estadoBase==2)
		{
			canvasCambios.enabled = true;
			canvasBotonesGoBig.enabled = true;
			Text TextTituloPantallaCambios = GameObject.Find("TextTituloPantallaCambios").GetComponent<Text>();
			if(this.language==0)
			{
				TextTituloPantallaCambios.text="Changes?";
			}
			else
			{
				TextTituloPantallaCambios.text="¿Cambios?";
			}
			Text TextYourBest11 = GameObject.Find("TextYourBest11").GetComponent<Text>();
			Text TextInfoNewPreMatch = GameObject.Find("TextInfoNewPreMatch").GetComponent<Text>();
			if(this.language==0)
			{
				TextYourBest11.text="Your best 11";
				TextInfoNewPreMatch.text="Before Match";
			}
			else
			{
				TextYourBest11.text="Tu mejor once";
				TextInfoNewPreMatch.text="ANTES DEL PARTIDO";
			}
			this.actualizaNivelyBarraEnergia("TextTeamLevel2","ImageRectangleEnergy2");
			this.actualizaNombreColorTextoEquipo("TextTeamName2","ImageColorTeam12","ImageColorTeam22");

			Text TextNumberChanges = GameObject.Find("TextNumberChanges").GetComponent<Text>();
			// The denominator is the squad size minus a starting eleven, minus sent-off and
			// injured players. For example, 18 players, 1 sent off and 2 injured give 4, shown as
			// 0/4 when cambiosPreMatch is 0. A small squad can make it zero or negative.
			TextNumberChanges.text = cambiosPreMatch+"/"+(myClub.NumPlayers-11-myClub.Expulsados-myClub.Lesionados);
			
			Text TextTeamLevelRival = GameObject.Find("TextTeamLevelRival").GetComponent<Text>();
		
			// Integer division happens before Abs, so LevelAtt 71 and LevelDef 60 give 131/2 = 65.
			int levelRival = Mathf.Abs((equipoRival.LevelAtt+equipoRival.LevelDef)/2);

			// For European types the displayed level is taken from equipoRivalEuro instead. This
			// check looks at semanaActual, the week about to be played.
			if(myClub.EnEuro)
			{
				if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==2 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==3
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==5 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==6
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==8 
						|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==9)
				{
					levelRival = Mathf.Abs((equipoRivalEuro.LevelAtt+equipoRivalEuro.LevelDef)/2);
				}
			}

			TextTeamLevelRival.text=levelRival.ToString();
			Text TextNumberRojas = GameObject.Find("TextNumberRojas").GetComponent<Text>();
			TextNumberRojas.text=myClub.Expulsados.ToString();

			Text TextNumberLesion= GameObject.Find("TextNumberLesion").GetComponent<Text>();
			TextNumberLesion.text=myClub.Lesionados.ToString();

			// The text built by the calendar screen, including any newline-separated next-week
			// line, is shown here unchanged.
			Text TextInfoMatch= GameObject.Find("TextInfoMatch").GetComponent<Text>();
			TextInfoMatch.enabled=true;
			TextInfoMatch.text = textInfoMatch;
		}
		// Match screen. Its grey background replaces the default.
		if(estadoBase==3)
		{
			cam.backgroundColor = new Color32(122,122,122,255);
			Text TextChanges = GameObject.Find("TextChanges").GetComponent<Text>();
			Text LvPlayersAtt = GameObject.Find("LvPlayersAtt").GetComponent<Text>();
			Text TextInfoNewMatch= GameObject.Find("TextInfoNewMatch").GetComponent<Text>();
			if(this.language==0)
			{
				TextChanges.text="CHANGES";
				LvPlayersAtt.text="Best ATT";
				TextInfoNewMatch.text="Match time";
			}
			else
			{
				TextChanges.text="CAMBIOS";
				LvPlayersAtt.text="Best ATA";
				TextInfoNewMatch.text="Partido";
			}
			// ponCambioPor runs on every entry, both when a match is started and when one is
			// resumed.
			this.ponCambioPor();
			// A match is already in progress: the canvas is shown again and redrawn, and the
			// existing Partido is kept.
			if(jugandoPartido==1)
			{
				canvasPartido.enabled = true;
				this.ponPartido();
			}
			if(jugandoPartido==0)
			{
				// jugandoPartido is set to 1 first, so a later entry into state 3 takes the resume
				// path until the calendar screen resets it to 0.
				jugandoPartido=1;
				canvasPartido.enabled = true;
				canvasBotonesGoBig.enabled = true;
				
				bool casaPartido = true;
				// ponDeffAttPartido and ponStrategyPartido run before the Partido is built. The
				// constructor takes valorNivelTitulares, valorEnergyTitulares and cambiosPreMatch
				// as they are at this point.
				this.ponDeffAttPartido();
				this.ponStrategyPartido();
				if(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro)<0)
				{
					casaPartido = false;
				}
				bool copaPartido = false;
				bool partidoUnico = false;
				// This default Partido, with both copaPartido and partidoUnico false, is what any
				// week keeps if none of the cases below replaces it.
				this.partido = new Partido(casaPartido,copaPartido,partidoUnico,this.valorNivelTitulares,this.valorEnergyTitulares,this.cambiosPreMatch);
				// Codes 1 to 6 are the cup and European knockout codes. Group codes 8 and 9 and
				// league code 10 keep the default match.
				if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))>=1 
				&& Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))<=6)
				{
					copaPartido = true;
					// A cup return leg is built with the stored first-leg score, ResultadoIdaCopa
					// then ResultadoIdaCopaRival, passed to the longer constructor.
					if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==1 && this.semanaCopa%2==1)
					{
						partidoUnico = true;
						this.partido = new Partido(casaPartido,copaPartido,partidoUnico,this.valorNivelTitulares,this.valorEnergyTitulares,this.cambiosPreMatch,myLiga.ResultadoIdaCopa,myLiga.ResultadoIdaCopaRival);
					}
					if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==1 && this.semanaCopa%2==0)
					{
						partidoUnico = false;
						this.partido = new Partido(casaPartido,copaPartido,partidoUnico,this.valorNivelTitulares,this.valorEnergyTitulares,this.cambiosPreMatch);
					}
					// European return legs are the odd indices, as in the cup.
					if((Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==2 
					|| Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))==3) && this.semanaEuro%2==1)
					{
						partidoUnico = true;
						this.partido = new Partido(casaPartido,copaPartido,partidoUnico,this.valorNivelTitulares,this.valorEnergyTitulares,this.cambiosPreMatch,myLiga.ResultadoIdaEuro,myLiga.ResultadoIdaEuroRival);
					}
					// Finals, codes 4 to 6, are built with partidoUnico true and no first-leg
					// score. The upper bound compares the signed code, and a negative away code
					// always satisfies it.
					if(Mathf.Abs(this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro))>=4 
					&& this.myLiga.dameTipoPartido(this.semanaActual,myClub.EnCopa,myClub.EnEuro)<=6)
					{
						partidoUnico = true;
						this.partido = new Partido(casaPartido,copaPartido,partidoUnico,this.valorNivelTitulares,this.valorEnergyTitulares,this.cambiosPreMatch);
					}
				}

				// ponPartido runs only after the Partido has its final form, whichever case
				// applied.
				this.ponPartido();

				Text TextNegro = GameObject.Find("TextNegro").GetComponent<Text>();
				// This banner is set without a language check.
				TextNegro.text= "MATCH STARTS";
			}
		}
		// Shares canvasFichaje and its labels with state 5 and calls ponPosibleFichaje. Unlike
		// state 5, it does not write YesText.
		if(estadoBase==4)
		{
			canvasFichaje.enabled = true;
			canvasNiveles.enabled = true;
			canvasBotonesNoYes.enabled = true;
			Text TextFutureFichaje = GameObject.Find("TextFutureFichaje").GetComponent<Text>();
			Text TextATTLevelFichaje = GameObject.Find("TextATTLevelFichaje").GetComponent<Text>();
			Text TextStaminaFichaje = GameObject.Find("TextStaminaFichaje").GetComponent<Text>();
			Text TextYearsFichaje = GameObject.Find("TextYearsFichaje").GetComponent<Text>();
			if(this.language==0)
			{
				TextFutureFichaje.text="Future";
				TextATTLevelFichaje.text="ATT";
				TextStaminaFichaje.text="Stamina";
				TextYearsFichaje.text="Years";
			}
			else
			{
				TextFutureFichaje.text="Futuro";
				TextATTLevelFichaje.text="ATA";
				TextStaminaFichaje.text="Estamina";
				TextYearsFichaje.text="Edad";
			}
			this.ponPosibleFichaje();
		}
		// Same canvas and labels as state 4, plus the YES label, and calls ponPosibleVenta
		// instead.
		if(estadoBase==5)
		{
			canvasFichaje.enabled = true;
			canvasNiveles.enabled = true;
			Text YesText = GameObject.Find("YesText").GetComponent<Text>();
			if(this.language==0)
			{
				YesText.text="YES";
			}
			else
			{
				YesText.text="SI";
			}
			
			canvasBotonesNoYes.enabled = true;
			Text TextFutureFichaje = GameObject.Find("TextFutureFichaje").GetComponent<Text>();
			Text TextATTLevelFichaje = GameObject.Find("TextATTLevelFichaje").GetComponent<Text>();
			Text TextStaminaFichaje = GameObject.Find("TextStaminaFichaje").GetComponent<Text>();
			Text TextYearsFichaje = GameObject.Find("TextYearsFichaje").GetComponent<Text>();
			if(this.language==0)
			{
				TextFutureFichaje.text="Future";
				TextATTLevelFichaje.text="ATT";
				TextStaminaFichaje.text="Stamina";
				TextYearsFichaje.text="Years";
			}
			else
			{
				TextFutureFichaje.text="Futuro";
				TextATTLevelFichaje.text="ATA";
				TextStaminaFichaje.text="Estamina";
				TextYearsFichaje.text="Edad";
			}
			this.ponPosibleVenta();
		}
		// States 6, 7 and 8 open the same staff canvas with the same labels. The only difference
		// is the value stored in indiceStaffOfrecido (0, 1 or 2) before ponStaff is called.
		if(estadoBase==6)
		{
			canvasStaff.enabled = true;
			canvasNiveles.enabled = true;
			Text YesText = GameObject.Find("YesText").GetComponent<Text>();
			if(this.language==0)
			{
				YesText.text="YES";
			}
			else
			{
				YesText.text="SI";
			}
			
			canvasBotonesNoYes.enabled = true;
			// indiceStaffOfrecido is set before ponStaff is called and stays set after this method
			// returns.
			this.indiceStaffOfrecido = 0;
			Text TextStaffActualLevel = GameObject.Find("TextStaffActualLevel").GetComponent<Text>();
			Text TextStaffOfferLevel = GameObject.Find("TextStaffOfferLevel").GetComponent<Text>();
			Text TextStaffImprove= GameObject.Find("TextStaffImprove").GetComponent<Text>();
			if(this.language==0)
			{
				TextStaffActualLevel.text="ACTUAL LEVEL";
				TextStaffOfferLevel.text="LEVEL OFFERED";
				TextStaffImprove.text="IMPROVE?";
			}
			else
			{
				TextStaffActualLevel.text="NIVEL ACTUAL";
				TextStaffOfferLevel.text="NIVEL OFRECIDO";
				TextStaffImprove.text="¿MEJORAR?";
			}
			
			this.ponStaff();
		}
		if(estadoBase==7)
		{
			canvasStaff.enabled = true;
			canvasNiveles.enabled = true;
			Text YesText = GameObject.Find("YesText").GetComponent<Text>();
			if(this.language==0)
			{
				YesText.text="YES";
			}
			else
			{
				YesText.text="SI";
			}
			
			
			canvasBotonesNoYes.enabled = true;
			this.indiceStaffOfrecido = 1;
			Text TextStaffActualLevel = GameObject.Find("TextStaffActualLevel").GetComponent<Text>();
			Text TextStaffOfferLevel = GameObject.Find("TextStaffOfferLevel").GetComponent<Text>();
			Text TextStaffImprove= GameObject.Find("TextStaffImprove").GetComponent<Text>();
			if(this.language==0)
			{
				TextStaffActualLevel.text="ACTUAL LEVEL";
				TextStaffOfferLevel.text="LEVEL OFFERED";
				TextStaffImprove.text="IMPROVE?";
			}
			else
			{
				TextStaffActualLevel.text="NIVEL ACTUAL";
				TextStaffOfferLevel.text="NIVEL OFRECIDO";
				TextStaffImprove.text="¿MEJORAR?";
			}
			this.ponStaff();
		}
		if(estadoBase==8)
		{
			canvasStaff.enabled = true;
			canvasNiveles.enabled = true;
			Text YesText = GameObject.Find("YesText").GetComponent<Text>();
			if(this.language==0)
			{
				YesText.text="YES";
			}
			else
			{
				YesText.text="SI";
			}
			
			canvasBotonesNoYes.enabled = true;
			this.indiceStaffOfrecido = 2;
			Text TextStaffActualLevel = GameObject.Find("TextStaffActualLevel").GetComponent<Text>();
			Text TextStaffOfferLevel = GameObject.Find("TextStaffOfferLevel").GetComponent<Text>();
			Text TextStaffImprove= GameObject.Find("TextStaffImprove").GetComponent<Text>();
			if(this.language==0)
			{
				TextStaffActualLevel.text="ACTUAL LEVEL";
				TextStaffOfferLevel.text="LEVEL OFFERED";
				TextStaffImprove.text="IMPROVE?";
			}
			else
			{
				TextStaffActualLevel.text="NIVEL ACTUAL";
				TextStaffOfferLevel.text="NIVEL OFRECIDO";
				TextStaffImprove.text="¿MEJORAR?";
			}
			this.ponStaff();
		}
		// Stadium-size screen. It writes the YES label and title, then calls ponAmpliarEstadio.
		if(estadoBase==9)
		{
			canvasStadiumBig.enabled = true;
			canvasNiveles.enabled = true;
			Text YesText = GameObject.Find("YesText").GetComponent<Text>();
			if(this.language==0)
			{
				YesText.text="YES";
			}
			else
			{
				YesText.text="SI";
			}
			
			canvasBotonesNoYes.enabled = true;
			Text TextTituloStadiumBig =GameObject.Find("TextTituloStadiumBig").GetComponent<Text>();
			if(this.language==0)
			{
				TextTituloStadiumBig.text="A bigger Stadium?";
			}
			else
			{
				TextTituloStadiumBig.text="¿Ampliamos estadio?";
			}
			
			this.ponAmpliarEstadio();
		}
		// States 10 and 11 share the ticket canvas and its labels. They differ only in the final
		// call: ponSubirEntradas here, ponBajarEntradas in state 11.
		if(estadoBase==10)
		{
			canvasStadiumTicket.enabled = true;
			canvasNiveles.enabled = true;
			Text YesText = GameObject.Find("YesText").GetComponent<Text>();
			if(this.language==0)
			{
				YesText.text="YES";
			}
			else
			{
				YesText.text="SI";
			}
			
			canvasBotonesNoYes.enabled = true;
			Text TextTituloStadiumTicket =GameObject.Find("TextTituloStadiumTicket").GetComponent<Text>();
			if(this.language==0)
			{
				TextTituloStadiumTicket.text="STADIUM\n TICKET PRICE";
			}
			else
			{
				TextTituloStadiumTicket.text="ESTADIO\n PRECIO DE ENTRADAS";
			}
			
			this.ponSubirEntradas();
		}
		if(estadoBase==11)
		{
			canvasStadiumTicket.enabled = true;
			canvasNiveles.enabled = true;
			Text YesText = GameObject.Find("YesText").GetComponent<Text>();
			if(this.language==0)
			{
				YesText.text="YES";
			}
			else
			{
				YesText.text="SI";
			}
			
			canvasBotonesNoYes.enabled = true;
			Text TextTituloStadiumTicket =GameObject.Find("TextTituloStadiumTicket").GetComponent<Text>();
			if(this.language==0)
			{
				TextTituloStadiumTicket.text="STADIUM\n TICKET PRICE";
			}
			else
			{
				TextTituloStadiumTicket.text="ESTADIO\n PRECIO DE ENTRADAS";
			}
			this.ponBajarEntradas();
		}
		
		// Squad view. The red background again requires semanaActual above 3. It reuses the Text
		// named TextTituloClasificacion from the table screen and gives it a different title.
		if(estadoBase==12)
		{

			if(semanasEnAvisoDespido>0 && semanaActual>3)
			{
				this.cam.backgroundColor = new Color32(171,72,81,255);
			}
			Text TextTituloClasificacion = GameObject.Find("TextTituloClasificacion").GetComponent<Text>();
			Text TextATTLevel = GameObject.Find("TextATTLevel").GetComponent<Text>();
			Text TextStamina= GameObject.Find("TextStamina").GetComponent<Text>();
			Text TextYears= GameObject.Find("TextYears").GetComponent<Text>();
			Text TextFuture= GameObject.Find("TextFuture").GetComponent<Text>();
			Text TextEnergyActual = GameObject.Find("TextEnergyActual").GetComponent<Text>();
			if(this.language==0)
			{
				TextTituloClasificacion.text="Your Team";
				TextATTLevel.text="ATT";
				TextStamina.text="Stamina";
				TextYears.text="Years";
				TextFuture.text="Future";
				TextEnergyActual.text="Energy Now";
			}
			else
			{
				TextTituloClasificacion.text="Tu equipo";
				TextATTLevel.text="ATA";
				TextStamina.text="Estamina";
				TextYears.text="Edad";
				TextFuture.text="Futuro";
				TextEnergyActual.text="Energia actual";
			}
			
			canvasViewTeam.enabled = true;
			canvasNiveles.enabled = true;
			canvasBotonesBack.enabled = true;

			this.muestraJugador();
		}
		// Staff and stadium menu. ponMenuStaff runs before the label lookups below.
		if(estadoBase==13)
		{
			//menu
			this.ponMenuStaff();
			Text TextStaffTitulo = GameObject.Find("TextStaffTitulo").GetComponent<Text>();
			if(this.language==0)
			{
				TextStaffTitulo.text="Staff - Stadium";
			}
			else
			{
				TextStaffTitulo.text="Staff - Estadio";
			}


			Text TextLevelOjeador = GameObject.Find("TextLevelOjeador").GetComponent<Text>();
			Text TextLevelEntrenador = GameObject.Find("TextLevelEntrenador").GetComponent<Text>();
			Text TextLevelMedico = GameObject.Find("TextLevelMedico").GetComponent<Text>();
			Text TextLevelEstadio = GameObject.Find("TextLevelEstadio").GetComponent<Text>();



			TextLevelOjeador.text= myClub.StaffOjeador.ToString();
			TextLevelEntrenador.text= myClub.StaffManager.ToString();
			TextLevelMedico.text= myClub.StaffMedico.ToString();
			// The text appends ".000" to TamEstadio, so a value of 25 is shown as 25.000.
			TextLevelEstadio.text = myClub.TamEstadio+".000";

			
			this.actualizaNombreColorTextoEquipo("TextTeamNameClub","ImageColorTeam1Club","ImageColorTeam2Club");
			Text TextTeamLevelClub = GameObject.Find("TextTeamLevelClub").GetComponent<Text>();
			TextTeamLevelClub.text=myClub.Level.ToString();


			// This block enables canvasClub only after filling its texts, unlike the other blocks,
			// which enable their canvases first.
			this.canvasClub.enabled = true;
			canvasNiveles.enabled = true;
			this.canvasBotonesBack.enabled = true;
		}
	}
}
