/*
 * Handles the main button press as a small state machine keyed on estadoBase, with each state
 * advancing the career by one step and opening the next window through nuevaVentana. State -1
 * starts a new game, building the club name and the league and cup rosters. State 0 either ends a
 * sacked career, rolls over to a new season or offers a random decision before the next match.
 * State 2 applies the pre-match line-up and state 3 advances the match. When a match ends, state 3
 * settles money, fans, league table, cup and European ties and the sacking score, then advances
 * the shared week counters that the season rollover reads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class GameControl : MonoBehaviour
{

    /// <summary>
    /// Every branch reads and writes the shared week counters (semanaActual, semanaLiga,
    /// semanaCopa, semanaEuro), clubLevel, finalTemporada, myClub, myLiga and partido, so a branch
    /// may depend on values left by an earlier click.
    /// </summary>
    public void clickGo(){

// Values of estadoBase other than -1, 0, 1, 2 and 3 fall to the default case and do nothing.
switch (estadoBase){
// Entrando nueva partida
   case -1:
sourceSound.PlayOneShot(clickStart,1.0f);
       // The club name is the first character of each of the three club text boxes, so boxes
       // reading "Real", "Atletico" and "Club" give "RAC"; each box must hold at least one
       // character because text[0] is read.
       string teamNameFirstPress = string.Empty;
       Text myTextBox1 = GameObject.Find("TextClub1").GetComponent<Text>();
       Text myTextBox2;
       Text myTextBox3;
    teamNameFirstPress = teamNameFirstPress + myTextBox1.text[0];
       myTextBox2 = GameObject.Find("TextClub2").GetComponent<Text>();
    teamNameFirstPress = teamNameFirstPress + myTextBox2.text[0];
       myTextBox3 = GameObject.Find("TextClub3").GetComponent<Text>();
    teamNameFirstPress = teamNameFirstPress + myTextBox3.text[0];      
    PlayerPrefs.SetString("nombreClub",teamNameFirstPress);

todosPanelesFuera();
todosBotonesFuera();

// Team index 0 is the fallback; a saved index outside 0 to 19 is also forced to 0 before the
// roster is rebuilt.
Equipos newLiga = new Equipos(0);
// A value of -1 means no team was chosen, and it is still passed to creaLiga and creaCopa in that
// form.
indexTeam = PlayerPrefs.GetInt("indexTeam", -1);
    // The defaults are the kit the designer shows before any change.
    int myColor1 = PlayerPrefs.GetInt("Color1", 2);
       int myColor2 = PlayerPrefs.GetInt("Color2", 3);
       int myColor3 = PlayerPrefs.GetInt("Color3", 1);
       int myStyle = PlayerPrefs.GetInt("EstiloCamiseta", 1);
myClub =  new MyClub(myColor1,myColor2,myColor3,myStyle,teamNameFirstPress,tipoEstadioNewTeam,true,false);
      if (indexTeam!=-1){
  if (indexTeam<0 || indexTeam>19){indexTeam=0;}
newLiga = new Equipos(indexTeam);
}


Debug.Log ("LLamamos a construtor de MyTeam con name: "+myClub.teamName);
// The league and cup rosters both come from the same Equipos object, so they share the chosen team
// index.
equipos = newLiga.creaLiga(indexTeam);

equiposCopa = newLiga.creaCopa(indexTeam);

// The first season is sized by NumPartidosNivel0, whatever clubLevel the new league was built
// with.
myLiga = new LigaEsp(clubLevel,equipos);
myLiga.ponerEquiposEnPrimera(equipos);
semanas=myLiga.NumPartidosNivel0;
vieneDePartido = true;


cam.backgroundColor = new Color32(155,156,157,255);


// The partidaEmpezada flag set next marks a saved game in progress; the sacking path in state 0
// clears it again.
nuevaVentana(0);
PlayerPrefs.SetInt("partidaEmpezada", 1);


break;

// vuelta a empezar la temporada del año con el mismo equipo
case 0:
sourceSound.PlayOneShot(clickStart,1.0f);
// A sacking score of 99 or more ends the career. The saved club is reset to defaults and the main
// menu is loaded, and the rest of this case is skipped so nothing writes the old club back.
if (semanasEnAvisoDespido>=99){
sourceSound.PlayOneShot(avisoDes,1.0f);
 PlayerPrefs.SetInt("partidaEmpezada", 0);
PlayerPrefs.SetInt("LevelBasicoClub", 0);
PlayerPrefs.SetInt("Color1",2);
PlayerPrefs.SetInt("Color2",3);
PlayerPrefs.SetInt("Color3",1);
PlayerPrefs.SetInt("EstiloCamiseta",1);
PlayerPrefs.SetString("NombreTeam","NEW");
PlayerPrefs.SetInt("EstadioTipo",0);
PlayerPrefs.SetInt("indexTeam",-1);

SceneManager.LoadScene("MainMenu");
break;

}
// Panels and buttons are hidden before any branch below opens its own window.
todosPanelesFuera();
todosBotonesFuera();




// finalTemporada is raised by state 3 once semanaActual reaches semanas, so this branch runs on
// the first click after the last match of a season.
if (finalTemporada)
{
        myClub.Season = myClub.Season + 1;

        finalTemporada = false;
        clubLevel = 0;
        // The later checks overwrite clubLevel, so a top-four league finish (level 2) outranks a
        // cup win (level 1) even when both happen. A lost final leaves EnCopa false.
        if (semanaCopa == 9 && myClub.EnCopa) { clubLevel = 1; myClub.EnEuro = true;sourceSound.PlayOneShot(sonidoVictoriaGrande,0.5f);}
        // Positions are zero-based, so values 0 to 3 are the top four places and 4 to 6 are the
        // next three.
        if (myLiga.PosicionUsuario < 4) { clubLevel = 2; myClub.EnEuro = true;sourceSound.PlayOneShot(sonidoVictoriaGrande,1.0f);}
        if (myLiga.PosicionUsuario >= 4 && myLiga.PosicionUsuario <= 6 ) { clubLevel = 1; myClub.EnEuro = true;sourceSound.PlayOneShot(sonidoGolFavorLargo,1.0f);}
        // Every new season starts with the club back in the cup, whatever happened in the last
        // one.
        myClub.EnCopa = true;

        semanaActual = 0;
        semanaCopa = 0;
        semanaLiga = 0;
        semanaEuro = 0;
        // European opponents are only generated when the club qualified; otherwise equiposEuro
        // keeps its previous contents.
        if (clubLevel > 0) {
          EquiposEuropa newEuropa = new EquiposEuropa(0);
          equiposEuro = newEuropa.creaEuropa(clubLevel);
          sourceSound.PlayOneShot(sonidoDinero,1.0f);
        }
        Equipos newLigaTemporada = new Equipos(0);
        // The new league order is built from the old table in myLiga.Clasificacion, so this call
        // has to run before myLiga is replaced two lines below.
        equipos = newLigaTemporada.creaLigaSegundoAno(indexTeam, myLiga.Clasificacion);
        equiposCopa = newLigaTemporada.creaCopa(indexTeam);

        myLiga = new LigaEsp(clubLevel, equipos);

         if (clubLevel == 0) {
           semanas=myLiga.NumPartidosNivel0;
        }
        // Clubs at level 1 or 2 play a longer calendar, NumPartidosNivel1_2, which leaves room for
        // European weeks.
        if (clubLevel >= 1) {
          semanas=myLiga.NumPartidosNivel1_2;
         }

        myClub.pasaUnaTemporada();
        nuevaVentana(0);
      }else{
        // PosicionPrevia is saved here, before the next match, so the league code in state 3 can
        // compare positions across one week.
        myClub.VariacionLevelLiga = 0;
myLiga.PosicionPrevia = myLiga.PosicionUsuario;

// Ofreciendo oportunidades
int almacenNoticias =0;
// There are eight checks and each one can add at most one code, so eight slots always suffice.
int[] almacenNotice = new int[8];
int factorOportunidad=0;

// meter a un jugador
if (myClub.NumPlayers<20){factorOportunidad++;}
// With fewer than 20 players factorOportunidad is 1, so Random.Range(0,1) always returns 0 and the
// signing offer is certain if the other conditions hold; otherwise it is a 1-in-2 chance. The same
// factor turns the later 1-in-3 rolls into 1-in-4.
if(myClub.LevelEURO>22 && myClub.NumPlayers<28 && myClub.Level<97 && Random.Range(0,2-factorOportunidad)==0){almacenNotice[almacenNoticias]=0;almacenNoticias++;}


// - despedir a un jugador
if (myClub.NumPlayers>18 && Random.Range(0,2)==0){almacenNotice[almacenNoticias]=1;almacenNoticias++;}


   // potenciar plantilla:  tema medico 
   if (myClub.StaffMedico<99 && myClub.LevelEURO>22 &&Random.Range(0,3+factorOportunidad)==0){almacenNotice[almacenNoticias]=2;almacenNoticias++;}
   // potenciar plantilla: tema ojear 
   if (myClub.StaffOjeador<99 && myClub.LevelEURO>22 &&Random.Range(0,3+factorOportunidad)==0){almacenNotice[almacenNoticias]=3;almacenNoticias++;}
   // potenciar plantilla: tema manager
   if (myClub.StaffManager<99 && myClub.LevelEURO>22 &&Random.Range(0,3+factorOportunidad)==0){almacenNotice[almacenNoticias]=4;almacenNoticias++;}


       // The stadium offer keeps a flat 1-in-3 chance because it ignores factorOportunidad.
       if (myClub.TamEstadio<75 && myClub.LevelEURO>50 && Random.Range(0,3)==0){almacenNotice[almacenNoticias]=5;almacenNoticias++;} //mejorar estadio


// mejorar ticket
 if (myClub.PrecioTicket<2 && Random.Range(0,3+factorOportunidad)==0){almacenNotice[almacenNoticias]=6;almacenNoticias++;}
 // A ticket price of 1 passes both the raise and the cut checks, so codes 6 and 7 can both be
 // offered that week.
 if (myClub.PrecioTicket>0 && Random.Range(0,3+factorOportunidad)==0){almacenNotice[almacenNoticias]=7;almacenNoticias++;}



if (almacenNoticias>0){
// One of the collected codes is picked with equal chance, and code n opens window n+4, so code 0
// opens window 4 and code 7 opens window 11.
int whichNotice= almacenNotice[Random.Range(0,almacenNoticias)];
   switch (whichNotice){
    case(0):nuevaVentana(4);break;
    case(1):nuevaVentana(5);break;
    case(2):nuevaVentana(6);break;
    case(3):nuevaVentana(7);break;
    case(4):nuevaVentana(8);break;
    case(5):nuevaVentana(9);break;
    case(6):nuevaVentana(10);break;
    case(7):nuevaVentana(11);break;
  }


}else{
cambiosPreMatch = 0;
nuevaVentana(2);
}
vieneDePartido = false;
}
break;




// Aplaza decision  
case 1:
// A deferred decision leaves every state unchanged.
break;




// sigues con los cambios realizados
case 2:
sourceSound.PlayOneShot(clickBasico,0.2f);
todosPanelesFuera();
todosBotonesFuera();
// The bench changes counted in cambiosPreMatch are applied before the match window opens.
myClub.ponlosJugando(cambiosPreMatch);
nuevaVentana(3);
break;



// empieza partido 
case 3:
sourceSound.PlayOneShot(clickBasico,0.4f);
todosPanelesFuera();
todosBotonesFuera();

        // Scores are taken before the step so that goals scored during this step can be detected
        // and given a sound.
        int golesAntes = partido.Goles;
        int golesRivalAntes = partido.GolesMachine;
        string enDirecto=string.Empty;
        // The flag passed to avanza is true only when the club is in Europe and this week's
        // fixture type, ignoring sign, is 2, 3, 5, 6, 8 or 9.
        if (myClub.EnEuro) {
          if (Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 2 ||
            Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 3 ||
            Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 5 ||
            Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 6 ||
            Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 8 ||
            Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 9) {
            enDirecto = partido.avanza (myClub, equipoRival,equipoRivalEuro, true);
          }else{
            enDirecto = partido.avanza (myClub, equipoRival,equipoRivalEuro, false);
          }
        }else{
  enDirecto = partido.avanza (myClub, equipoRival,equipoRivalEuro, false);
}

// Each flavour line is tried only while enDirecto is still empty, so at most one line is added per
// step, and only when avanza returned no text of its own.
if (language==1){
        if (enDirecto == string.Empty && partido.Minuto<11 && Random.Range(0,30)==0 && cambiosPreMatch==0) {enDirecto="SALE CON SU ONCE DE GALA\n";}
        if (enDirecto == string.Empty && partido.Minuto<11 && Random.Range(0,30)==0 && cambiosPreMatch>4) {enDirecto="HA SENTADO A JUGADORES CLAVES\n";}
        if (enDirecto == string.Empty && Random.Range(0,300)==0 && partido.Goles>partido.GolesMachine) {enDirecto="LA VIDA PUEDE SER MARAVILLOSA\n";}
        if (enDirecto == string.Empty && Random.Range(0,200)==0 && myClub.Strategy==2 && partido.Goles>partido.GolesMachine) {enDirecto="TIKI TAKA SALINAS TIKI TAKA!\n";}
        if (enDirecto == string.Empty && Random.Range(0,150)==0 && partido.Goles>partido.GolesMachine+2) {enDirecto="TA TA TA TA TA!!!\n";}
        if (enDirecto == string.Empty && Random.Range(0,300)==0 && partido.Goles>partido.GolesMachine) {enDirecto="FUTBOL CON FATATAS!\n";}
        if (enDirecto == string.Empty && Random.Range(0,300)==0 && partido.Goles>partido.GolesMachine) {enDirecto="JUGON! JUGON! EXTRAORDINARIO..\n";}
        if (enDirecto == string.Empty && Random.Range(0,300)==0 && partido.Goles>partido.GolesMachine) {enDirecto="TOCALA OTRA VEZ SAM\n";}

        if (enDirecto == string.Empty && Random.Range(0,300)==0 && partido.Goles+partido.GolesMachine>3) {enDirecto="ESTO ES... FUTBOLLLLL PASION DE MULTITUDES\n";}
      }
if (language == 0) {

  if (enDirecto == string.Empty && Random.Range(0,150)==0 && partido.Goles+partido.GolesMachine==0 && partido.Minuto>60 ) {enDirecto="SOMETIMES IN FOOTBALL YOU HAVE TO SCORE GOALS. THIERRY HENRY\n";}
  if (enDirecto == string.Empty && Random.Range(0,200)==0 && partido.Goles<partido.GolesMachine  && partido.Minuto>90) {enDirecto="WE LOST BECAUSE WE DIDN'T WIN. RONALDO NAZARIO\n";}
  if (enDirecto == string.Empty && Random.Range(0,300)==0 && partido.Goles>partido.GolesMachine ) {enDirecto="FOOTBALL IS THE BALLET OF THE MASSES. DMITRI SHOSTAKOVICH\n";}
}
          // The short cue plays when the margin after the goal is more than one, for example 3-1,
          // and the long cue plays for close scores such as 2-1 or 1-1.
          if (golesAntes != partido.Goles) {
            if (Mathf.Abs(partido.Goles-partido.GolesMachine) >1) {
              sourceSound.PlayOneShot(sonidoGolFavorCorto,1.0f);
            }else{
              sourceSound.PlayOneShot(sonidoGolFavorLargo,1.0f);
            }
          }

          if (golesRivalAntes != partido.GolesMachine) {
            if (Mathf.Abs(partido.Goles-partido.GolesMachine) >1) {
              sourceSound.PlayOneShot(sonidoGolContraCorto,1.0f);
            }else{
              sourceSound.PlayOneShot(sonidoGolContraLargo,1.0f);
            }
          }

// Player energy spent in this step is charged every time, not only when the match ends.
myClub.gastaEnergiaJugando(partido.GastoEnergia);

// The red-card and injury flags are cleared after use so each event is charged to the squad only
// once.
if (partido.HuboRoja){
  myClub.ponLesionadosExpulsados(0,1);
  partido.HuboRoja = false;
  sourceSound.PlayOneShot(sonidoRoja,1.0f);
}

 if (partido.HuboLesion){
  myClub.ponLesionadosExpulsados(1,0);
 
  partido.HuboLesion = false;
   sourceSound.PlayOneShot(sonidoAmbulancia,1.0f);
 }
  // Index 1 of the returned array is used as the team energy.
  int[] levelBest3 = myClub.dameLevel11BestJugando(cambiosPreMatch);
  myClub.Energy = levelBest3[1];
// Looks at this week's fixture type to decide which rival, domestic or European, keeps this
// match's energy, tactics and strategy.
if (myClub.EnEuro && (
            Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 2 ||
            Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 3 ||
            Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 5 ||
            Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 6 ||
             Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 8 ||
            Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 9)) {

  //deguello de energia
  equipoRivalEuro.Energy = equipoRivalEuro.Energy - Mathf.Abs(partido.GastoEnergiaRival * (100 - (equipoRivalEuro.LevelAtt + equipoRivalEuro.LevelDef) / 2) / 18);
  

  //deffaut att inicial rival
  equipoRivalEuro.DeffAtt = partido.DeffAttMachine;

  // StrategyDefeat takes the winning strategy while the rival leads and the losing one while it
  // trails; a level score leaves it unchanged.
  if (partido.GolesMachine > partido.Goles) {
    equipoRivalEuro.StrategyDefeat = equipoRivalEuro.StrategyWinning;
  }
  if (partido.GolesMachine < partido.Goles) {
    equipoRivalEuro.StrategyDefeat = equipoRivalEuro.StrategyLossing;
  }
}else{

  // The drain grows as the rival's average level falls: at LevelAtt 70 and LevelDef 80 the factor
  // is 100-75 = 25, against 50 for a 50/50 side.
  equipoRival.Energy = equipoRival.Energy - Mathf.Abs(partido.GastoEnergiaRival * (100 - (equipoRival.LevelAtt + equipoRival.LevelDef) / 2) / 18);
  equipoRival.DeffAtt = partido.DeffAttMachine;
  if (partido.GolesMachine > partido.Goles) {
    equipoRival.StrategyDefeat = equipoRival.StrategyWinning;
  }
  if (partido.GolesMachine < partido.Goles) {
    equipoRival.StrategyDefeat = equipoRival.StrategyLossing;
  }
}


// LO QUE SALE DESDE si el partido finaliza...
if (partido.EstadoPartido==2){
  // Everything from here to the week advance runs once, on the step where EstadoPartido reaches 2.
  jugandoPartido=2;

  // esLiga is true only for fixture type 10 and is passed to the weekly recovery so that league
  // weeks can be treated differently.
  bool esLiga=false;
  if (Mathf.Abs(myLiga.dameTipoPartido(semanaActual,myClub.EnCopa,myClub.EnEuro))==10) {
    esLiga = true;
    Debug.Log ("Jugando Liga, semana liga: "+ semanaLiga+ " en semana actual "+ semanaActual);}
  if (Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) == 1) {
    Debug.Log ("Jugando Copa, semana copa: "+ semanaCopa+ " en semana actual "+  semanaActual);
  }


  if (equipoRival.Indice<0 || equipoRival.Indice>=20) {
    Debug.Log ("IndiceRival: "+equipoRival.Indice);
  }

  // Weekly recovery runs before finalPartidoNadieJugando takes everyone off the pitch.
  myClub.recuperaEnergySemanalLesionadosExpulsados(esLiga);

  myClub.finalPartidoNadieJugando();


  // posible despido
  sumatorioPosicionDespido=0;

  //hacer pagos Ciudad dentro del flujo de Caja, depende de level de Estadio
  if (partido.Local) {
    // Larger stadiums use a larger divisor, which dampens the size bonus; for example fans 45,
    // ticket 1 and stadium 10 give 1 + (45/15)*(1+1) + 10/10 = 8.
    int divisor=10;
    if (myClub.TamEstadio>15){divisor=15;}
    if (myClub.TamEstadio>45){divisor=20;}
    if (myClub.TamEstadio>55){divisor=25;}
    if (myClub.LevelAficion<33) {myClub.VariacionLevelEURO =myClub.VariacionLevelEURO +1 + Mathf.Abs(myClub.LevelAficion/12)*(myClub.PrecioTicket+2)+ Mathf.Abs(myClub.TamEstadio/divisor); }
    if (myClub.LevelAficion>=33 && myClub.LevelAficion<66) {myClub.VariacionLevelEURO =myClub.VariacionLevelEURO +1 + Mathf.Abs(myClub.LevelAficion/15)*(myClub.PrecioTicket+1)+ Mathf.Abs(myClub.TamEstadio/divisor); }
    if (myClub.LevelAficion>=66) {myClub.VariacionLevelEURO =myClub.VariacionLevelEURO +1 + Mathf.Abs(myClub.LevelAficion/31)*(myClub.PrecioTicket+1)+ Mathf.Abs(myClub.TamEstadio/divisor); }
    // A type 1 stadium adds one more to each home gate.
    if (myClub.EstadioTipo==1) {myClub.VariacionLevelEURO = myClub.VariacionLevelEURO + 1;}


    // Random.Range(3,5) gives 3 or 4, and this bonus for a visit from a much stronger side stops
    // once the gain reaches 70.
    if (equipoRival.LevelAtt>myClub.Level+15 && myClub.VariacionLevelEURO <70 ) {
      myClub.VariacionLevelEURO = myClub.VariacionLevelEURO + Random.Range (3,5);
      if (myClub.EstadioTipo==1) {myClub.VariacionLevelEURO = myClub.VariacionLevelEURO + 1;}
    }
    }
// This charge applies after every match, home or away; Level 50 with 20 players costs 1 + 1000/500
// = 3, and levels above 80 pay a second charge.
myClub.VariacionLevelEURO =myClub.VariacionLevelEURO -1 -Mathf.Abs(myClub.Level*myClub.NumPlayers/500);
   if (myClub.Level>80) {myClub.VariacionLevelEURO =myClub.VariacionLevelEURO -1-Mathf.Abs(myClub.Level*myClub.NumPlayers/450);}
    // Money projected below 15 lowers the score by one and below 5 by two in total.
    if (myClub.LevelEURO+myClub.VariacionLevelEURO<15) {sumatorioPosicionDespido=sumatorioPosicionDespido-1;}
    if (myClub.LevelEURO+myClub.VariacionLevelEURO<5) {sumatorioPosicionDespido=sumatorioPosicionDespido-1;}
if (Mathf.Abs(myLiga.dameTipoPartido(semanaActual,myClub.EnCopa,myClub.EnEuro))==10) { // LIGA
    // actualizaClasificaciones receives the result sign (1, -1 or 0), the goal difference, the
    // rival index and the current league week.
    if (partido.Goles>partido.GolesMachine) {
      myLiga.actualizaClasificaciones(1,partido.Goles-partido.GolesMachine,equipoRival.Indice,semanaLiga);
      // Below 25 fans both this line and the next apply, so a 2-0 win adds 4 twice, for 8; from 25
      // to 49 it adds 4, and from 50 upwards it adds only the margin of 2.
      if (myClub.LevelAficion<25) {myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + 2+ (partido.Goles - partido.GolesMachine);}
      if (myClub.LevelAficion<50) {myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + 2 +  (partido.Goles - partido.GolesMachine);}
        else {myClub.VariacionLevelAficion = myClub.VariacionLevelAficion +  (partido.Goles - partido.GolesMachine);}
      if (semanaLiga>5 && myLiga.PosicionUsuario<myLiga.PosicionPrevia && myClub.LevelAficion<60) {myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + (myLiga.PosicionPrevia - myLiga.PosicionUsuario);}
      // victoria en contra de un equipo muy por encima
       if (myClub.Level<Mathf.Abs((equipoRival.LevelAtt+equipoRival.LevelDef)/2)) {
        // An upset away win counts more: a rival averaging 85 against club level 50 adds 35/7 = 5
        // at home and 35/5 = 7 away.
        if (partido.Local) {myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + (Mathf.Abs((equipoRival.LevelAtt+equipoRival.LevelDef)/2)-myClub.Level)/7;}else {myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + (Mathf.Abs((equipoRival.LevelAtt+equipoRival.LevelDef)/2)-myClub.Level)/5;}
      }
    }
    if (partido.Goles<partido.GolesMachine) {
      // A loss costs 2 plus the margin, so 0-3 removes 5.
      myLiga.actualizaClasificaciones(-1,partido.Goles-partido.GolesMachine,equipoRival.Indice,semanaLiga);
      myClub.VariacionLevelAficion = myClub.VariacionLevelAficion - 2 -  (partido.GolesMachine - partido.Goles);
    }
    if (partido.Goles == partido.GolesMachine) {
      myLiga.actualizaClasificaciones(0,partido.Goles-partido.GolesMachine,equipoRival.Indice,semanaLiga);
     if (Mathf.Abs((equipoRival.LevelAtt+equipoRival.LevelDef)/2)>myClub.Level) {myClub.VariacionLevelAficion = myClub.VariacionLevelAficion +1;}
   }
   // LevelLiga maps position to a 0 to 100 scale: first (0) gives 100 and last (19) gives 5.
   myClub.LevelLiga = (20-myLiga.PosicionUsuario)*5;
   if (semanaLiga>5 && myLiga.PosicionPrevia - myLiga.PosicionUsuario>0 ) {myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + (myLiga.PosicionPrevia - myLiga.PosicionUsuario);}
   // Above 60 fans, a fall in the table is subtracted, since the difference is negative.
   if (myClub.LevelAficion>60 && myLiga.PosicionPrevia - myLiga.PosicionUsuario<0 ) {myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + (myLiga.PosicionPrevia - myLiga.PosicionUsuario);}

   // The league week advances only after actualizaClasificaciones has used it.
   semanaLiga = semanaLiga + 1;
 }

// COPA -- + LIGUILLA EURO1 (ida)
   if (Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro))==1
    || (Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro))==4 && myClub.EnCopa)) { // COPA
   

    // The cup week is counted before the leg test, so odd values are first legs and even values
    // are return legs.
    semanaCopa = semanaCopa + 1;
    if (Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro))==1 && semanaCopa%2==1 ) { // COPA SEMANA IDA
      // The first-leg score is stored in myLiga so the return leg can build the aggregate.
      myLiga.ResultadoIdaCopa=partido.Goles;
      myLiga.ResultadoIdaCopaRival=partido.GolesMachine;
     if (partido.Goles>partido.GolesMachine) {
       myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + 2 +  (partido.Goles - partido.GolesMachine);
     }
     if (partido.Goles<partido.GolesMachine) { 
       myClub.VariacionLevelAficion = myClub.VariacionLevelAficion - 2 -  (partido.GolesMachine - partido.Goles);
     }
     if (partido.Goles == partido.GolesMachine) {
      if (Mathf.Abs((equipoRival.LevelAtt+equipoRival.LevelDef)/2)>myClub.Level) {myClub.VariacionLevelAficion = myClub.VariacionLevelAficion +1;}
    }
  }
  if (Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro))==1 && semanaCopa%2==0 ) { // COPA SEMANA VUELTA
    // From here partido holds the aggregate score, and later checks and the shown result see those
    // totals.
    partido.Goles = partido.Goles + myLiga.ResultadoIdaCopa  ;
    partido.GolesMachine = partido.GolesMachine + myLiga.ResultadoIdaCopaRival;
    // On a level aggregate with a home return leg, the club goes out if its first-leg goals are
    // fewer than the rival's aggregate: 0-1 then 1-0 gives 0 < 1, out; 1-1 then 0-0 gives 1 not
    // below 1, through. A level aggregate away leaves EnCopa unchanged.
    if (partido.Goles == partido.GolesMachine) {
      if (partido.Local) {
        if (myLiga.ResultadoIdaCopa<partido.GolesMachine) {myClub.EnCopa = false;}
        else {
          if (Mathf.Abs((equipoRival.LevelAtt+equipoRival.LevelDef)/2)>myClub.Level) {
            myClub.VariacionLevelAficion = myClub.VariacionLevelAficion +2;
            myClub.VariacionLevelEURO = myClub.VariacionLevelEURO + 2;
          }
        }    
      }
    }else{
      if (partido.Goles>partido.GolesMachine) {myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + 2 +  (partido.Goles - partido.GolesMachine);}
        else {
          myClub.EnCopa = false;
          // A lost tie hurts more at higher levels: at clubLevel 2 fans drop by 8.
          myClub.VariacionLevelAficion = myClub.VariacionLevelAficion - 4 - clubLevel*2;
        }
    }
  }

 // ganar copa ************** STANDARD ************
      if (Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro))==4) {
        // Later dameTipoPartido calls pass the current EnCopa and EnEuro, so a flag cleared above
        // can change the fixture type seen by later checks.
        if (partido.Goles>partido.GolesMachine) {
          myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + 8 +  (partido.Goles - partido.GolesMachine);
          myClub.VariacionLevelEURO = myClub.VariacionLevelEURO +10;
        }
        if (partido.Goles<partido.GolesMachine) {
          myClub.EnCopa = false;
          myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + 1-clubLevel*2;
        }
      }

    // At level 0 each cup week is worth 11, so reaching week 9 gives 99.
    if (clubLevel == 0) { myClub.LevelCopa = semanaCopa * 11;}
    // At level 1 or above LevelCopa is updated only while the club is still in the cup.
    if (clubLevel >= 1) {
      if (myClub.EnCopa && semanaEuro < 6) {myClub.LevelCopa = (semanaCopa + semanaEuro) * 7;}
      // The int cast truncates: 11 weeks * 4.5 = 49.5 gives 49.
      if (myClub.EnCopa && semanaEuro >= 6) { myClub.LevelCopa = (int)Mathf.Abs((semanaCopa + semanaEuro) * 4.5f); }
    }
}

// A PARTIR DE AQUI EL RESTO DE EUROPA
    if (Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) == 2 ||
      Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) == 3 ||
      Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) == 5 ||
      Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) == 6 ||
      Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) == 8 ||
      Mathf.Abs (myLiga.dameTipoPartido (semanaActual, myClub.EnCopa, myClub.EnEuro)) == 9 && myClub.EnEuro) { // EUROPA
    
    // The European week is counted before the group and knockout tests below.
    semanaEuro = semanaEuro + 1;
    // Group weeks 1 to 6 award 1 point for a draw and 3 for a win.
    if (semanaEuro<=6) {//LIGUILLA
      if (partido.Goles == partido.GolesMachine) {
        myLiga.PuntosLiguillaEuropa=myLiga.PuntosLiguillaEuropa+1;
          if (Mathf.Abs((equipoRivalEuro.LevelAtt+equipoRivalEuro.LevelDef)/2)>myClub.Level) 
          {myClub.VariacionLevelAficion = myClub.VariacionLevelAficion +1;}
      }
      if (partido.Goles>partido.GolesMachine) {
        myLiga.PuntosLiguillaEuropa=myLiga.PuntosLiguillaEuropa+3;
        myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + 2 +  (partido.Goles - partido.GolesMachine);
        myClub.VariacionLevelEURO = myClub.VariacionLevelEURO +1;
      }
      if (partido.Goles<partido.GolesMachine) { 
       myClub.VariacionLevelAficion = myClub.VariacionLevelAficion - 2 +  (partido.GolesMachine - partido.Goles);
     }
   }
   if (semanaEuro==6) { //CLASIFICA PARA CUARTOS?
    // Seven points or fewer after six games means elimination, so two wins, two draws and two
    // losses (8 points) go through; semanaEuro is stepped back to 5 on the way out.
    if (myLiga.PuntosLiguillaEuropa<=7) { 
     myClub.EnEuro=false;
     semanaEuro--;
     sumatorioPosicionDespido=sumatorioPosicionDespido+1;
   }else{
     myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + 3;
     myClub.VariacionLevelEURO = myClub.VariacionLevelEURO + 2;
   }
 }
 // Knockout legs alternate like the cup: odd European weeks are first legs and even weeks are
 // return legs.
 if (semanaEuro>=6 && myClub.EnEuro) {
    if (Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 2 ||
      Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 3) {

        // First-leg goals are kept in ResultadoIdaEuro for the return leg.
        if (semanaEuro%2 == 1) { //CUARTO SEMIS ** EURO WEEK IDA
         sumatorioPosicionDespido=sumatorioPosicionDespido+1;
         myLiga.ResultadoIdaEuro=partido.Goles;
         myLiga.ResultadoIdaEuroRival=partido.GolesMachine;
         if (partido.Goles == partido.GolesMachine) {
          if (Mathf.Abs((equipoRivalEuro.LevelAtt+equipoRivalEuro.LevelDef)/2)>myClub.Level) 
          {myClub.VariacionLevelAficion = myClub.VariacionLevelAficion +1;}
        }
        if (partido.Goles>partido.GolesMachine) {
          myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + 2+  (partido.Goles - partido.GolesMachine);}
          if (partido.Goles<partido.GolesMachine) {
            myClub.VariacionLevelAficion = myClub.VariacionLevelAficion -2 + (partido.GolesMachine - partido.Goles);
          }
        }
      }


        if (Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 2 ||
          Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 3) {

        if (semanaEuro%2 == 0) { //CUARTO SEMIS ** EURO WEEK VUELTA
         // As in the cup, partido now holds the aggregate, and a level aggregate at home is
         // decided by first-leg goals.
         partido.Goles = partido.Goles + myLiga.ResultadoIdaEuro;
         partido.GolesMachine = partido.GolesMachine + myLiga.ResultadoIdaEuroRival;
         if (partido.Goles == partido.GolesMachine) {
          if (partido.Local) {
           if (myLiga.ResultadoIdaEuro<partido.GolesMachine) {myClub.EnEuro=false;}
           else  {
            myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + 3;
            sumatorioPosicionDespido=sumatorioPosicionDespido+1;
            myClub.VariacionLevelEURO = myClub.VariacionLevelEURO + 2;
          }
        }
      }
      else if (partido.Goles>partido.GolesMachine) {
        sumatorioPosicionDespido=sumatorioPosicionDespido+1;
        myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + 3 +  (partido.Goles - partido.GolesMachine);
        myClub.VariacionLevelEURO = myClub.VariacionLevelEURO + 2;
      } else {myClub.EnEuro = false;}
    }
  }
 }
  // Fixture types 5 and 6 are European finals, played as a single match.
  if (Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 5 ||
    Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 6) {
    if (partido.Goles>partido.GolesMachine) {// gana final Euro
      myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + 10 + (partido.Goles - partido.GolesMachine);
      myClub.VariacionLevelEURO = myClub.VariacionLevelEURO +8;
    }
    if (partido.Goles<partido.GolesMachine) {// pierde final Euro
     myClub.EnEuro = false;
     myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + 2 + (partido.GolesMachine - partido.Goles);
   }
}if (clubLevel == 0) { myClub.LevelCopa = semanaCopa * 11;}
// LevelCopa is computed again here so it reflects any change to semanaEuro made by the European
// code above.
if (clubLevel >= 1) {
  if (myClub.EnCopa && semanaEuro < 6) {myClub.LevelCopa = (semanaCopa + semanaEuro) * 7;}
  if (myClub.EnCopa && semanaEuro >= 6) { 
    myClub.LevelCopa = (int)Mathf.Abs((semanaCopa + semanaEuro) * 4.5f); }}
  }

// CONTINUA PARTIDOS SEGUN EL CALENDARIO
  semanaActual = semanaActual + 1;
  // After the last scheduled week the next click on state 0 runs the season rollover; equiposEuro
  // is reset to 13 empty slots for qualifiers.
  if (semanaActual >= semanas) {finalTemporada = true;
    if (semanaCopa==9 && myClub.EnCopa) {clubLevel=1;equiposEuro= new int[13];}
    if (myLiga.PosicionUsuario < 4) {clubLevel = 2; // equipo avanza a Champions DIRECTO (en Europa pasa de Liguilla)
      myClub.VariacionLevelEURO = myClub.VariacionLevelEURO + 2;}
      // A champion collects +2 for the top four, +2 for first place and 7-0 = 7 from the next
      // check, 11 in all; fifth place (index 4) gets 7-4 = 3 and level 1.
      if (myLiga.PosicionUsuario == 0) {
        myClub.VariacionLevelEURO = myClub.VariacionLevelEURO + 2;}
        if (myLiga.PosicionUsuario <7 ) {equiposEuro= new int[13];myClub.VariacionLevelEURO = myClub.VariacionLevelEURO + (7-myLiga.PosicionUsuario);}
        if (myLiga.PosicionUsuario >=4 && myLiga.PosicionUsuario <= 6) {clubLevel = 1; // equipo avanza a Liguilla Europa
           // sin bonus a aficion
        }
      }



// Players improve on every 16th week, counted by semanaActual.
if ((semanaActual)%16==0) {myClub.mejoraPlayers();} //mejora jugadores en pretemporada (pre cada medio año)


// posible despido
if (myClub.LevelAficion>35) {sumatorioPosicionDespido=sumatorioPosicionDespido+1;}
// Each fan threshold passed adds one, so more than 85 fans adds 4.
if (myClub.LevelAficion>45) {sumatorioPosicionDespido=sumatorioPosicionDespido+1;}
if (myClub.LevelAficion>65) {sumatorioPosicionDespido=sumatorioPosicionDespido+1;}
if (myClub.LevelAficion>85) {sumatorioPosicionDespido=sumatorioPosicionDespido+1;}
// Being out of the cup costs one point, and a qualified club that has left Europe loses another.
if (!myClub.EnCopa) {sumatorioPosicionDespido=sumatorioPosicionDespido-1;}
if (clubLevel>0 && !myClub.EnEuro) {sumatorioPosicionDespido=sumatorioPosicionDespido-1;}

// vieneDePartido tells state 0 that the last screen was a finished match.
vieneDePartido = true;
}
            // TEXTO EN DIRECTO
            Text myTextBox = GameObject.Find("TextNegro").GetComponent<Text>();
            // The commentary box is refreshed after every step, including steps that produced no
            // text.
            myTextBox.text = enDirecto;
            myTextBox.color = Color.black;



poniendoAvisoDespido=false; 

            //poniendo CapaNegro en su sitio segun longitud de frase
            int largoMensaje = enDirecto.Length;
            // The black backing layer grows by 3 per character from a base of 40, so a
            // 20-character line gives 100.
            if (largoMensaje==0) {canvasNegroVisible=40;}else {canvasNegroVisible=40+largoMensaje*3;}
         break;
         default:
         break;

       }
     }
 }
