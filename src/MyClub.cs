using UnityEngine;
using System;
using System.Collections.Generic;


/// <summary>
/// Holds one club's identity, kit colours, stadium, staff and squad, along with averages derived
/// from the players. The list in jugadores and the numplayers count must stay equal, because every
/// loop runs to numplayers and indexes the list.
/// </summary>
[System.Serializable]
public class MyClub
{
	//---- Esta es la parte datos publicos
	//--- Inicio de los datos del equipo y su configuracion

	//Nombre del equipo
	private int color1, color2, color3, estilo;
	private string nombre;
	//tipo estadio del equipo: 0 pequeño y 1 grande
	private int  estadioTipo, level, levelGK, levelDef,levelMed, levelAtt, 
	levelPromesa, levelEuro, levelAficion, levelCopa, levelLiga, 
	variacionLevelEuro, variacionLevelAficion, variacionLevelCopa, 
	variacionLevelLiga, levelEnergy, energy,  teamOld, staffMedico,
	staffOjeador, staffManager, tamEstadio, precioTicket;
	
	//----- Datos de los jugadores
	//----------
	
	//Número de jugadores del club
	private int numplayers, moral, strategy, deffAtt;
	//vector con el numero de 18 jugadores mas 2 en reserva en una linea temporal
	List<Jugador> jugadores;
	//Nos indica si participa en la copa o en la euro
	private bool enCopa, enEuro;
	private int lesionados, expulsados, season;
	
	//Constructor MyClub
	//Este constructor se utiliza al cargar un equipo 
	//
	public MyClub (int c1, int c2, int c3, int est, string n, int estTipo, bool enLaCopa, bool enLaEuro,bool cargando)
	{
		//los valores a asignar vienen por parametro
		if(cargando){
			// The loading constructor sets only identity, kit and competition flags, and leaves an
			// empty list with numplayers at 0. NumPlayers must be set before ponJugador is called,
			// because ponJugador adds a player only when the index is below numplayers.
			Debug.Log("Cargando equipo");
			enCopa = enLaCopa;
			enEuro = enLaEuro;
			nombre= n;
			estadioTipo = estTipo;
			color1 = c1;
			color2 = c2;
			color3 = c3;
			estilo = est;
			jugadores = new List<Jugador>();
		}
	}
	
	//Constructor MyClub
	//Este constructor se utiliza al crear un nuevo equipo o club
	//	
	public MyClub(int c1, int c2, int c3, int est, string n, int estTipo,bool enLaCopa, bool enLaEuro){
		//los valores a asignar vienen por parametro
		Debug.Log("Creando equipo");
		enCopa = enLaCopa;
		enEuro = enLaEuro;
		nombre= n;
		estadioTipo = estTipo;
		color1 = c1;
		color2 = c2;
		color3 = c3;
		estilo = est;
		
		// A large stadium (estadioTipo 1) raises the staff range by 2 and passes the same offset
		// into every Jugador.
		int cambio = 0;
		tamEstadio = 5;
		precioTicket = 0;
		if(estadioTipo == 1){
			cambio = 2;
			tamEstadio = 10;
			precioTicket = 1;
		}
		
		//valores para los staffs
		staffManager = UnityEngine.Random.Range(66+cambio,71+cambio);
		staffMedico =  UnityEngine.Random.Range(66+cambio,71+cambio);
		staffOjeador = UnityEngine.Random.Range(66+cambio,71+cambio);
		
		// Random.Range with ints excludes the maximum, so each staff value falls in
		// 66+cambio..70+cambio. The truncated mean then moves one random member by one toward
		// 68+cambio. For example, 66, 67 and 68 give 201/3 = 67, so one of them gets +1.
		int mediaStaff = (staffManager + staffMedico + staffOjeador)/3;
		if(mediaStaff < (68+cambio)){
			switch(UnityEngine.Random.Range(0 , 3)){
			case 2:
				staffManager++;
				break;
			case 1:
				staffMedico ++;
				break;
			default:
				staffOjeador++;
				break;
			}
		}
		if(mediaStaff > (68+cambio)){
			switch(UnityEngine.Random.Range(0 , 3)){
			case 2:
				staffManager--;
				break;
			case 1:
				staffMedico --;
				break;
			default:
				staffOjeador--;
				break;
			}		
		}
		
		//Ponemos los valores para el numero de player
		numplayers = 20;
		//valores para los jugadores
		int mediaJugador =0;
		
		//inicializamos e colocamos las vacante de jugaores (el 0 = no hay ningun jugador ahi)
		jugadores = new List<Jugador>();
		
		//Ponemos los porteros
		int ran = UnityEngine.Random.Range(-4,5);
		for(int i = 0;i<3;i++){
			Jugador player = new Jugador(66+ran,cambio,0,27+UnityEngine.Random.Range(-10,11),estadioTipo, false,levelEuro);
			jugadores.Add(player);
			mediaJugador += jugadores[i].LevelMedia;
			if((i % 2) ==0)
				ran = -ran;
			else
				ran = UnityEngine.Random.Range(-4,5);
		}
		// The integer division truncates before RoundToInt runs. For example, 199/3 gives 66, not
		// 66.33 rounded.
		levelGK = Mathf.RoundToInt(mediaJugador / 3);
		mediaJugador = 0;

		//ponemos los defensas
		for(int i = 3; i<9; i++){
			jugadores.Add(new Jugador(66+ran,cambio,1,27+UnityEngine.Random.Range(-10,11),estadioTipo,false,levelEuro));
			mediaJugador += jugadores[i].LevelMedia;
			if((i % 2) ==0)
				ran = -ran;
			else
				ran = UnityEngine.Random.Range(-4,5);
		}
		levelDef = Mathf.RoundToInt(mediaJugador / 6);
		mediaJugador = 0;

		//ponemos los mediocentros
		for(int i = 9; i<15; i++){
			jugadores.Add(new Jugador(66+ran,cambio,2,27+UnityEngine.Random.Range(-10,11),estadioTipo,false,levelEuro));
			mediaJugador += jugadores[i].LevelMedia;
			if((i % 2) ==0)
				ran = -ran;
			else
				ran = UnityEngine.Random.Range(-4,5);
		}
		levelMed = Mathf.RoundToInt(mediaJugador / 6);
		mediaJugador = 0;

		//ponemos los atacantes
		for(int i = 15; i<20; i++){
			jugadores.Add(new Jugador(66+ran,cambio,3,27+UnityEngine.Random.Range(-10,11),estadioTipo,false,levelEuro));
			mediaJugador += jugadores[i].LevelMedia;
			if((i % 2) ==0)
				ran = -ran;
			else
				ran = UnityEngine.Random.Range(-4,5);
		}
		levelAtt = Mathf.RoundToInt(mediaJugador / 5);
		
		//Ponemos los valores medios del club final
		int promesa, energia, energiaTotal, edadMedia;
		promesa = 0;
		energia = 0;
		energiaTotal = 0;
		edadMedia = 0;
		for(int i = 0; i < 20; i++)
		{
			promesa += jugadores[i].LevelPromise;
			energia += jugadores[i].LevelResistance;
			energiaTotal += jugadores[i].ActualEnergy;
			edadMedia += jugadores[i].Years;
		}
		// numplayers is 20 here, matching the 20 players just added. The same truncation applies
		// to these averages.
		levelPromesa = Mathf.RoundToInt(promesa / numplayers);
		levelEnergy = Mathf.RoundToInt(energia / numplayers);
		level = Mathf.RoundToInt((levelGK+levelDef+levelMed+levelAtt+levelEnergy+staffMedico+staffOjeador+staffManager)/8);
		energy = Mathf.RoundToInt(energiaTotal / numplayers);
		teamOld = Mathf.RoundToInt(edadMedia / numplayers);

		//ponemos los valores de los estadios
		//estadio pequeño
		if(estadioTipo == 0){
			levelEuro = 30;
			levelAficion = 20;
			levelCopa = 0;
			levelLiga = 0;
			variacionLevelEuro = 4;
			variacionLevelAficion = 10;
			variacionLevelCopa = 0;
			variacionLevelLiga = 0;
		}
		if(estadioTipo == 1){
			levelEuro = 38;
			levelAficion = 22;
			levelCopa = 0;
			levelLiga = 0;
			variacionLevelEuro = 5;
			variacionLevelAficion = 12;
			variacionLevelCopa = 0;
			variacionLevelLiga = 0;			
		}
		
		lesionados = 0;
		expulsados = 0;
		strategy = 0;
		deffAtt = 0;
		
	}
	
	//Funcion para ver cuantos jugadores + tenemos por posicion
	//Ordenar los jugadorse por su medida
	public int[] dameNumJugadoresPorPosicion(){
		int[] vecJugPosic = new int[4];
		
		for(int i = 0; i < numplayers; i++){
			if(jugadores[i].Pos == 0)
				vecJugPosic[0] +=1;
			if(jugadores[i].Pos == 1)
				vecJugPosic[1] +=1;
			if(jugadores[i].Pos == 2)
				vecJugPosic[2] +=1;
			if(jugadores[i].Pos == 3)
				vecJugPosic[3] +=1;
		}
		
		return vecJugPosic;
	}

	/// <summary>
	/// Sorting uses Jugador's own comparison. The selection methods below assume this order puts
	/// the preferred starters first.
	/// </summary>
	public void ordenaJugadores(){
		jugadores.Sort();
	}
	
	/// <summary>
	/// Skips the first `cambios` sorted entries and sums up to 11 players who are neither injured
	/// nor sent off. The sum is always divided by 11, so if fewer qualify the averages drop. For
	/// example, ten players at 70 return 63.
	/// </summary>
	public int[] dameLevel11Best(int cambios, int lesionados, int expulsados){
		jugadores.Sort();
		
		int mediaNivel, mediaEnergy;
		mediaNivel = 0;
		mediaEnergy = 0;

		int cont1 = cambios;
		int cont2 = cambios;

		// cont1 stops lesionados+expulsados places before the end of the list, so the last entries
		// are never considered.
		while(cont2 < (11+cambios) && cont1 < (numplayers-lesionados-expulsados)){
			if(jugadores[cont1].Expulsado == 0 && jugadores[cont1].Lesionado == 0){
				mediaNivel += jugadores[cont1].LevelMedia;
				mediaEnergy += jugadores[cont1].ActualEnergy;
				cont2++;
			}
			cont1++;
		}


		mediaNivel /= 11;
		mediaEnergy /= 11;
		int[] nivelEnergy = new int[2];
		nivelEnergy[0] = mediaNivel;
		nivelEnergy[1] = mediaEnergy;
		return nivelEnergy;
	}
	
	public int[] dameLevel11BestJugando (int cambios){
		jugadores.Sort();
		
		int mediaNivel, mediaEnergy;
		mediaNivel = 0;
		mediaEnergy = 0;
		int lesionadosJugando = 0;
		int expulsadosJugando = 0;
		int mediaDef = 0;
		int mediaAtt = 0;
		int numJugadoresJugando = 0;
		
		for(int i = 0; i<numplayers; i++){
			if(jugadores[i].Jugando && jugadores[i].Expulsado == 0){
				//si esta lesionado solo suma 1/2 de su media
				if(jugadores[i].Lesionado > 0){
					mediaNivel += Mathf.RoundToInt(jugadores[i].LevelMedia / 2);
				}
				else{
					mediaNivel += jugadores[i].LevelMedia;
				}
				mediaEnergy += jugadores[i].ActualEnergy;
				mediaDef +=jugadores[i].LevelDeff;
				mediaAtt +=jugadores[i].LevelAtt;
				numJugadoresJugando++;
			}
			if(jugadores[i].Jugando && jugadores[i].Expulsado > 0){
				expulsadosJugando++;
			}
			if(jugadores[i].Jugando && jugadores[i].Lesionado > 0){
				lesionadosJugando++;
			}
		}
		//$ formula especial medias
		mediaNivel /= (numJugadoresJugando);
		// Energy is divided by 11 plus the injured and sent-off players still marked as playing,
		// not by the number summed.
		mediaEnergy /= (11+lesionadosJugando+expulsadosJugando);
		mediaDef /= (numJugadoresJugando);
		mediaAtt /= (numJugadoresJugando);
		//retornamos 1 valor de un vector porque no podemos
		//retornar dos vlaores
		int[] nivelEnergy = new int[4];
		nivelEnergy[0] = mediaNivel;
		nivelEnergy[1] = mediaEnergy;
		nivelEnergy[2] = mediaDef;
		nivelEnergy[3] = mediaAtt;
		return nivelEnergy;		
	}
	
	/// <summary>
	/// This only sets Jugando to true and never clears it. finalPartidoNadieJugando must run first,
	/// or the previous flags remain.
	/// </summary>
	public void ponlosJugando (int cambios){
		jugadores.Sort();
								
		int cont1 = cambios;
		int cont2 = cambios;

		while(cont2 < (11+cambios) && cont1 < (numplayers-lesionados-expulsados)){
			if(jugadores[cont1].Expulsado == 0 && jugadores[cont1].Lesionado == 0){
				jugadores[cont1].Jugando = true;
				cont2++;
			}
			cont1++;
		}
	}
	
	public void ponJugador(Jugador j, int indice)
	{
		// The player is always appended at the end of the list. indice only decides whether the
		// add happens.
		if(indice < numplayers)
			jugadores.Add (j);
	}
	
	public void finalPartidoNadieJugando()
	{
		for(int i = 0; i < NumPlayers; i++)
		{
			jugadores[i].Jugando = false;
		}		
	}
	
	public void ponLesionadosExpulsados(int lesion, int expul)
	{
		// Each pass gives every playing, uninjured player a 1 in 5 chance. The loop repeats until
		// lesion reaches 0, so it never ends if lesion exceeds the number of such players. The
		// expulsion loop below follows the same rule.
		while(lesion > 0)
		{
			//cada iteracion que hagamos pondremos aleatoriamente un jugador como lesionado hasta llegar al numero 'lesion'
			for(int i = 0; i < NumPlayers; i++)
			{
				if(jugadores[i].Jugando && jugadores[i].Lesionado == 0 && UnityEngine.Random.Range(0,5) == 0 && lesion > 0)
				{
						// An injury lasts 2 to 11 weeks, because Random.Range(0,10) yields 0..9.
						jugadores[i].Lesionado = UnityEngine.Random.Range(0,10)+2;
						lesion = lesion - 1;
				}
			}
			
		}
		
		//ponemos los que se han quedado lesionados
		lesionados = 0;
		for(int i = 0; i < NumPlayers; i++)
		{
			//si un jugador esta lesionado, incrementamos los lesionados del equipo
			if(jugadores[i].Lesionado > 0)
				lesionados++;
		}
		
		//-------------------------------------------------------
		//EXPULSADOS
		//-------------------------------------------------------
		while(expul > 0)
		{
			//cada iteracion que hagamos pondremos aleatoriamente un jugador como expulsado hasta llegar al numero 'expul'
			for(int i = 0; i < NumPlayers; i++)
			{
				if(jugadores[i].Jugando && jugadores[i].Expulsado == 0 && UnityEngine.Random.Range(0,5) == 0 && expul > 0)
				{
						// A suspension is set to 2 and is decremented once per weekly recovery
						// call.
						jugadores[i].Expulsado = 2;
						expul--;
				}
			}
			
		}
		
		//ponemos los que se han quedado expulsados
		expulsados = 0;
		for(int i = 0; i < NumPlayers; i++)
		{
			//si un jugador esta expulsado, incrementamos los expulsados del equipo
			if(jugadores[i].Expulsado > 0)
				expulsados++;
		}
	}
	
	public void gastaEnergiaJugando(int gastoEnergy){
		for(int i = 0;i < NumPlayers; i++){
			if(jugadores[i].Jugando){
				// (100-resistance)/18 is integer division. For example, resistance 70 gives 30/18
				// = 1, so the player loses gastoEnergy. Resistance 83 or higher gives 0, so the
				// player loses nothing.
				jugadores[i].ActualEnergy = jugadores[i].ActualEnergy - Mathf.Abs(gastoEnergy*((100-jugadores[i].LevelResistance)/18));
			}
		}
	}
	
	public int[] dameMediaEnergyJugando(){ 
		int mediaNivel,mediaEnergy;
		mediaNivel = 0;
		mediaEnergy = 0;
		//sacamos la media de los jugadores jugando
		for(int i = 0; i< numplayers;i++){
			if(jugadores[i].Jugando){
				mediaNivel +=jugadores[i].LevelMedia;
				mediaEnergy +=jugadores[i].ActualEnergy;
			}
		}
		mediaNivel /=11;
		mediaEnergy /=11;
		int[] nivelEnergy = new int[2];
		nivelEnergy[0] = mediaNivel;
		nivelEnergy[1] = mediaEnergy;
		return nivelEnergy;
	}
	
	
	//cambio de tipo 0 es prioridad aguante
	//tipo 1 es prioridad defensa
	//tipo 2 prioridad de ataque
	//tipo 3 meta en jugadores jovenes -> promesa
	public void cambioJugando(int cambiarPor){
		int cont = 0;
		bool encontradoJugador = false;
		int indiceAux=0;
		// This starts above the 1200 energy cap, so any playing player can become the lowest found
		// below.
		int energyJugador = 1500;
		//cambiando por aguante
		if(cambiarPor == 0){
			while(!encontradoJugador && cont < numplayers ){
				//Miraremos si el jugador que no esta jugando tiene mas aguante que
				if(!jugadores[cont].Jugando && jugadores[cont].Expulsado == 0 && jugadores[cont].Lesionado == 0 && jugadores[cont].ActualEnergy > energy){
					jugadores[cont].Jugando = true;
					encontradoJugador = true;
				}
				cont++;
			}
			cont = 0;
			//si no region mas a un jugador con mas aguante ponemos el que mas aguante tenga pero no este expulsado o lesionado
			if(!encontradoJugador){
				while(!encontradoJugador && cont < numplayers){
					if(!jugadores[cont].Jugando && jugadores[cont].Expulsado == 0 && jugadores[cont].Lesionado == 0){
						jugadores[cont].Jugando = true;
						encontradoJugador = true;
					}
					cont++;
				}
			}
		}
		//cambiando por defensa
		if(cambiarPor == 1){
			indiceAux = 0; //indice del jugador que meteremos
			int defAtt = 0;
			//miraremos el que tenemos disponible que mas jugardor de defensa tenga
			for(int i = 0; i < numplayers; i++){
				//Miraremos si el jugador que no esta jugando tiene mejor suma defensa y energia
				if((jugadores[i].LevelDeff)+jugadores[i].ActualEnergy > defAtt && !jugadores[i].Jugando && jugadores[i].Expulsado == 0 && jugadores[i].Lesionado == 0){
					indiceAux = i;
					defAtt = jugadores[i].LevelDeff+jugadores[i].ActualEnergy;
					encontradoJugador = true;
				}
			}
			if(encontradoJugador)
				jugadores[indiceAux].Jugando = true;
			cont = 0;
		}
		//cambiando por ataque
		if(cambiarPor == 2){
			indiceAux = 0; //indice del jugador que meteremos
			int defAtt = 0;
			//miraremos el que tenemos disponible que mas jugardor de ataque tenga
			for(int i = 0; i < numplayers; i++){
				//Miraremos si el jugador que no esta jugando tiene mejor suma attensa y energia
				if((jugadores[i].LevelAtt)+jugadores[i].ActualEnergy > defAtt && !jugadores[i].Jugando && jugadores[i].Expulsado == 0 && jugadores[i].Lesionado == 0){
					indiceAux = i;
					defAtt = jugadores[i].LevelAtt+jugadores[i].ActualEnergy;
					encontradoJugador = true;
				}
			}
			if(encontradoJugador)
				jugadores[indiceAux].Jugando = true;
			cont = 0;
		}
		//cambiando por valores de jugadores jovenes y buenos
		if(cambiarPor == 3){
			indiceAux = 0; //indice del jugador que meteremos
			int promesaEnergia = 0;
			//miraremos el que tenemos disponible que mas promesa y energia tenga
			for(int i = 0; i < numplayers; i++){
				//Miraremos si el jugador que no esta jugando tiene mejor suma attensa y energia
				if((jugadores[i].LevelPromise*2)+jugadores[i].ActualEnergy > promesaEnergia && !jugadores[i].Jugando && jugadores[i].Expulsado == 0 && jugadores[i].Lesionado == 0){
					indiceAux = i;
					promesaEnergia = jugadores[i].LevelPromise*2+jugadores[i].ActualEnergy;
					encontradoJugador = true;
				}
			}
			if(encontradoJugador)
				jugadores[indiceAux].Jugando = true;
			cont = 0;
		}
		// With nobody brought on, only the injured go off.
		encontradoJugador = !encontradoJugador;
		
		//Los que estan lesionados los sacamos de en medio
		for(int i = 0; i < numplayers; i++){
			if(jugadores[i].Jugando && jugadores[i].Lesionado > 0){
				jugadores[i].Jugando = false;
				encontradoJugador = true;
			}
		}
		//si los que hemos metido no estan lesionados sacamos el que menos energia tiene
		if(!encontradoJugador){
			//buscamos el que menos tiene para sustituir
			for(int i = 0; i<numplayers; i++){
				if(jugadores[i].Jugando && jugadores[i].ActualEnergy < energyJugador){
					indiceAux = i;
					energyJugador = jugadores[i].ActualEnergy;
				}
			}
			jugadores[indiceAux].Jugando = false;
		}
	}
	
	
	public void recuperaEnergySemanalLesionadosExpulsados(bool esLiga){
		bool estaJugando = false;
		
		int recEnergy = 0;
		//Le damos una desgaste/Recup extrar nsegun de jugir o no
		for(int i=0;i<NumPlayers; i++){
			recEnergy = 0;
			//comrpobamodo primero si estan lesionado o sancionados
			if(jugadores[i].Lesionado == 0){
				//comprobamos si ha jugado o no el ultimo partido
				estaJugando = jugadores[i].Jugando;
				//si no ha jugado recupera mas
				if(!estaJugando){
					recEnergy = 60;
					//si es copa o euro perdera mas
					if(!esLiga){
						recEnergy = 30;
					}
				}
				//Si estamos en liga
				if (esLiga){
					// In the league, for example, energy 500, not played (+60), age 27 (+18) and
					// resistance 70 (+280) gives 500+70+60+18+280 = 928.
					jugadores[i].ActualEnergy = jugadores[i].ActualEnergy + 70 + recEnergy + (45 - jugadores[i].Years) + jugadores[i].LevelResistance*4;
				}
				//Si estamos en euro o copa
				else{
					jugadores[i].ActualEnergy = jugadores[i].ActualEnergy + 40 + (45 - jugadores[i].Years) + jugadores[i].LevelResistance*3;
				}
			}
			//tanto si esta lesioando actualmente o no se le han de resondar la disminucion de partido
			if(jugadores[i].Expulsado > 0){
				jugadores[i].Expulsado--;
			}
			//tanto si esta lesioando actualmente o no se le han de resondar la disminucion de lesion
			if(jugadores[i].Lesionado > 0){
				//esta con toque negativos, el staff medico h de estar a un nivel 99
				//el staff medico de mas nivel mayor progresion
				if(StaffMedico < 75){
					jugadores[i].Lesionado--;
				}
				if(StaffMedico >= 75 && StaffMedico < 85){
					jugadores[i].Lesionado = jugadores[i].Lesionado - UnityEngine.Random.Range(1, 3);
				}
				if(StaffMedico >= 85 && StaffMedico < 95){
					jugadores[i].Lesionado = jugadores[i].Lesionado - UnityEngine.Random.Range(1, 4);
				}
				if(StaffMedico >= 95){
					jugadores[i].Lesionado = jugadores[i].Lesionado - UnityEngine.Random.Range(2, 4);
				}
				//no llegara a numeros negativos
				if(jugadores[i].Lesionado < 0)
					jugadores[i].Lesionado =0;
			}
			
			//no dejamos en negativo ni en mas del total permisible 1200
			if(jugadores[i].ActualEnergy > 1200)
				jugadores[i].ActualEnergy = 1199;
			if(jugadores[i].ActualEnergy < -100)
				jugadores[i].ActualEnergy = -100;
		}
		
		//Actualizamos el aguante medio del equipo
		int mediaEnergy = 0;
		for(int i = 0; i< numplayers;i++){
			mediaEnergy +=jugadores[i].ActualEnergy;
		}
		energy = Mathf.RoundToInt( mediaEnergy / numplayers);
		
		//el numero de lesionado y expulsado del equipo:
		lesionados = 0;
		for(int i = 0; i < NumPlayers; i++)
		{
			//si un jugador esta lesionado, incrementamos los lesionados del equipo
			if(jugadores[i].Lesionado > 0)
				lesionados++;
		}
		expulsados = 0;
		for(int i = 0; i < NumPlayers; i++)
		{
			//si un jugador esta expulsado, incrementamos los expulsados del equipo
			if(jugadores[i].Expulsado > 0)
				expulsados++;
		}
	}
	
	

	//Funcion que actualizara los valores de media de cada posicion una vez 
	//hechos las alteraciones en los jugadores junto con
	//la media global del club
	public void calculaLevelClub(){
		int media = 0;
		int cont = 0;
		//calculando medias por posiciones
		for(int i = 0;i<numplayers;i++){
			if(jugadores[i].Pos == 0){
				cont++;
				media += jugadores[i].LevelMedia;
			}
		}
		// A position with no players would divide by zero; a sale is only offered from a position
		// that keeps at least one player (ponPosibleVenta).
		levelGK = Mathf.RoundToInt(media/cont);
		cont = 0;
		media = 0;
		
		for(int i = 0;i<numplayers;i++){
			if(jugadores[i].Pos == 1){
				cont++;
				media += jugadores[i].LevelMedia;
			}
		}
		levelDef = Mathf.RoundToInt(media/cont);
		cont = 0;
		media = 0;
		
		for(int i = 0;i<numplayers;i++){
			if(jugadores[i].Pos == 2){
				cont++;
				media += jugadores[i].LevelMedia;
			}
		}
		levelMed = Mathf.RoundToInt(media/cont);
		cont = 0;
		media = 0;
		
		for(int i = 0;i<numplayers;i++){
			if(jugadores[i].Pos == 3){
				cont++;
				media += jugadores[i].LevelMedia;
			}
		}
		levelAtt = Mathf.RoundToInt(media/cont);
		cont = 0;
		media = 0;
		
		//ahora todos los jugadores hacen la media conjunta del equipo
		int promesa, energia, energiaTotal, edadMedia;
		promesa = 0;
		energia = 0;
		energiaTotal = 0;
		edadMedia = 0;
		for(int i = 0; i < NumPlayers; i++)
		{
			promesa += jugadores[i].LevelPromise;
			energia += jugadores[i].LevelResistance;
			energiaTotal += jugadores[i].ActualEnergy;
			edadMedia += jugadores[i].Years;
		}
		levelPromesa = Mathf.RoundToInt(promesa / numplayers);
		levelEnergy = Mathf.RoundToInt(energia / numplayers);
		level = Mathf.RoundToInt((levelGK+levelDef+levelMed+levelAtt+levelEnergy+staffMedico+staffOjeador+staffManager)/8);
		energy = Mathf.RoundToInt(energiaTotal / numplayers);
		teamOld = Mathf.RoundToInt(edadMedia / numplayers);
	}
	
	
	//Funcion que cada 52 semanas la llamaremos para realizar los efectos de temporada
	// Aumentar una unidad sus años
	// Restaurar energia, y lesionados
	// bajar la media del jugador
	public void pasaUnaTemporada(){
		//----Comienzo nueva temporada jugadores un año mas
		for(int i = 0; i< NumPlayers; i++){
			jugadores[i].Years++;
			jugadores[i].Lesionado = 0;
			jugadores[i].Expulsado = 0;
			// Energy restarts at 700..849+2*resistance, because the upper bound is exclusive.
			jugadores[i].ActualEnergy = UnityEngine.Random.Range(700,850+jugadores[i].LevelResistance*2);
			// Promise falls by 3 to 7 each season. mejoraPlayers clamps it at 0.
			jugadores[i].LevelPromise = jugadores[i].LevelPromise - UnityEngine.Random.Range(3,8);
			//si es un jugador mayor de 32 años bajara entre 1 y 5 en att y def. A los 36 añoskkkkk sera p20
			//ven medio. si es de 37 sera p10 y medio.
			if(jugadores[i].Years > 32){
				jugadores[i].LevelAtt = jugadores[i].LevelAtt - UnityEngine.Random.Range(1,6);
				jugadores[i].LevelDeff = jugadores[i].LevelDeff - UnityEngine.Random.Range(1,6);
				jugadores[i].LevelResistance = jugadores[i].LevelResistance - UnityEngine.Random.Range(1,6);
			}
			if(jugadores[i].Years > 36){
				jugadores[i].LevelAtt = jugadores[i].LevelAtt - UnityEngine.Random.Range(1,6);
				jugadores[i].LevelDeff = jugadores[i].LevelDeff - UnityEngine.Random.Range(1,6);
				jugadores[i].LevelResistance = jugadores[i].LevelResistance - UnityEngine.Random.Range(1,10);
			}
			
			//$ no dejamos que bajen de 10 en ninguno
			if(jugadores[i].LevelAtt < 10)
				jugadores[i].LevelAtt = UnityEngine.Random.Range(5,10);
			if(jugadores[i].LevelDeff < 10)
				jugadores[i].LevelDeff = UnityEngine.Random.Range(5,10);
			if(jugadores[i].LevelResistance < 10)
				jugadores[i].LevelResistance = UnityEngine.Random.Range(5,10);
			
			// Each player's average must be recalculated before calculaLevelClub reads LevelMedia.
			jugadores[i].calculaMedia();
		}
		
		//ahora le toca a las  medias totales
		calculaLevelClub();
	}
	
	
	//Funcion cada final de temporada, para mejorar la media de los equipos
	//que juegan en segunda ahora en primera
	public void mejoraPlayers(){
		int dificultadProgreso = 0;

		//Para cada jugador
		for(int i=0; i<numplayers;i++){
			dificultadProgreso = 0;
			//$ el minimo es 0 o por defecto
			if(jugadores[i].LevelPromise < 0)
				jugadores[i].LevelPromise = 0;
			//FACTOR PUNTOS (aumentado dificultad)
			//los jugadores son mas jovenes mejoran mas
			if(jugadores[i].Years < 20)//Aumentado punto de dificultad
				dificultadProgreso++;
			// A player under 20 meets both conditions and gets +2.
			if(jugadores[i].Years < 25)//Aumentado punto de dificultad
				dificultadProgreso++;
			//a mayor promesa del jugador mas puntos en mejorar
			dificultadProgreso += Mathf.Abs(jugadores[i].LevelPromise/15);//15 en vez de 120
			
				//Por cada nivel por encima de 75 del staff se le suma un punto a la pregunta sobra dificultad
				//si el staff es superior siempre habra mejoras
				if(StaffManager >= 75 && StaffManager < 85 && jugadores[i].LevelPromise > 70){//Aumentado punto de dificultad
					dificultadProgreso++;
				}
				if(StaffManager >= 85 && StaffManager < 95 && jugadores[i].LevelPromise > 60){//Aumentado punto de dificultad
					dificultadProgreso += 2;
				}
				if(StaffManager >= 95 && jugadores[i].LevelPromise > 55){//Aumentado punto de dificultad
					dificultadProgreso += 3;
				}
				//$ Pusimos en un momento que no mejorara mas de 3 pero lo quitamos
			if(dificultadProgreso > 5){
				dificultadProgreso = dificultadProgreso - UnityEngine.Random.Range(1,4);
			}
			
			//$ Para mejorar volvemos a dividir la dificultad.
			//$ Ponemos un minimo de now
			//$ con esto conseguimos que no este tan fácilmente el subir media
			dificultadProgreso = (int)Mathf.Round(dificultadProgreso / 2);
			// Ahora es mas dificil mejorar m media
			if(jugadores[i].LevelMedia > 80){
				//$ aumentamos la dificultad
				dificultadProgreso = Mathf.Abs(dificultadProgreso/2);
			}
			if(jugadores[i].LevelMedia > 90){
				dificultadProgreso = Mathf.Abs(dificultadProgreso/2);
			}
			//Mejoramos de att, def y energy
			jugadores[i].LevelAtt = jugadores[i].LevelAtt + UnityEngine.Random.Range(0,dificultadProgreso);
			jugadores[i].LevelDeff = jugadores[i].LevelDeff + UnityEngine.Random.Range(0,dificultadProgreso);
			jugadores[i].LevelResistance = jugadores[i].LevelResistance + UnityEngine.Random.Range(0,dificultadProgreso);
				
			jugadores[i].calculaMedia();
		}
		//ahora actualizamos la media total del equipo
		calculaLevelClub();
	}
	
	//funciones de fichar y venta de jugadores
	public void fichaJugador(Jugador jug){
		// numplayers is incremented together with the list so the count stays in step, and the
		// averages are then recomputed.
		jugadores.Add(jug);
		numplayers++;
		calculaLevelClub();
	}
	
	public void vendeJugador(int indiceVenta){
		// Removing a player shifts later indices down by one. Callers holding indices must refresh
		// them.
		jugadores.RemoveAt(indiceVenta);
		numplayers--;
		calculaLevelClub();
	}
	
	//Funcion para descargar al jugador concreto
	public Jugador dameJugador(int index){
		// A negative index is not caught and throws. An index at or beyond numplayers returns
		// null.
		if(index < numplayers)
		return jugadores[index];
		else
			return null;
	}
	
	//Funcion para sacar el jugador con mas deff
	public Jugador dameJugadorMejorDef(){
		int mejorDef = 0;
		int indice= 0;
		//buscamos el primero en defensa
		for(int i=0; i < numplayers; i++){
			// If nobody is playing, index 0 is returned. dameJugadorMejorAtt does the same.
			if(jugadores[i].LevelDeff> mejorDef && jugadores[i].Jugando){
				indice = i;
				mejorDef = jugadores[i].LevelDeff;
			}
		}
		return jugadores[indice];
	}
	
	//Funcion para sacar el jugador con mas att
	public Jugador dameJugadorMejorAtt(){
		int mejorAtt = 0;
		int indice= 0;
		for(int i=0; i < numplayers; i++){
			if(jugadores[i].LevelAtt> mejorAtt && jugadores[i].Jugando){
				indice = i;
				mejorAtt = jugadores[i].LevelAtt;
			}
		}
		return jugadores[indice];
	}
	
	/// <summary>
	/// 1-3 select the club's colour slots. Any other value falls back to color1.
	/// </summary>
	public UnityEngine.Color32 dameColor(int colorEquipo){
		switch(colorEquipo){
			case 1:
				return dameColorValor(color1);
			case 2:
				return dameColorValor(color2);
			case 3:
				return dameColorValor(color3);
			default:
				return dameColorValor(color1);
		}
	}
	
	/// <summary>
	/// Indices 1-12 map to fixed colours. Any other value gives opaque white.
	/// </summary>
	public UnityEngine.Color32 dameColorValor(int  indexColor){
		UnityEngine.Color32 color;
		switch(indexColor){
			//color blanco
			case 1:
				color = new UnityEngine.Color32(255,255,255,255);
				break;
			//color negro
			case 2:
				color = new UnityEngine.Color32(0,0,0,255);
				break;
			//color rojo
			case 3:
				color = new UnityEngine.Color32(255,0,0,255);
				break;
			//color azul marino
			case 4:
			//color azuloscuro
				color = new UnityEngine.Color32(0,0,255,255);
				break;
			//color verde
			case 5:
				color = new UnityEngine.Color32(102,153,0,255);
				break;
			//color amarillo
			case 6:
				color = new UnityEngine.Color32(242,204,0,255);
				break;
			//color azul celeste
			case 7:
				color = new UnityEngine.Color32(25,25,178,255);
				break;
			//color granate
			case 8:
				color = new UnityEngine.Color32(178,51,51,255);
				break;
			//color rosa
			case 9:
				color = new UnityEngine.Color32(229,127,229,255);
				break;
			//color azul claro
			case 10:
				color = new UnityEngine.Color32(25,229,255,255);
				break;
			//color purpura
			case 11:
				color = new UnityEngine.Color32(216,30,229,255);
				break;
			//color naranja
			case 12:
				color = new UnityEngine.Color32(252,127,0,255);
				break;
			default:
				color = new UnityEngine.Color32(255,255,255,255);
				break;
		}
		return color;
	}


	//setter y getter
	public string teamName{
		get{
			return this.nombre;
		}
		set{
			nombre = value;
		}
	}

	public int LevelGK{
		get{
			return this.levelGK;
		}
		set{
			levelGK = value;
		}
	}
	
	public int LevelDef{
		get{
			return this.levelDef;
		}
		set{
			levelDef = value;
		}
	}
	
	public int LevelMed{
		get{
			return this.levelMed;
		}
		set{
			levelMed = value;
		}
	}
	
	public int LevelAtt{
		get{
			return this.levelAtt;
		}
		set{
			levelAtt = value;
		}
	}
	
	public int LevelPromesa{
		get{
			return this.levelPromesa;
		}
		set{
			levelPromesa = value;
		}
	}
	
	public int EstadioTipo{
		get{
			return this.estadioTipo;
		}
		set{
			estadioTipo = value;
		}
	}
	
	public int Level{
		get{
			return this.level;
		}	
		set{
			level = value;
		}
	}
	
	public int LevelEURO{
	get{
			return this.levelEuro;
		}
		set{
			levelEuro = value;
		}
	}
	
	public int LevelAficion{
		get{
			return this.levelAficion;
		}
		set{
			levelAficion = value;
		}
	}
	
	public int LevelCopa{
	get{
			return this.levelCopa;
		}
		set{
			levelCopa = value;
		}
	}
	
	public int LevelLiga{
		get{
			return this.levelLiga;
		}
		set{
			levelLiga = value;
		}
	}

	//set y get variacionLevelEURO
	public int  VariacionLevelEURO{
	get{
			return this.variacionLevelEuro;
		}
		set{
			variacionLevelEuro = value;
		}
	}
	
	public int VariacionLevelAficion{
	get{
			return this.variacionLevelAficion;
		}
		set{
			variacionLevelAficion = value;
		}
	}
	
	public int VariacionLevelCopa{
	get{
			return this.variacionLevelCopa;
		}
		set{
			variacionLevelCopa = value;
		}
	}
	
	public int VariacionLevelLiga{
	get{
			return this.variacionLevelLiga;
		}
		set{
			variacionLevelLiga = value;
		}
	}

	public int LevelEnergy{
		get{
			return this.levelEnergy;
		}		
		set{
			levelEnergy = value;
		}
	}

	public int Energy{
		get{
			return this.energy;
		}
		set{
			energy = value;
		}
	}

	public int TeamOld{
		get{
			return this.teamOld;
		}
		set{
			teamOld = value;
		}
	}
	
	//set y get del staff_medico
	public int StaffMedico{
		get{
			return this.staffMedico;
		}	
		set{
			staffMedico = value;
		}
	}

	//set y get del staff_Ojeador
	public int StaffOjeador{
		get{
			return this.staffOjeador;
		}	
		set{
			staffOjeador = value;
		}
	}

	//set y get del staff_Manager
	public int StaffManager{
		get{
			return this.staffManager;
		}	
		set{
			staffManager = value;
		}
	}

	//set y get del Tam_Estadio
	public int TamEstadio{
		get{
			return this.tamEstadio;
		}	
		set{
			tamEstadio = value;
		}
	}

	//set y get de PrecioTicket
	public int PrecioTicket{
		get{
			return this.precioTicket;
		}	
		set{
			precioTicket = value;
		}
	}
	
	public int NumPlayers	{
		get{
			return this.numplayers;
		}
		set{
			numplayers = value;
		}
	}
	//-- inicio de los estados de partido y emocional
	//---

	public int Moral{
		get{
			return this.moral;
		}
		set{
			moral = value;
		}
	}


	
	public int Strategy{
		get{
			return this.strategy;
		}
		set{
			strategy = value;
		}
	}
	
	public int DeffAtt{
		get{
			return this.deffAtt;
		}
		set{
			deffAtt = value;
		}
	}
	
	public int Color1{
		get{
			return this.color1;
		}
		set{
			color1 = value;
		}
	}
	
	public int Color2{
		get{
			return this.color2;
		}
		set{
			color2 = value;
		}
	}

	public int Color3{
		get{
			return this.color3;
		}
		set{
			color3 = value;
		}
	}
	
	public int Estilo{
		get{
			return this.estilo;
		}
		set{
			estilo = value;
		}
	}

	public bool EnCopa{
		get{
			return this.enCopa;
		}
		set{
			enCopa = value;
		}
	}

	public bool EnEuro{
		get{
			return this.enEuro;
		}
		set{
			enEuro = value;
		}
	}

	public int Expulsados{
		get{
			return this.expulsados;
		}
		set{
			expulsados = value;
		}
	}

	public int Lesionados{
		get{
			return this.lesionados;
		}
		set{
			lesionados = value;
		}
	}
	
	public int Season{
		get{
			return this.season;
		}
		set{
			season = value;
		}
	}
}
