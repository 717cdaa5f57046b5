/*
 * Drives the game's menu screens from a single MonoBehaviour whose integer estadoBase records
 * which screen is active. Start either begins a new game or restores a saved one, depending on a
 * PlayerPrefs flag. Update scrolls a ticker text while on screen 0 and counts down frames for a
 * black overlay canvas, opening a follow-up window when the count ends. clickBack uses estadoBase
 * to choose between loading another scene and returning to window 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public partial class GameControl : MonoBehaviour {
	private int indexTeam=-1;
	

	private bool finalTemporada;
	
	private int semanaActual;
	
	private int semanaLiga;
	
	private int semanaCopa;
	
	private int semanaEuro;
	
	private int semanas;
	
	public MyClub myClub;
	
	private LigaEsp myLiga;
	
	private int clubLevel;
	
	public int[] equipos;
	
	public Equipos equipoRival;
	
	public EquiposEuropa equipoRivalEuro;
	
	public int[] equiposCopa;
	public int[] equiposEuro;
	
	private int sumatorioPosicionDespido;
	
	private int semanasEnAvisoDespido;
	
	private int estadoBase;
	
	private int estadoManager;

	public Camera cam;
	
	public Canvas canvasNiveles;
	public Canvas canvasClasificacion;
	public Canvas canvasCalendar;
	public Canvas canvasFichaje;
	public Canvas canvasStaff;
	public Canvas canvasStadiumBig;
	public Canvas canvasStadiumTicket;
	public Canvas canvasCambios;
	public Canvas canvasPartido;
	public Canvas canvasNewTeam;
	public Canvas canvasNegro;
	public Canvas canvasViewTeam;
	public Canvas canvasClub;
	public Canvas canvasBotonesMenu;
	public Canvas canvasBotonesBack;
	public Canvas canvasBotonesNoYes;
	public Canvas canvasBotonesGoBig;
	public UIPolygon poligonoCalendario;
	public UIPolygon poligonoCalendarioInterior;
	public UIPolygon poligonoFichaje;
	public UIPolygon poligonoFichajeInterior;

	public Sprite[] energySprites;
	
	private int cambiosPreMatch=0;
	
	private int valorEnergyTitulares=0;
	
	private int valorNivelTitulares=0;
	
	private Partido partido;
	
	/// <summary>
	/// Frame countdown for the black overlay: a positive value keeps it shown and is decremented
	/// each frame, 0 hides it once, and -1 means idle.
	/// </summary>
	private int canvasNegroVisible=-1;
	
	/// <summary>
	/// Read when the overlay countdown ends: 1 opens window 3 with the GoBig buttons, and 2 opens
	/// window 0.
	/// </summary>
	private int jugandoPartido=0;
	
	private string textInfoMatch=string.Empty;
	
	private int indiceClasificacionMostrando;
	
	public int longitudScrollLateral;
	
	private Text myTextScrollLateral;
	
	private float posX;
	
	private Text textoNegro;
	
	private Image imagenRPG;
	
	private Jugador posibleFichaje;
	
	private Jugador jugadorPosibleVenta;
	
	private int indiceJugadorPosibleVenta;
	
	private int indiceStaffOfrecido;
	
	private int nivelStaffOfrecido;
	
	private int tipoEstadioNewTeam=1;
	
	private bool vieneDePartido;
	public Sprite lineas1;
	public Sprite lineas2;
	public Sprite lineas3;
	public Sprite pelo1;
	public Sprite pelo2;
	public Sprite pelo3;
	public Sprite pelo4;
	public Sprite pelo5;
	public Sprite pelo6;
	public Sprite pelo7;
	public Sprite pelo8;
	public Sprite pelo9;
	public Sprite pelo10;
	public Sprite pelo11;
	public Sprite barba1;
	public Sprite barba2;
	public Sprite barba3;
	public Sprite barba4;
	public Sprite barba5;
	
	private bool poniendoAvisoDespido;
	
	private int cambioPor;
	
	private int jugadorMostrando;
	public AudioClip clickBasico;
	public AudioClip clickStart;
	public AudioClip avisoDes;
	public AudioClip sonidoDinero;
	public AudioClip sonidoAficionContenta;
	public AudioClip sonidoGolFavorLargo;
	public AudioClip sonidoGolFavorCorto;
	public AudioClip sonidoGolContraLargo;
	public AudioClip sonidoGolContraCorto;
	public AudioClip sonidoSacaPeores;
	public AudioClip sonidoSacaMejores;
	public AudioClip sonidoRoja;
	public AudioClip sonidoAmbulancia;
	public AudioClip sonidoAficionCabreada;
	public AudioClip sonidoVictoriaGrande;

	private AudioSource sourceSound;
	
	private int language;
	
	void Start () {
		cam = GameObject.Find("Main Camera").GetComponent<Camera>();
		sourceSound = GameObject.Find("AudioSource").GetComponent<AudioSource>();
		// A missing key gives 0.
		language=PlayerPrefs.GetInt("Lenguaje0English1Espanol", 0);
		canvasNegro.enabled=false;
		todosPanelesFuera();
		todosBotonesFuera();
		myTextScrollLateral=GameObject.Find("TextScrollLateral").GetComponent<Text>();
		
		// When the flag is 0 or unset, estadoBase becomes -1 and the new-team window opens.
		// Otherwise cargarPartida runs before estadoBase is set to 0, and the level canvas is
		// refreshed only after window 0 is open.
		int hayPartidaGuardada=PlayerPrefs.GetInt("partidaEmpezada", 0);
		if (hayPartidaGuardada==0) {
			estadoBase=-1;
			nuevaVentana(-1);
		}else{
			cargarPartida();
			estadoBase=0;
			nuevaVentana(0);
			actualizaCanvasNiveles();
		}
	}
	
	void Update () {
		if (estadoBase==0) {
		myTextScrollLateral=GameObject.Find("TextScrollLateral").GetComponent<Text>();
		// With a frame time under one second, the cast gives 0, so this branch applies and the
		// text moves 2 units left per frame.
		if ((int)Mathf.Abs(Time.deltaTime)%3==0){
			posX=myTextScrollLateral.transform.position.x-2;
		}
		if ((int)Mathf.Abs(Time.deltaTime)%3==1){
			posX=myTextScrollLateral.transform.position.x-1;
		}
		if ((int)Mathf.Abs(Time.deltaTime)%3==2){
			posX=myTextScrollLateral.transform.position.x-1;
		}
		Debug.Log("Unity Editor");

		myTextScrollLateral.transform.position=new Vector3(posX,myTextScrollLateral.transform.position.y,myTextScrollLateral.transform.position.z);
		
		// With longitudScrollLateral at 400, the text wraps once x drops below -2480 and restarts
		// at 3075.
		if (myTextScrollLateral.transform.position.x<-1280-longitudScrollLateral*3) {
			myTextScrollLateral.transform.position=new Vector3(3075.0f,myTextScrollLateral.transform.position.y,myTextScrollLateral.transform.position.z);
		}
		}
		// The text and image are looked up again on every frame the overlay is shown.
		if (canvasNegroVisible>0) {
			canvasNegroVisible--;
			canvasNegro.enabled=true;
			textoNegro=GameObject.Find("TextNegro").GetComponent<Text>();
			imagenRPG=GameObject.Find("ImageRecuadro").GetComponent<Image>();
			if (textoNegro.text==string.Empty && !imagenRPG.enabled) {
				imagenRPG.enabled=false;
			}
			string s=textoNegro.text;
			// The framed image stays hidden for a dismissal warning or an empty message and is
			// shown only for other text.
			if (poniendoAvisoDespido||s.Length==0) {
				imagenRPG.enabled=false;
			}else{
				imagenRPG.enabled=true;
			}
		}
		// Setting the count to -1 makes this block run once per countdown rather than on every
		// frame.
		if (canvasNegroVisible==0) {
			canvasNegroVisible=-1;
			canvasNegro.enabled=false;
			if (jugandoPartido==1) {
				nuevaVentana(3);
				canvasBotonesGoBig.enabled=true;
			}
			if (jugandoPartido==2) {
				nuevaVentana(0);
			}
		}
	}
	
	/// <summary>
	/// The name is used only on the initial screen, where it chooses the scene to load.
	/// </summary>
	public void clickBack(string nombre){
		if (estadoBase==-1) {
			sourceSound.PlayOneShot(clickBasico, 0.5F);
			SceneManager.LoadScene(nombre);
		}
		// Screens 1, 12 and 13 play a quieter click than the initial screen. Screen 2 returns the
		// same way with no sound. Any other estadoBase does nothing.
		if (estadoBase==1 || estadoBase==12 || estadoBase==13) {
			sourceSound.PlayOneShot(clickBasico, 0.2F);
			todosPanelesFuera();
			todosBotonesFuera();
			nuevaVentana(0);
		}
		if (estadoBase==2) {
			todosPanelesFuera();
			todosBotonesFuera();
			nuevaVentana(0);
		}
	}
}
