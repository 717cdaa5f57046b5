/*
 * Simulates a football match against a computer-controlled rival one step at a time and returns
 * commentary text in English or Spanish. Each call to avanza first works out both sides' energy
 * cost. It then draws one random value inside a range shaped by energy, level, tactics and
 * dismissals, and that value decides a goal, card or injury. After that it may make rival
 * substitutions and moves the clock forward by phase. The phase is kept in estadoPartido, and the
 * score, cards, injuries and remaining changes are kept in fields that persist between calls, so
 * callers read them through the properties between steps. piensaTacticaMaquina runs from every
 * clock phase to shift the rival's tactical lean and sometimes announce it, and the final whistle
 * applies aggregate, away-goal and penalty rules when extra time is allowed.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One instance holds one match; the caller builds it with a constructor and then calls avanza
/// repeatedly until EstadoPartido reaches 5.
/// </summary>
public class Partido {
	/// <summary>
	/// Match clock in minutes; avanza moves it in jumps and pins it to 45 at half time, 92 to 95 at
	/// full time and 120 at the end of extra time.
	/// </summary>
	private int minuto;
    /// <summary>
    /// True when the player's club plays at home: it adds 100 to limiteSup at home or takes 100 off
    /// limiteInf away, sets the starting lean of the rival's tactic, and picks which away-goals
    /// comparison applies.
    /// </summary>
    private bool local;
    private bool decisivo;
    /// <summary>
    /// Set for the current step only; avanza clears it, and roja, at the start of every call.
    /// </summary>
    private bool amarilla;
    private bool roja;
    /// <summary>
    /// When true, a level aggregate at full time goes to the away-goals rule and then extra time
    /// instead of ending the match.
    /// </summary>
    private bool prorroga;
	private int goles;
	private int golesMachine;
	/// <summary>
	/// Starts at 1000 and is overwritten at the end of each avanza with the rival's energy, so the
	/// substitution check reads the value from the previous step.
	/// </summary>
	private int energyMachine;
	/// <summary>
	/// Player's remaining substitutions; here it only gates the injury band of the draw.
	/// </summary>
	private int cambios;
	private int cambiosMachine;
	/// <summary>
	/// Player's dismissals, capped at 4 by the red-card band; each one lowers limiteInf by 250 or
	/// 200 and adds 10 to both energy costs.
	/// </summary>
	private int expulsados;
	private int lesionados;
	private int expulsadosMachine;
	private int lesionadosMachine;
	/// <summary>
	/// Match phase: 0 first half, 1 second half, 3 extra time, 5 finished; 2 and 4 skip the event
	/// draw. 4 becomes 5 after one call, and 5 turns back into 2 at the start of the next call. The
	/// constructors never set it, so a match starts at 0.
	/// </summary>
	private int estadoPartido;
	/// <summary>
	/// Energy cost of the current step for the player's club; avanza only stores it, and whoever
	/// reads GastoEnergia applies it.
	/// </summary>
	private int gastoEnergia;
	private int gastoEnergiaRival;
	/// <summary>
	/// Bounds of the event draw; avanza resets both to ±2250 before every draw, so these starting
	/// values only show if they are read before the first one.
	/// </summary>
	private int limiteInf=-1900;
	private int limiteSup=1900;
	/// <summary>
	/// Rival's tactical lean as set by piensaTacticaMaquina, kept between -2 and 2.
	/// </summary>
	private int deffAttMachine;
	/// <summary>
	/// Passed to dameLevel11BestJugando on every step to pick the eleven that is rated.
	/// </summary>
	private int cambiosPreMatch;
	/// <summary>
	/// First-leg goals of the player's club; zero with the six-argument constructor, and used with
	/// golesIdaMachine in the aggregate checks.
	/// </summary>
	private int golesIda;
	private int golesIdaMachine;
	/// <summary>
	/// Set by a red card or an injury in avanza and never cleared there; it stays true until
	/// assigned false through its setter.
	/// </summary>
	private bool huboRoja;
	private bool huboLesion;
    /// <summary>
    /// 0 selects English text; any other value selects Spanish.
    /// </summary>
    private int language;

    /// <summary>
    /// Starts a single-leg match with three changes per side, rival energy 1000 and no first-leg
    /// goals.
    /// </summary>
    public Partido(bool loc, bool decisiv, bool prorro,int nivelTit,int energyTit,int cambiosPreM){
		minuto = 0;
		local = loc;
		decisivo = decisiv;
		goles = 0;
		golesMachine = 0;
		energyMachine = 1000;
		cambios=3;
		cambiosMachine=3;
		expulsados = 0;
		lesionados = 0;
		expulsadosMachine = 0;
		LesionadosMachine = 0;
		prorroga = prorro;
		amarilla = false;
		roja = false;
		cambiosPreMatch = cambiosPreM;
		golesIda = 0;
		golesIdaMachine = 0;
        // Read once per match, so a language change takes effect only in a new Partido.
        language = PlayerPrefs.GetInt("Lenguaje0English1Espanol", 0);
    }

    /// <summary>
    /// Same start as the other constructor, but it carries the first-leg score so the aggregate and
    /// away-goal rules can settle a second leg.
    /// </summary>
    public Partido(bool loc, bool decisiv, bool prorro, int nivelTit, int energyTit, int cambiosPreM, int golesI, int golesIMac) {
        minuto = 0;
        local = loc;
        decisivo = decisiv;
        goles = 0;
        golesMachine = 0;
        energyMachine = 1000;
        cambios = 3;
        cambiosMachine = 3;
        expulsados = 0;
        lesionados = 0;
        expulsadosMachine = 0;
        LesionadosMachine = 0;
        prorroga = prorro;
        amarilla = false;
        roja = false;
        cambiosPreMatch = cambiosPreM;
        golesIda = golesI;
        golesIdaMachine = golesIMac;
        language = PlayerPrefs.GetInt("Lenguaje0English1Espanol", 0);
    }


    /// <summary>
    /// Plays one step and returns its commentary. Rival stats come from rival, or from rivalEu when
    /// esEuropa is true; rival is read first either way, so it must be non-null even for European
    /// matches.
    /// </summary>
    public string avanza(MyClub myClub,Equipos rival,EquiposEuropa rivalEu,bool esEuropa){
		string resultado = string.Empty;
		int deffAtt=rival.DeffAtt;
		int strategyDefeat=rival.StrategyDefeat;
		int levelAtt=rival.LevelAtt;
		int levelDef=rival.LevelDef;
		int energy=rival.Energy;


		string nombreRival = rival.teamName;
		if (esEuropa) {
			deffAtt=rivalEu.DeffAtt;
			strategyDefeat=rivalEu.StrategyDefeat;
			levelAtt=rivalEu.LevelAtt;
			levelDef=rivalEu.LevelDef;
			nombreRival=rivalEu.teamName;
			energy=rivalEu.Energy;
		}

		// Card flags describe only this step.
		amarilla = false;
		roja = false;
		// Tally of both sides' tactics: Strategy 2 and defensive leans raise it, Strategy 1 and
		// attacking leans lower it. A higher tally widens the random spread of randomGasto.
		int gastoTotalEnergiaMaq=0;
		// Index 0 is the level of the best eleven, 1 its total energy, 2 its mean defence and 3 its
		// mean attack.
		int[] mejorOnceTeamArray = myClub.dameLevel11BestJugando(cambiosPreMatch);
		// nivelM is used only as the player's level passed to piensaTacticaMaquina.
		int nivelM=mejorOnceTeamArray[0];
		if (myClub.Strategy == 2)
			gastoTotalEnergiaMaq += 3;
		if (myClub.Strategy == 1)
			gastoTotalEnergiaMaq -= 3;
		if (myClub.DeffAtt == 1)
			gastoTotalEnergiaMaq -=1;
		if (deffAtt == 1)
			gastoTotalEnergiaMaq -=1;
		if (myClub.DeffAtt == -1)
			gastoTotalEnergiaMaq +=2;
		if (deffAtt == -1)
			gastoTotalEnergiaMaq +=2;

		if (myClub.DeffAtt == 2)
			gastoTotalEnergiaMaq -=1;
		if (deffAtt == 2)
			gastoTotalEnergiaMaq -=2;
		if (myClub.DeffAtt == -2)
			gastoTotalEnergiaMaq +=3;
		if (deffAtt == -2)
			gastoTotalEnergiaMaq +=3;

		// A tally above 4, a 1-in-30 roll and fewer than two goals in total produce the
		// boring-game line.
		if (gastoTotalEnergiaMaq > 4 && UnityEngine.Random.Range (0, 30) == 0 && goles+golesMachine<2) {
            if (language == 0) {
                resultado += " ... BORING GAME ...";
            }
            else {
                resultado += " ... PARTIDO ABURRIDO ...";
            }
		}

		// Example: with a tally of 5 this is 0..5 plus 0..9, so 0 to 14 before the floor of 8. The
		// same value drives the energy cost and how far the clock moves.
		int randomGasto=0;
		if (gastoTotalEnergiaMaq >= 0) {
			randomGasto = randomGasto + UnityEngine.Random.Range (0, gastoTotalEnergiaMaq + 1) + UnityEngine.Random.Range (0, 10);
		} else {
			randomGasto = randomGasto + UnityEngine.Random.Range (-gastoTotalEnergiaMaq, 5) + UnityEngine.Random.Range (0, 12);
		}
		// The floor keeps every step costly and makes the clock move several minutes per call.
		if (randomGasto < 8)
			randomGasto = 8;
		// Example: randomGasto 8, Strategy 2, DeffAtt 0 and no dismissals give 48, then +16
		// because Strategy is not 1, then -10 because Strategy is not 3, so 54.
		gastoEnergia = randomGasto * 6+(expulsados * 10);
		gastoEnergiaRival = randomGasto * 6+ (expulsadosMachine * 10);


		if (myClub.Strategy != 1) {
			gastoEnergia = gastoEnergia + randomGasto * 2;
		}

		if (myClub.Strategy != 3)
			gastoEnergia = gastoEnergia - 10;
		if (strategyDefeat != 1) {
			gastoEnergiaRival = gastoEnergiaRival+randomGasto * 2;
		}
		if (myClub.DeffAtt == 1)
			gastoEnergia = gastoEnergia + randomGasto;
		if (deffAtt == 1)
			gastoEnergiaRival = gastoEnergiaRival + randomGasto;
		if (myClub.DeffAtt == -1)
			gastoEnergia = gastoEnergia - 10;
		if (deffAtt == -1)
			gastoEnergiaRival = gastoEnergiaRival - 10;
		if (myClub.DeffAtt == 2)
			gastoEnergia = gastoEnergia + randomGasto*2;
		if (deffAtt == 2)
			gastoEnergiaRival = gastoEnergiaRival + randomGasto*2;
		if (myClub.DeffAtt == -2)
			gastoEnergia = gastoEnergia - 15;
		if (deffAtt == -2)
			gastoEnergiaRival = gastoEnergiaRival - 15;

        if (estadoPartido == 5)
        {
            estadoPartido = 2;              // volvemos a la segunda parte cuando estaba final y le han dejado avanzar  
        }

        if (estadoPartido != 2 && estadoPartido != 4 && estadoPartido != 5)
        {
            // Bounds restart from ±2250 on every draw, so one step's adjustments do not carry into
            // the next.
            limiteInf = -2250;
            limiteSup = 2250;
            mejorOnceTeamArray = myClub.dameLevel11BestJugando(cambiosPreMatch);
            int energyTotal = mejorOnceTeamArray[1];
            int mediaDefensa = mejorOnceTeamArray[2];
            int mediaAtaque = mejorOnceTeamArray[3];
            // Example: energyTotal 200 takes limiteSup to 2250-100-50 = 2100 and limiteInf to
            // -2250+50-TeamOld-250 per dismissal.
            if (energyTotal < 250)
            {
                //tiene poca energia añadimos fallos defensivos
                LimiteSup = LimiteSup - 100;
                //tiene muuy poca energia mucho bajan posibilidades ataque
                if (energyTotal < 50)
                {
                    LimiteSup = LimiteSup - 150;
                    limiteInf = (int)Mathf.Round(limiteInf - myClub.TeamOld * 3 - (expulsados * 250));
                }
                else
                {
                    limiteInf = (int)Mathf.Round(limiteInf + ((energyTotal / 4) - myClub.TeamOld - (expulsados * 250)));
                }
                if (energyTotal > 0)
                    limiteSup = limiteSup - (250 - energyTotal);
                else
                    limiteSup = limiteSup - (myClub.TeamOld * 2) + energyTotal;
            }
            else
            {
                //añadimos posibilidades al ataque
                limiteInf = (int)Mathf.Round(limiteInf + ((energyTotal / 2) - myClub.TeamOld - (expulsados * 200)));
            }
            // Each point of club level moves limiteInf 8 toward zero, so there are fewer rival
            // goals.
            limiteInf = limiteInf + (myClub.Level * 8);
            //Tacticas
            if (myClub.DeffAtt > 0)
            {
                limiteSup = (int)Mathf.Round(limiteSup + ((mediaAtaque * 3) + (mediaDefensa / 2)));

            }
            if (myClub.DeffAtt < 0)
            {
                limiteInf = (int)Mathf.Round(limiteInf + ((mediaAtaque) + (mediaDefensa * 4 / 2)));

            }
            if (myClub.DeffAtt > 1)
            {
                limiteSup = (int)Mathf.Round(limiteSup + ((mediaAtaque * 3) + (mediaDefensa / 3)));
                limiteInf = limiteInf - 300;
            }
            if (myClub.DeffAtt < -1)
            {
                limiteInf = (int)Mathf.Round(limiteInf + ((mediaAtaque) + (mediaDefensa * 4 / 3)));
                limiteSup = limiteSup - 300;
            }
            if (myClub.DeffAtt == 0)
            {
                limiteInf = limiteInf + (mediaDefensa * 2);
                limiteSup = limiteSup + (mediaAtaque * 2);
            }
            if(myClub.Strategy==1){
                limiteInf = (int)Mathf.Round(limiteInf + 150);
            }
            // Rival energy and age reduce the player's scoring room, and each rival dismissal adds
            // 200 back.
            limiteSup = (int)Mathf.Round(limiteSup - Mathf.Abs(energy / 2) - myClub.TeamOld + (expulsadosMachine) * 200);
            //Tacticas
            limiteSup = limiteSup - (levelAtt * 4) - (levelDef * 4);
            if (deffAtt > 0)
            {
                limiteInf = (int)Mathf.Round(limiteInf - ((levelAtt * 3) + (levelDef / 2)));
                
            }
            if (deffAtt < 0)
            {
                limiteSup = (int)Mathf.Round(limiteSup - ((levelAtt) + (levelDef * 4 / 2)));
                
            }
            if (deffAtt > 1)
            {
                limiteInf = (int)Mathf.Round(limiteInf - ((levelAtt * 3) + (levelDef / 3)));
                limiteSup = limiteSup + 300;
            }
            if (deffAtt < -1)
            {
                limiteSup = (int)Mathf.Round(limiteSup - ((levelAtt) + (levelDef * 4 / 3)));
                limiteInf = limiteInf + 300;
            }
            if (deffAtt == 0)
            {
                limiteSup = limiteSup - (levelDef * 2);
                limiteInf = limiteInf - (levelAtt * 2);
            }
            if (strategyDefeat == 1)
                limiteSup = (int)Mathf.Round(limiteSup - 150);
            if (local)
            {
                limiteSup = limiteSup + 100;
            }
            else
            {
                limiteInf = limiteInf - 100;
            }
            // The clamps always keep [-1100, 1100] inside the range, so every event band below can
            // still be drawn.
            if (limiteInf > -1100)
                limiteInf = -1100;
            if (limiteSup < 1100)
                limiteSup = 1100;
            // The +1 makes limiteSup itself a possible result, because the int Range excludes its
            // upper bound.
            int posGol = UnityEngine.Random.Range(limiteInf, limiteSup + 1);


            // Bands: below -1000 rival goal, -1000..-951 yellow, -950..-901 player red, -900..-851
            // player injury, 851..900 rival injury, 901..950 rival red, above 1000 player goal;
            // anything else is a quiet step.
            if (posGol < -1000)
            {
                golesMachine++;
                if (language == 0)
                {
                    resultado += " GOAL FOR " + nombreRival + "!" + "\n";
                }
                else
                {
                    if (UnityEngine.Random.Range(0, 30) == 0)
                        resultado += " GOLAZO DEL " + nombreRival + "!" + "\n";
                    else
                        resultado += " GOL DEL " + nombreRival + "!" + "\n";
                }
            }
            // A yellow only sets the flag and adds no text.
            if (posGol >= -1000 && posGol < -950)
            {
                amarilla = true;
            }
            if (posGol >= -950 && posGol < -900 && expulsados <4)
            {
                roja = true;
                if (language == 0)
                {
                    resultado += " RED CARD FOR YOU" + "\n";
                }
                else
                {
                    resultado += " ROJA PARA TU JUGADOR" + "\n";
                }
                expulsados++;
                huboRoja = true;
            }
            // The injury needs the club's own Lesionados count under 3, not this class's counter,
            // and at least one change left.
            if (posGol >= -900 && posGol < -850 && myClub.Lesionados < 3 && cambios > 0)
            {
                if (language == 0)
                {
                    resultado += " PLAYER INJURED" + "\n";
                }
                else
                {
                    if (UnityEngine.Random.Range(0, 15) == 0)
                        resultado += " JUGADOR DE TU EQUIPO LESIONADO. JUGANDO CON UNO MENOS" + "\n";
                    else
                        resultado += " JUGADOR DE TU EQUIPO LESIONADO" + "\n";
                }
                lesionados++;
                huboLesion = true;

            }
            if (posGol > 1000)
            {
                goles++;
                if (language == 0)
                    resultado += " GOAL!" + "\n";
                else
                {
                    if (UnityEngine.Random.Range(0, 30) == 0)
                        resultado += " ¡GOLAZO!" + "\n";
                    else
                        resultado += " ¡GOL!" + "\n";
                }
            }
            // The rival's red and injury bands mirror the player's, with a cap of 4 dismissals and
            // a need for a rival change left.
            if (posGol <= 950 && posGol > 900 && expulsadosMachine <4)
            {
                expulsadosMachine++;
                if (language == 0)
                {
                    resultado += " RED CARD FOR " + nombreRival + "\n";
                }
                else
                    resultado += " ROJA PARA " + nombreRival + "\n";
            }
            if (posGol <= 900 && posGol > 850 && LesionadosMachine < 3 && cambiosMachine > 0)
            {
                lesionadosMachine++;
                if (language == 0)
                {
                    resultado += " PLAYER INJURED FOR " + nombreRival + "\n";
                }
                else
                    resultado += " JUGADOR DEL " + nombreRival + " LESIONADO" + "\n";

            }
        }
        //cambio maquina
        if (minuto>48-UnityEngine.Random.Range(0,8) && minuto<92 && estadoPartido!=5 )
        {
            // The chance is 1 in randomCambio, from 1 in 5 down to 1 in 1 as the rival tires or has
            // injured players. The rival also needs a change left and energy under 600.
            int randomCambio = 5;
            if (EnergyMachine < 400)
                randomCambio--;
            if (EnergyMachine < 300)
                randomCambio--;
            if (EnergyMachine < 200)
                randomCambio--;
            if (LesionadosMachine > 0)
                randomCambio--;
            if (UnityEngine.Random.Range(0, randomCambio) == 0 && cambiosMachine > 0 && energyMachine < 600)
            {
                // Each change clears one rival injury; a further 1-in-4 roll uses a second change
                // when one is left.
                CambiosMachine--;
                if (LesionadosMachine > 0)
                    LesionadosMachine--;
                if (UnityEngine.Random.Range(0, 4) == 0 && cambiosMachine>0)
                {
                    CambiosMachine--;
                    if (language == 0)
                    {
                        resultado += " DOBLE CHANGE FOR " + nombreRival + "\n";
                    }
                    else
                        resultado += " DOBLE CAMBIO PARA " + nombreRival + "\n";
                    // Example: levelDef 60 and levelAtt 70 draw 45..84, doubled to 90..168 extra
                    // energy for a double change.
                    energy = energy + UnityEngine.Random.Range(levelDef - 15, levelAtt + 15) * 2;

                }
                else
                {
                    if (language == 0)
                    {
                        resultado += " CHANGE FOR " + nombreRival + "\n";
                    }
                    else
                        resultado += " CAMBIO EN EL " + nombreRival + "\n";
                    energy = energy + UnityEngine.Random.Range(levelDef - 15, levelAtt + 15);
                }

            }
        }
        // State 4 lasts one draw-free step and then finishes the match.
        if (estadoPartido == 4)
        {
            estadoPartido = 5;
            
        }
        //Prorroga
        if (minuto >= 90 && estadoPartido == 3) {
            minuto = minuto + randomGasto + 5;
            resultado += piensaTacticaMaquina(nivelM, levelAtt, levelDef, deffAtt, energy, myClub.teamName, nombreRival);
            // Extra time ends at 120 whichever way it stands; a level aggregate is settled below.
            if (minuto > 120) {
                minuto = 120;
                // A differing aggregate at 120 simply ends the match.
                if ((goles + golesIda) != (golesMachine + golesIdaMachine)) {
                    estadoPartido = 5;
                    if (language == 0) {
                        resultado +=  " END OF THE MATCH \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine;
                    } else {
                        resultado +=  " FINAL DEL PARTIDO \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine;
                    }
                }
                if ((goles + golesIda) == (golesMachine + golesIdaMachine)) {
                    // At home, the rival's away goals are this leg's golesMachine and the player's
                    // are the first-leg golesIda. The winner gets one extra goal after the
                    // message, so the shown score leaves it out but the totals decide.
                    if (local) {
                        if (golesMachine > golesIda) {
                            if (language == 0) {
                                resultado +=  " END OF THE MATCH \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine + " " + nombreRival + " WINS, MORE GOALS AS VISITOR\n";
                            } else {
                                resultado +=  " FINAL DEL PARTIDO \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine + " " + nombreRival + " GANA, MAS GOLES COMO VISITANTE\n";
                            }
                            estadoPartido = 5;
                            golesMachine = golesMachine + 1;
                        }
                        else if (golesMachine < golesIda) {
                            if (language == 0) {
                                resultado +=  " END OF THE MATCH \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine + " " + nombreRival + " YOU WIN FOR MORE GOALS AS VISITOR\n";
                            } else {
                                resultado +=  " FINAL DEL PARTIDO \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine + " " + nombreRival + " GANAS POR MAS GOLES COMO VISITANTE\n";
                            }
                            estadoPartido = 5;
                            goles = goles + 1;
                        }
                        else if (golesMachine == golesIda) {
                            estadoPartido = 5;
                            resultado += " PENALTYS\n";
                            // Penalty shootout: each side scores 2..7, then sudden death while level,
                            // added to the level score so the totals name the winner.
                            golesMachine = golesMachine + UnityEngine.Random.Range(2, 8);
                            goles = goles + UnityEngine.Random.Range(2, 8);
                            while ((goles + golesIda) == (golesMachine + golesIdaMachine)) {
                                golesMachine = golesMachine + UnityEngine.Random.Range(0, 2);
                                goles = goles + UnityEngine.Random.Range(0, 2);
                            }
                        }
                    } else {
                        // Away, the player's away goals are this leg's goles and the rival's are
                        // the first-leg golesIdaMachine.
                        if (goles < golesIdaMachine) {
                            if (language == 0) {
                                resultado +=  " END OF THE MATCH \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine + " " + nombreRival + " WINS, MORE GOALS AS VISITOR\n";
                            } else {
                                resultado +=  " FINAL DEL PARTIDO \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine + " " + nombreRival + " GANA, MAS GOLES COMO VISITANTE\n";
                            }
                            estadoPartido = 5;
                            golesMachine = golesMachine + 1;
                        }
                        else if (goles > golesIdaMachine) {
                            if (language == 0) {
                                resultado +=  " END OF THE MATCH \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine + " " + nombreRival + " YOU WIN FOR MORE GOALS AS VISITOR\n";
                            } else {
                                resultado +=  " FINAL DEL PARTIDO \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine + " " + nombreRival + " GANAS, MAS GOLES COMO VISITANTE\n";
                            }
                            estadoPartido = 5;
                            goles = goles + 1;
                        }
                        else if (goles == golesIdaMachine) {
                            estadoPartido = 5;
                            resultado += " PENALTYS\n";
                            golesMachine = golesMachine + UnityEngine.Random.Range(2, 8);
                            goles = goles + UnityEngine.Random.Range(2, 8);
                            while ((goles + golesIda) == (golesMachine + golesIdaMachine)) {
                                golesMachine = golesMachine + UnityEngine.Random.Range(0, 2);
                                goles = goles + UnityEngine.Random.Range(0, 2);
                            }
                        }
                    }
                }
            }
        }
        // Final quarter of normal time; a match sent to extra time here reaches the extra-time
        // block on the next call, because minuto is already 92 or more.
        if (minuto >= 75 && estadoPartido == 1) {
            minuto = minuto + randomGasto;
            resultado += piensaTacticaMaquina(nivelM, levelAtt, levelDef, deffAtt, energy, myClub.teamName, nombreRival);
            if (minuto > 93) {
                // The clock lands on 92 to 95.
                minuto = 92 + UnityEngine.Random.Range(0, 4);
                // Without extra time the match ends whatever the score; the home side is named
                // first in the result line.
                if (!prorroga) {
                    estadoPartido = 5;
                    if (local) {
                        if (language == 0) {
                            resultado +=  " END OF THE MATCH \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine;
                        } else {
                            resultado +=  " FINAL DEL PARTIDO \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine;
                        }
                    } else {
                        if (language == 0) {
                            resultado +=  " END OF THE MATCH \n" + nombreRival + " " +	golesMachine + " - " + myClub.teamName + " " + goles;
                        } else {
                            resultado +=  " FINAL DEL PARTIDO \n" + nombreRival + " " +	golesMachine + " - " + myClub.teamName + " " + goles;
                        }
                    }
                } else if (prorroga) {
                    // With extra time allowed, a level aggregate goes to away goals and then to
                    // extra time; any other aggregate ends the match.
                    if ((goles + golesIda) == (golesMachine + golesIdaMachine)) {
                        if (local) {

                            if (golesMachine > golesIda) {
                                if (language == 0) {
                                    resultado +=  " END OF THE MATCH \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine + " " + nombreRival + " WINS, MORE GOALS AS VISITOR\n";
                                } else {
                                    resultado +=  " FINAL DEL PARTIDO \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine + " " + nombreRival + " GANA, MAS GOLES COMO VISITANTE\n";
                                }
                                estadoPartido = 5;
                                golesMachine = golesMachine + 1;
                            }
                            else if (golesMachine < golesIda) {
                                if (language == 0) {
                                    resultado +=  " END OF THE MATCH \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine + " " + nombreRival + " YOU WIN FOR MORE GOALS AS VISITOR\n";
                                } else {
                                    resultado +=  " FINAL DEL PARTIDO \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine + " " + nombreRival + " GANAS, MAS GOLES COMO VISITANTE\n";
                                }
                                estadoPartido = 5;
                                goles = goles + 1;
                            }
                            else if (golesMachine == golesIda) {
                                // State 3 sends the next call into the extra-time block.
                                estadoPartido = 3;
                                if (language == 0) {
                                    resultado += " DRAW! EXTRA TIME\n";
                                } else {
                                    resultado += " ¡EMPATE! NOS VAMOS A LA PRORROGA\n";
                                }
                            }
                        } else {
                            if (goles < golesIdaMachine) {
                                if (language == 0) {
                                    resultado +=  " END OF THE MATCH \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine + " " + nombreRival + " WINS, MORE GOALS AS VISITOR\n";
                                } else {
                                    resultado +=  " FINAL DEL PARTIDO \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine + " " + nombreRival + " GANA, MAS GOLES COMO VISITANTE\n";
                                }
                                estadoPartido = 5;
                                golesMachine = golesMachine + 1;
                            }
                            else if (goles > golesIdaMachine) {
                                if (language == 0) {
                                    resultado +=  " END OF THE MATCH \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine + " " + nombreRival + " YOU WIN FOR MORE GOALS AS VISITOR\n";
                                } else {
                                    resultado +=  " FINAL DEL PARTIDO \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine + " " + nombreRival + " GANAS POR MAS GOLES COMO VISITANTE\n";
                                }
                                estadoPartido = 5;
                                goles = goles + 1;
                            }
                            else if (goles == golesIdaMachine) {
                                estadoPartido = 3;
                                if (language == 0) {
                                    resultado += " DRAW! EXTRA TIME\n";
                                } else {
                                    resultado += " ¡EMPATE! A LA PRORROGA\n";
                                }
                            }
                        }                    }
                    else
                    {
                        // The aggregate is not level, so the match ends with no tie rule.
                        if (language == 0)
                        {
                            resultado +=  " END OF THE MATCH \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine;
                        }
                        else
                        {
                            resultado +=  " FINAL DEL PARTIDO \n" + myClub.teamName + " " + goles + " - " + nombreRival + " " +	golesMachine;
                        }
                        estadoPartido = 5;
                    }
                }
            }
        }
        //Gestion del tiempo 60
        if (minuto >= 45 && minuto < 75 && estadoPartido == 1)
        {
            // Example: randomGasto 8 becomes 13, and the clock moves 10 to 15 minutes.
            randomGasto +=5;
            resultado += piensaTacticaMaquina(nivelM, levelAtt, levelDef, deffAtt, energy, myClub.teamName, nombreRival);
            minuto = minuto + randomGasto + UnityEngine.Random.Range(-3,3);
        }
        //Gestion del tiempo 30
        if (minuto >= 30&& estadoPartido == 0)
        {
            // Late first half; passing minute 48 calls half time and resets the clock to 45 for
            // the second half.
            minuto = minuto + randomGasto;
            resultado += piensaTacticaMaquina(nivelM, levelAtt, levelDef, deffAtt, energy, myClub.teamName, nombreRival);
            if (minuto > 48)
            {
                if (language == 0)
                {
                    resultado += " HALF TIME "+ "\n";
                }
                else
                {
                    resultado += " DESCANSO "+ "\n";
                }
                estadoPartido = 1;
                minuto = 45;
            }
        }

        // Early phase with no state check; the floor of 8 makes each jump at least 10 minutes.
        if (minuto < 30) {
            minuto = minuto + 5 + randomGasto + UnityEngine.Random.Range(-3,3);
            resultado += piensaTacticaMaquina(nivelM, levelAtt, levelDef, deffAtt, energy, myClub.teamName, nombreRival);

        }
		// The rival keeps the energy a substitution restored.
		energyMachine = energy;
		// The energy goes back into whichever object supplied the rival stats, so the next step
		// reads it again.
		if (esEuropa) rivalEu.Energy = energy; else rival.Energy = energy;
        return resultado;
    }

    /// <summary>
    /// Scores how far the rival should shift toward attack or defence from venue, score margin,
    /// minute, relative level and energy. It moves deffAttMachine by that score within -2..2 and
    /// sometimes returns a line announcing the shift. Here nivel is the player's eleven and goles
    /// the player's goals.
    /// </summary>
    string piensaTacticaMaquina(int nivel,int nivelAttRival,int nivelDeffRival,int deffAtt,int energy,string nombre,string nombreRival){
		// Integer division happens before the rounding, so 71 and 70 give 70.
		int nivelRival=(int)Mathf.Round((nivelAttRival+nivelDeffRival)/2);
        string resultado = string.Empty;
        int deci=0;
		// The rival starts one step defensive when the player's club is at home, and one step
		// attacking otherwise.
		if (local)
			deci--;
		else
			deci++;
		deci = deci + deffAtt;
		// With the score level, the rival leans attacking when the player is no stronger and
		// defensive when the player is stronger; minutes 50 to 62 and minute 75 itself add
		// nothing.
		if (goles == golesMachine) {
			if (minuto > 27 && minuto < 50) {
				if (nivel > nivelRival)
					deci--;
				if (nivel <= nivelRival)
					deci++;
			}
			if (minuto > 62 && minuto < 75) {	
				if (nivel > nivelRival)
					deci--;
				if (nivel <= nivelRival)
					deci++;
				deci = deci + deffAtt;
			}
			if (minuto > 75) {
				if (nivel > nivelRival)
					deci--;
				if (nivel <= nivelRival)
					deci++;
				deci = deci + deffAtt;
			}
		}
		//voy ganando
		if (goles > golesMachine) {
			if (minuto > 27 && minuto < 50) {
				if (nivel > nivelRival)
					deci = deci + ((goles - golesMachine));
				if (nivel <= nivelRival)
					deci = deci + ((goles - golesMachine)+1);
				deci = deci + deffAtt;
			}
			if (minuto > 62 && minuto < 75) {	
				if (nivel > nivelRival)
					deci = deci + ((goles - golesMachine));
				if (nivel <= nivelRival)
					deci = deci + ((goles - golesMachine)+1);
				deci = deci + deffAtt+1;
			}
			if (minuto > 75) {	
				if (nivel > nivelRival)
					deci = deci + ((goles - golesMachine));
				if (nivel <= nivelRival)
					deci = deci + ((goles - golesMachine)+3);
				deci = deci + deffAtt+2;
			}
		}
		//voy perdiendo
		if (goles < golesMachine) {
			if (minuto > 27 && minuto < 50) {
				if (nivel > nivelRival)
					deci = deci + ((goles - golesMachine)-1);
				if (nivel <= nivelRival)
					deci = deci + (goles - golesMachine);
				deci = deci + deffAtt;
			}
			if (minuto > 62 && minuto < 75) {	
				if (nivel > nivelRival)
					deci = deci + ((goles - golesMachine)-1);
				if (nivel <= nivelRival)
					deci = deci + (goles - golesMachine);
				deci = deci + deffAtt;
			}
			if (minuto > 75) {	
				if (nivel > nivelRival)
					deci = deci + ((goles - golesMachine)-2);
				if (nivel <= nivelRival)
					deci = deci + (goles - golesMachine);
				deci = deci + deffAtt-1;
			}
		}
		//Energia
		if (energy < 200)
			deci--;
		if (energy <500 && nivelRival < 80)
			deci--;
		
		if (energy > 600)
			deci++;
		if (energy > 800)
			deci++;	
		// The noise adds -3 to 3.
		deci = deci + UnityEngine.Random.Range (-3, 4);
		//Aplicamos el cambio temporal
		if (minuto > 27 && minuto < 50)
			deffAttMachine= deffAttMachine+(int)Mathf.Round(deci/2)+ UnityEngine.Random.Range(-1,2);
		if (minuto > 62 && minuto < 74)	
			deffAttMachine= deffAttMachine+(int)Mathf.Round(deci)+ UnityEngine.Random.Range(-1,2);

		if (minuto > 73) {
			if (nivel <= nivelRival)
				deffAttMachine= deffAttMachine+(int)Mathf.Round(deci)+ UnityEngine.Random.Range(-1,3);
			else
				deffAttMachine= deffAttMachine+(int)Mathf.Round(deci)+ UnityEngine.Random.Range(-2,2);	
			}	
		//tope superior e inferior
		if (DeffAttMachine > 2)
			DeffAttMachine = 2;
		if (DeffAttMachine < -2)
			DeffAttMachine = -2;
		//Informacion cambios Maquina
		if (UnityEngine.Random.Range (0, 25 - Mathf.Abs(deci * 2)) == 0 && estadoPartido != 2 && estadoPartido != 4) {
			// Below -5 the rival goes to full defence.
			if (deci < -5){
                if (language == 0) {
                    resultado += "TOTAL DEFENSE FOR " + nombreRival + "\n";
				} else if (UnityEngine.Random.Range (0, 40) == 0) {
					resultado += " " + nombreRival + " PONE EL AUTOBUS" + "\n";
				} else {
					resultado += "DEFENSA TOTAL DEL " + nombreRival + "\n";
				}
			}
				
			// From -5 to -1 the rival is reported stepping back.
			if (deci >= -5 && deci < 0){
                if (language == 0) {
                    resultado += nombreRival + " TAKES ONE STEP BACK " + "\n ";
				} else if (UnityEngine.Random.Range (0, 10) == 0) {
					resultado += nombreRival + " ESTA RECULANDO "  + "\n ";
				} else {
					resultado += nombreRival + " HA DADO UN PASO ATRAS " + "\n ";
				}
			}
			// Above 5 the rival goes to full attack, with rarer Spanish variants after minute 83.
			if (deci > 5){
                if (language == 0) {
                    resultado += "TOTAL ATTACK FOR " + nombreRival + "\n";
				} else if (UnityEngine.Random.Range (0, 15) == 0) {
					if(minuto>83){
						if(UnityEngine.Random.Range (0, 4) == 0)
							resultado += "EL PORTERO DEL " + nombreRival + " SUBEN A REMATAR" + "\n";
						else
							resultado += "LOS CENTRALES DEL " + nombreRival + " SUBEN A ATACAR" + "\n";
					}else
						resultado += "TODO EL " + nombreRival + " AL ATAQUE" + "\n";
				} else {
					resultado += "ATAQUE TOTAL DEL " + nombreRival + "\n";
				}
			}
			// From 1 to 5 the rival is reported trying to score.
			if (deci <= 5 && deci > 0){
				 
                if (language == 0) {
                    resultado += nombreRival + " TRIES TO SCORE " + "\n";
				} else if (UnityEngine.Random.Range (0, 15) == 0) {
					if(minuto>83){
						if(UnityEngine.Random.Range (0, 4) == 0)
							resultado += "EL CENTRAL DEL " + nombreRival + " SE COLOCA DE DELANTERO" + "\n";
						else
							resultado += "EL " + nombreRival + " VA A ACABAR ATACANDO" + "\n";
					}else
						resultado += "JUEGO OFENSIVO DEL " + nombreRival + "\n";
				} else {
					resultado += "EL " + nombreRival + " INTENTA MARCAR  \n";
				}
            }
		}
		return resultado;
	}



	//getters and setters

   public bool Local{
        get{return local;}
        set{local=value;}
    }
    public bool Decisivo{
        get{return decisivo;}
        set{decisivo=value;}
    }
    public bool Amarilla{
        get{return amarilla;}
        set{amarilla=value;}
    }
    public bool Roja{
        get{return roja;}
        set{roja=value;}
    }
    public bool Prorroga{
        get{return prorroga;}
        set{prorroga=value;}
    }
    public int Minuto{
        get{return minuto;}
        set{minuto=value;}
    }
	public int Goles{
		get{return goles;}
		set{goles=value;}
	}
	public int GolesMachine{
		get{return golesMachine;}
		set{golesMachine=value;}
	}
	/// <summary>
	/// Holds the rival's energy as of the end of the last avanza.
	/// </summary>
	public int EnergyMachine{
		get{return energyMachine;}
		set{energyMachine=value;}
	}
	/// <summary>
	/// Phase codes are described on the estadoPartido field; 5 means the match is over.
	/// </summary>
	public int EstadoPartido{
		get{return estadoPartido;}
		set{estadoPartido=value;}
	}
	public int Cambios{
		get{return cambios;}
		set{cambios=value;}
	}
	public int CambiosMachine{
		get{return cambiosMachine;}
		set{cambiosMachine=value;}
	}
	public int ExpulsadosMachine{
		get{return expulsadosMachine;}
		set{expulsadosMachine=value;}
	}
	public int LesionadosMachine{
		get{return lesionadosMachine;}
		set{lesionadosMachine=value;}
	}
	/// <summary>
	/// The injury band in avanza reads myClub.Lesionados, not this counter.
	/// </summary>
	public int Lesionados{
		get{return lesionados;}
		set{lesionados=value;}
	}
	/// <summary>
	/// Per-step cost that avanza stores for the caller to apply.
	/// </summary>
	public int GastoEnergia{
		get{return gastoEnergia;}
		set{gastoEnergia=value;}
	}
	public int GastoEnergiaRival{
		get{return gastoEnergiaRival;}
		set{gastoEnergiaRival=value;}
	}
	/// <summary>
	/// Rival lean from piensaTacticaMaquina, always within -2..2 after each call.
	/// </summary>
	public int DeffAttMachine{
		get{return deffAttMachine;}
		set{deffAttMachine=value;}
	}
	public int Expulsados{
		get{return expulsados;}
		set{expulsados=value;}
	}
	/// <summary>
	/// Reflects the last draw's lower bound after clamping, at most -1100.
	/// </summary>
	public int LimiteInf{
		get{return limiteInf;}
		set{limiteInf=value;}
	}
	public int LimiteSup{
		get{return limiteSup;}
		set{limiteSup=value;}
	}
	public bool HuboRoja{
		get{return huboRoja;}
		set{huboRoja=value;}
	}
	public bool HuboLesion{
		get{return huboLesion;}
		set{huboLesion=value;}
	}
}
