/*
 * Handles the new-team screen and saves and loads the whole game state in Unity's PlayerPrefs, as
 * part of the GameControl MonoBehaviour. derTeam cycles through 20 preset teams and stores the
 * choice. The two stadium handlers switch tipoEstadioNewTeam between 0 and 1 and relabel the
 * stadium and difficulty texts in English or Spanish. guardaPartida writes the club, the players,
 * the league table, the fixtures and the week counters under fixed keys, and cargarPartida reads
 * the same keys back, so the two methods must stay in step key by key. Keys for players and list
 * entries start with the entry's index, for example "3pos".
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameControl : MonoBehaviour {

	/// <summary>
	/// Moves to the next preset team and wraps after the last one: an indexTeam of 19 becomes 20,
	/// which resets it to 0. The &gt;= 0 guard skips the label update while the index is still
	/// negative, but that value is still saved.
	/// </summary>
	public void derTeam(){
		// GameObject.Find only returns active objects. If a label is missing or inactive, Find
		// returns null and GetComponent throws a NullReferenceException.
		Text TextClub1 = GameObject.Find("TextClub1").GetComponent<Text>();
		Text TextClub2 = GameObject.Find("TextClub2").GetComponent<Text>();
		Text TextClub3 = GameObject.Find("TextClub3").GetComponent<Text>();

		indexTeam = indexTeam + 1;

		if(indexTeam == 20){//debe ser 20
			indexTeam = 0;
		}
		if(indexTeam >= 0){
			Equipos equipo = new Equipos(indexTeam);
			// The team name is split across three labels, one element of teamName each, so
			// teamName needs at least three entries.
			TextClub1.text =  equipo.teamName[0].ToString();
			TextClub2.text =  equipo.teamName[1].ToString();
			TextClub3.text =  equipo.teamName[2].ToString();
		}

		// Saved at once so the choice survives without a full guardaPartida. cargarPartida reads
		// this key with a default of -777.
		PlayerPrefs.SetInt("indexTeam",indexTeam);
	}

	/// <summary>
	/// Only acts when the current type is 1, so repeated presses do not replay the sound. Type 0 is
	/// shown as the worker stadium at hard difficulty. A language value of 0 means English, and any
	/// other value means Spanish.
	/// </summary>
	public  void izqTipoEstadio(){
		if(tipoEstadioNewTeam == 1){
			sourceSound.PlayOneShot(sonidoAficionContenta,0.5f);
			tipoEstadioNewTeam = 0;

			Text TextWorking = GameObject.Find("TextEstadioWorkerHigh").GetComponent<Text>(); 
			Text TextDifficult = GameObject.Find("TextDifficult").GetComponent<Text>(); 
			if(language == 0){
				TextWorking.text =("WORKER");
				TextDifficult.text = ("DIFFICULT: HARD");
			}else{
				TextWorking.text =("OBRERA");
				TextDifficult.text = ("DIFICULTAD: DIFICIL");
			}
		}
	}

	/// <summary>
	/// Mirror of izqTipoEstadio. It only acts when the type is 0, sets it to 1 and shows the rich
	/// stadium at easy difficulty.
	/// </summary>
	public  void DerTipoEstadio(){
		if(tipoEstadioNewTeam == 0){
			sourceSound.PlayOneShot(sonidoDinero,0.5f);
			tipoEstadioNewTeam = 1;

			Text TextWorking = GameObject.Find("TextEstadioWorkerHigh").GetComponent<Text>(); 
			Text TextDifficult = GameObject.Find("TextDifficult").GetComponent<Text>(); 

			if(language == 0){
				TextWorking.text =("RICH");
				TextDifficult.text = ("DIFFICULT: EASY");
			}else{
				TextWorking.text =("RICA");
				TextDifficult.text = ("DIFICULTAD: FACIL");
			}

		}
	}

	//apaga todos los paneles
	void todosPanelesFuera(){
		// Turning off a Canvas component stops it drawing, but its GameObjects stay active, so
		// their scripts keep running.
		canvasNiveles.enabled = false;
		canvasClasificacion.enabled = false; 
		canvasCalendar.enabled = false; 
		canvasFichaje.enabled = false; 
		canvasStaff.enabled = false; 
		canvasStadiumBig.enabled = false; 
		canvasStadiumTicket.enabled = false; 
		canvasCambios.enabled = false; 
		canvasPartido.enabled = false; 
		canvasNewTeam.enabled = false; 
		canvasViewTeam.enabled = false; 
		canvasClub.enabled = false; 

	}

	//apaga todos los botones
	void todosBotonesFuera(){
		// Button bars are kept apart from the panels, so either group can be hidden without
		// touching the other.
		canvasBotonesMenu.enabled = false; 
		canvasBotonesBack.enabled = false; 
		canvasBotonesNoYes.enabled = false; 
		canvasBotonesGoBig.enabled = false; 
	}



	/// <summary>
	/// Rebuilds myClub and myLiga from PlayerPrefs. Club fields load first because NumPlayers
	/// bounds the player loop, and clubLevel decides the fixture count and whether European data
	/// exists.
	/// </summary>
	void cargarPartida(){
		posX = 0f;
		//Carga los equipos de los jugadores
		clubLevel = PlayerPrefs.GetInt ("LevelBasicoClub", 0);

		// The defaults come from the current myClub, so any missing key keeps the value already in
		// memory. myClub must therefore be non-null when this runs.
		int Color1 = PlayerPrefs.GetInt ("Color1", myClub.Color1);
		int Color2 = PlayerPrefs.GetInt ("Color2", myClub.Color2);
		int Color3 = PlayerPrefs.GetInt ("Color3", myClub.Color3);
		int Estilo = PlayerPrefs.GetInt ("EstiloCamiseta", myClub.Estilo);
		string teamName = PlayerPrefs.GetString ("NombreTeam", myClub.teamName);
		int EstadioTipo = PlayerPrefs.GetInt ("EstadioTipo", myClub.EstadioTipo);
		bool enCopa = false;
		if(PlayerPrefs.GetInt ("enCopa", 0) == 1){
			enCopa = true;
		}
		bool enEuro = false;
		if(PlayerPrefs.GetInt ("enEuro", 0) == 1){
			enEuro = true;
		}

		// A new MyClub replaces the earlier one. The level and staff fields below are then set on
		// it one by one.
		myClub = new MyClub (Color1,Color2,Color3,Estilo,teamName,EstadioTipo,enCopa, enEuro, true);
		myClub.Level = PlayerPrefs.GetInt ("LevelClub", 0);
		myClub.LevelGK = PlayerPrefs.GetInt ("LevelGK", 1);
		myClub.LevelDef = PlayerPrefs.GetInt ("LevelDef", 1);
		myClub.LevelMed = PlayerPrefs.GetInt ("LevelMed", 0);
		myClub.LevelAtt = PlayerPrefs.GetInt ("LevelAtt", 0);
		myClub.LevelPromesa = PlayerPrefs.GetInt ("LevelPromesa", 0);
		myClub.LevelEURO = PlayerPrefs.GetInt ("LevelEURO", 0);
		myClub.LevelAficion = PlayerPrefs.GetInt ("LevelAficion", 0);
		myClub.LevelCopa = PlayerPrefs.GetInt ("LevelCopa", 0);
		myClub.LevelLiga = PlayerPrefs.GetInt ("LevelLiga", 0);
		myClub.VariacionLevelEURO = PlayerPrefs.GetInt ("VariacionLevelEURO", 0);
		myClub.VariacionLevelAficion = PlayerPrefs.GetInt ("VariacionLevelAficion", 0);
		myClub.VariacionLevelCopa = PlayerPrefs.GetInt ("VariacionLevelCopa", 0);
		myClub.VariacionLevelLiga = PlayerPrefs.GetInt ("VariacionLevelLiga", 0);
		myClub.LevelEnergy=PlayerPrefs.GetInt ("LevelEnergy",0);
		myClub.Energy=PlayerPrefs.GetInt ("LevelEnergyActual",0);
		myClub.TeamOld=PlayerPrefs.GetInt ("TeamOld",0);
		myClub.StaffMedico=PlayerPrefs.GetInt ("LevelStaffMedico",0);
		myClub.StaffOjeador=PlayerPrefs.GetInt ("LevelStaffOjeador",0);
		myClub.StaffManager=PlayerPrefs.GetInt ("LevelStaffManager",0);
		myClub.TamEstadio=PlayerPrefs.GetInt ("TamañoEstadio",0);
		myClub.PrecioTicket=PlayerPrefs.GetInt ("PrecioTicket",0);
		myClub.NumPlayers=PlayerPrefs.GetInt ("NumPlayers",0);
		myClub.Strategy =PlayerPrefs.GetInt ("Strategy",0);
		myClub.DeffAtt = PlayerPrefs.GetInt("DeffAtt",0);
		myClub.Lesionados =PlayerPrefs.GetInt ("lesionados",0);
		myClub.Expulsados = PlayerPrefs.GetInt("expulsados",0);
		myClub.Season = PlayerPrefs.GetInt("season",0);
		// Reads exactly NumPlayers players with keys such as "0pos" and "1pos", and ponJugador
		// places each one at slot i.
		for(int i = 0;i<myClub.NumPlayers;i++){
		
			Jugador player = new Jugador();
			player.Pos = PlayerPrefs.GetInt(i+"pos",0);
			player.Years = PlayerPrefs.GetInt(i+"Years",0);
			player.TacticFav = PlayerPrefs.GetInt(i+"tacticFav",0);
			player.LevelAtt = PlayerPrefs.GetInt(i+"levelAtt",0);
			player.LevelDeff = PlayerPrefs.GetInt(i+"levelDeff",0);
			player.LevelResistance = PlayerPrefs.GetInt(i+"levelResistance",0);
			player.ActualEnergy = PlayerPrefs.GetInt(i+"actualEnergy",0);
			player.LevelPromise = PlayerPrefs.GetInt(i+"levelPromise",0);
			player.LevelMedia = PlayerPrefs.GetInt(i+"levelMedia",0);
			player.Special = PlayerPrefs.GetInt(i+"special",0);
			player.Pais = PlayerPrefs.GetInt(i+"pais",0);
			player.Lesionado = PlayerPrefs.GetInt(i+"Lesionado",0);
			player.Expulsado = PlayerPrefs.GetInt(i+"expulsado",0);
			player.Precio = PlayerPrefs.GetInt(i+"precio",0);
			player.ColorPelo =  PlayerPrefs.GetInt(i+"colorPelo",0);
			player.ColorBarba = PlayerPrefs.GetInt(i+"colorBarba",0);
			player.TipoPelo = PlayerPrefs.GetInt(i+"tipoPelo",0);
			player.TipoBarba = PlayerPrefs.GetInt(i+"tipoBarba",0);
			player.GreyPiel = PlayerPrefs.GetFloat(i+"greyPiel",0f);
			player.Altura = PlayerPrefs.GetInt(i+"altura",0);
			player.Gordura= PlayerPrefs.GetInt(i+"gordura",0);


			myClub.ponJugador (player,i);

		}

		myLiga = new LigaEsp ();
		// semanas is worked out again from clubLevel here. The "semanas" key that guardaPartida
		// writes is not read back.
		if(clubLevel == 0){
			semanas = myLiga.NumPartidosNivel0;
		}else{
			semanas = myLiga.NumPartidosNivel1_2;
		}

		// equiposCopa holds 9 entries, so the loop below needs NumPartidosCopa to be 9 or less, or
		// it throws an IndexOutOfRangeException.
		equipos = new int[38]; //38 partidos es el máximo en Nivel 0;
		equiposCopa = new int[ 9];
		for(int i = 0;i<38;i++){
			equipos[i] = PlayerPrefs.GetInt(i+"equipos",0);
		}
		for(int f = 0; f < myLiga.NumPartidosCopa;f++){
			equiposCopa[f] = PlayerPrefs.GetInt(f+"equiposCopa",0);
		}
		if(clubLevel > 0){
			// The array is created only when clubLevel > 0. Each default passed to GetInt is the
			// new array's own zeroed slot, so a missing key gives 0. At level 0, equiposEuro keeps
			// whatever it held before.
			equiposEuro = new int[13];
			for(int i = 0; i < myLiga.NumPartidosEuro;i++){
				equiposEuro[i] = PlayerPrefs.GetInt(i+"equiposEuro",equiposEuro[i]);
			}
	
		}

		// Fills the 20 table slots. When a key is absent, points default to -1 and goal difference
		// to -777. The saved "nameRivalTeam" key is not read; each entry is rebuilt from its
		// stored index.
		for(int i = 0;i<20;i++){
				Equipos equipoTemp = new Equipos(PlayerPrefs.GetInt(i+"indiceTeam",0));
				equipoTemp.Puntos = PlayerPrefs.GetInt(i+"puntosTeam",-1);
				equipoTemp.DiffGoles = PlayerPrefs.GetInt(i+"diffGolesTeam",-777);
			myLiga.cargaEquiposEnClasificacion(equipoTemp, i);


		}
		myLiga.PosicionUsuario = PlayerPrefs.GetInt("posicionUsuario",-1);
		myLiga.PosicionPrevia = PlayerPrefs.GetInt("posicionPrevia",-1);
		if(clubLevel == 0){
			for(int i = 0;i<myLiga.NumPartidosNivel0;i++){
				// The match type for each fixture defaults to -10 when missing. The count depends
				// on clubLevel in the same way as in guardaPartida, so both methods cover the same
				// keys.
				myLiga.cargaTipoPartido(PlayerPrefs.GetInt(i+"indexPartidos",-10), i ,clubLevel);
			}
		}else{
			for(int i = 0;i<myLiga.NumPartidosNivel1_2;i++){
				myLiga.cargaTipoPartido(PlayerPrefs.GetInt(i+"indexPartidos",-10), i ,clubLevel);
			}
		}

		myLiga.ResultadoIdaCopa = PlayerPrefs.GetInt("resultadoIdaCopa",0);
		myLiga.ResultadoIdaCopaRival = PlayerPrefs.GetInt("resultadoIdaCopaRival",0);
		myLiga.ResultadoIdaEuro = PlayerPrefs.GetInt("resultadoIdaEuro",0);
		myLiga.ResultadoIdaEuroRival = PlayerPrefs.GetInt("resultadoIdaEuroRival",0);
		myLiga.PuntosLiguillaEuropa = PlayerPrefs.GetInt("puntosLiguillaEuropa",0);

		// PlayerPrefs has no bool type, so flags are stored as 0 or 1.
		int finalGuardado = PlayerPrefs.GetInt("finalTemporada",0);
		if(finalGuardado == 1){
			finalTemporada = true;
		}else{
			finalTemporada = false;
		}

		semanaActual = PlayerPrefs.GetInt("semanaActual",0);
		semanaLiga = PlayerPrefs.GetInt("semanaLiga",0);
		semanaCopa = PlayerPrefs.GetInt("semanaCopa",0);
		semanaEuro = PlayerPrefs.GetInt("semanaEuro",0);
		// A missing key gives -777. derTeam's >= 0 guard then skips the label update until the
		// index wraps.
		indexTeam = PlayerPrefs.GetInt("indexTeam",-777);
		sumatorioPosicionDespido = PlayerPrefs.GetInt("sumatorioPosicionDespido",-1);
		semanasEnAvisoDespido = PlayerPrefs.GetInt("semanasEnAvisoDespido",-1);

	}

	/// <summary>
	/// Writes the full game state under the keys that cargarPartida reads. PlayerPrefs reach disk
	/// when the application quits or when PlayerPrefs.Save is called.
	/// </summary>
	void guardaPartida(){

		// clubLevel must match what is saved here, because on load it decides the fixture loop
		// length and whether the Euro array is created.
		PlayerPrefs.SetInt ("LevelBasicoClub",clubLevel);
		PlayerPrefs.SetInt ("Color1", myClub.Color1);
		PlayerPrefs.SetInt ("Color2", myClub.Color2);
		PlayerPrefs.SetInt ("Color3", myClub.Color3);
		PlayerPrefs.SetInt ("EstiloCamiseta", myClub.Estilo);
		PlayerPrefs.SetString ("NombreTeam", myClub.teamName);
		PlayerPrefs.SetInt ("EstadioTipo", myClub.EstadioTipo);
		PlayerPrefs.SetInt ("LevelClub", myClub.Level);
		PlayerPrefs.SetInt ("LevelGK", myClub.LevelGK);
		PlayerPrefs.SetInt ("LevelDef", myClub.LevelDef);
		PlayerPrefs.SetInt ("LevelMed", myClub.LevelMed);
		PlayerPrefs.SetInt ("LevelAtt", myClub.LevelAtt);
		PlayerPrefs.SetInt ("LevelPromesa", myClub.LevelPromesa);
		PlayerPrefs.SetInt ("LevelEURO", myClub.LevelEURO);
		PlayerPrefs.SetInt ("LevelAficion", myClub.LevelAficion);
		PlayerPrefs.SetInt ("LevelCopa", myClub.LevelCopa);
		PlayerPrefs.SetInt ("LevelLiga", myClub.LevelLiga);
		PlayerPrefs.SetInt ("VariacionLevelEURO", myClub.VariacionLevelEURO);
		PlayerPrefs.SetInt ("VariacionLevelAficion", myClub.VariacionLevelAficion);
		PlayerPrefs.SetInt ("VariacionLevelCopa", myClub.VariacionLevelCopa);
		PlayerPrefs.SetInt ("VariacionLevelLiga", myClub.VariacionLevelLiga);
		PlayerPrefs.SetInt ("LevelEnergy", myClub.LevelEnergy);
		PlayerPrefs.SetInt ("LevelEnergyActual", myClub.Energy);
		PlayerPrefs.SetInt ("TeamOld", myClub.TeamOld);
		PlayerPrefs.SetInt ("LevelStaffMedico", myClub.StaffMedico);
		PlayerPrefs.SetInt ("LevelStaffOjeador", myClub.StaffOjeador);
		PlayerPrefs.SetInt ("LevelStaffManager", myClub.StaffManager);
		PlayerPrefs.SetInt ("TamañoEstadio", myClub.TamEstadio);
		PlayerPrefs.SetInt ("PrecioTicket", myClub.PrecioTicket);
		PlayerPrefs.SetInt ("NumPlayers", myClub.NumPlayers);
		PlayerPrefs.SetInt ("Strategy", myClub.Strategy);
		PlayerPrefs.SetInt("DeffAtt",myClub.DeffAtt);

		// Flags are stored as 1 or 0 to match the == 1 checks in cargarPartida.
		if(myClub.EnCopa){
			PlayerPrefs.SetInt ("enCopa",1);
		}else{
			PlayerPrefs.SetInt ("enCopa",0);
		}
		if(myClub.EnEuro){
			PlayerPrefs.SetInt ("enEuro",1);
		}else{
			PlayerPrefs.SetInt ("enEuro",0);
		}

		PlayerPrefs.SetInt("lesionados",myClub.Lesionados);
		PlayerPrefs.SetInt("expulsados",myClub.Expulsados);
		PlayerPrefs.SetInt("season",myClub.Season);

		// Writes one set of keys per player, up to NumPlayers. If an earlier save had a larger
		// squad, its extra entries stay in PlayerPrefs, but loading never reads them because its
		// loop also stops at NumPlayers.
		for(int i = 0;i<myClub.NumPlayers;i++){
			Jugador player = myClub.dameJugador(i);
			PlayerPrefs.SetInt(i+"pos",player.Pos);
			PlayerPrefs.SetInt(i+"Years",player.Years);
			PlayerPrefs.SetInt(i+"tacticFav",player.TacticFav);
			PlayerPrefs.SetInt(i+"levelAtt",player.LevelAtt);
			PlayerPrefs.SetInt(i+"levelDeff",player.LevelDeff);
			PlayerPrefs.SetInt(i+"levelResistance",player.LevelResistance);
			PlayerPrefs.SetInt(i+"actualEnergy",player.ActualEnergy);
			PlayerPrefs.SetInt(i+"levelPromise",player.LevelPromise);
			PlayerPrefs.SetInt(i+"levelMedia",player.LevelMedia);
			PlayerPrefs.SetInt(i+"special",player.Special);
			PlayerPrefs.SetInt(i+"pais",player.Pais);
			PlayerPrefs.SetInt(i+"Lesionado",player.Lesionado);
			PlayerPrefs.SetInt(i+"expulsado",player.Expulsado);
			PlayerPrefs.SetInt(i+"precio",player.Precio);
			PlayerPrefs.SetInt(i+"colorPelo",player.ColorPelo);
			PlayerPrefs.SetInt(i+"colorBarba",player.ColorBarba);
			PlayerPrefs.SetInt(i+"tipoPelo",player.TipoPelo);
			PlayerPrefs.SetInt(i+"tipoBarba",player.TipoBarba);
			PlayerPrefs.SetFloat(i+"greyPiel",player.GreyPiel);
			PlayerPrefs.SetInt(i+"altura",player.Altura);
			PlayerPrefs.SetInt(i+"gordura",player.Gordura);
		}


		//Guarda liga esp
		for(int i = 0;i<20;i++){
			// Saves the 20 table slots in order, so slot i on load gets the same team, points and
			// goal difference.
			Equipos equipoTemp = myLiga.getEquipo(i);
			PlayerPrefs.SetInt(i+"indiceTeam",equipoTemp.Indice);
			PlayerPrefs.SetInt(i+"puntosTeam",equipoTemp.Puntos);
			PlayerPrefs.SetInt(i+"diffGolesTeam",equipoTemp.DiffGoles);
			PlayerPrefs.SetString(i+"nameRivalTeam",equipoTemp.teamName); 

		}
		PlayerPrefs.SetInt("posicionUsuario",myLiga.PosicionUsuario);
		PlayerPrefs.SetInt("posicionPrevia",myLiga.PosicionPrevia);

		// Uses the same clubLevel branch as the load, so both methods cover the same
		// "indexPartidos" keys.
		if(clubLevel == 0){
			for(int i = 0;i<myLiga.NumPartidosNivel0;i++){
				PlayerPrefs.SetInt(i+"indexPartidos",myLiga.dameTipoPartido(i));
			}
		}else{
			for(int i = 0;i<myLiga.NumPartidosNivel1_2;i++){
				PlayerPrefs.SetInt(i+"indexPartidos",myLiga.dameTipoPartido(i));
			}
		}

		PlayerPrefs.SetInt("resultadoIdaCopa",myLiga.ResultadoIdaCopa);
		PlayerPrefs.SetInt("resultadoIdaCopaRival",myLiga.ResultadoIdaCopaRival);

		PlayerPrefs.SetInt("resultadoIdaEuro",myLiga.ResultadoIdaEuro);
		PlayerPrefs.SetInt("resultadoIdaEuroRival",myLiga.ResultadoIdaEuroRival);

		PlayerPrefs.SetInt("puntosLiguillaEuropa",myLiga.PuntosLiguillaEuropa);


		if(finalTemporada ){
			PlayerPrefs.SetInt("finalTemporada",1);
		}else{
			PlayerPrefs.SetInt("finalTemporada",0);
		}

		PlayerPrefs.SetInt("semanaActual",semanaActual);
		PlayerPrefs.SetInt("semanaLiga",semanaLiga);
		PlayerPrefs.SetInt("semanaCopa",semanaCopa);
		PlayerPrefs.SetInt("semanaEuro",semanaEuro);
		PlayerPrefs.SetInt("semanas",semanas);
		PlayerPrefs.SetInt("indexTeam",indexTeam);

		// All 38 league entries are written whatever the level, just as the load reads all 38.
		for(int i = 0;i<38;i++){
			PlayerPrefs.SetInt(i+"equipos",equipos[i]);
		}
		for(int i = 0; i < myLiga.NumPartidosCopa;i++){
			PlayerPrefs.SetInt(i+"equiposCopa",equiposCopa[i]);
		}
		// European entries are written only above level 0, where cargarPartida has created
		// equiposEuro under the same condition.
		if(clubLevel > 0){
			for(int i = 0; i < myLiga.NumPartidosEuro;i++){
				PlayerPrefs.SetInt(i+"equiposEuro",equiposEuro[i]);
			}
			
		}
		// Dismissal counters. cargarPartida defaults both to -1 when the keys are absent.
		PlayerPrefs.SetInt("sumatorioPosicionDespido",sumatorioPosicionDespido);
		PlayerPrefs.SetInt("semanasEnAvisoDespido",semanasEnAvisoDespido);
	}


}
