/*
 * Drives a main menu whose button handlers play a click, then load a scene, quit, open an external
 * page, or swap which of two canvases is enabled. A language flag saved in PlayerPrefs (0 English,
 * 1 Spanish) decides the labels that ponIdioma writes into eight Text objects found by name. Awake
 * must run before any handler that plays a click, because it looks up the shared AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadGameControlScenes : MonoBehaviour {
	public Canvas canvasMenu,canvasMenuOpciones;
	public AudioClip clickBasico,clickStart;
	AudioSource sourceSound;

	void Awake() 
	{
		// GameObject.Find returns null when no active object has this name, and GetComponent then
		// throws.
		sourceSound = GameObject.Find ("AudioSource").GetComponent<AudioSource> ();
		ponIdioma ();
	}
	public void cambiarEscena (string nombre)
	{
		sourceSound.PlayOneShot (clickStart, 1);
		print ("Cambiando a la escena"+nombre);
		SceneManager.LoadScene(nombre);
	}
	public void salir()
	{
		print ("saliendo..");
		sourceSound.PlayOneShot (clickBasico, 1);
		Application.Quit();
	}
	public void clicarTwitter()
	{
		sourceSound.PlayOneShot (clickBasico, 1);
		Application.OpenURL("https://twitter.com/StudioHandle");
	}
	public void clicarYoutube()
	{
		sourceSound.PlayOneShot (clickBasico, 1);
		Application.OpenURL("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID?view_as=subscriber");
	}
	public void clicaResetTeam()
	{
		// Overwrites the saved team keys with fixed starting values; it plays no click and does
		// not touch the labels or canvases.
		PlayerPrefs.SetInt ("partidaEmpezada", 0);
		PlayerPrefs.SetInt ("LevelBasicoClub", 0);
		PlayerPrefs.SetInt ("Color1", 2);
		PlayerPrefs.SetInt ("Color2", 3);
		PlayerPrefs.SetInt ("Color3", 1);
		PlayerPrefs.SetInt ("EstiloCamiseta", 1);
		PlayerPrefs.SetString ("NombreTeam","NEW");
		PlayerPrefs.SetInt ("EstadioTipo", 0);
		PlayerPrefs.SetInt ("indexTeam", -1);
	}
	public void clicaCambiaLenguaje()
	{
		// Any stored value other than 0 flips to 0, so 0 becomes 1, 1 becomes 0, and 5 also
		// becomes 0.
		int nl=PlayerPrefs.GetInt ("Lenguaje0English1Espanol",0);
		if (nl == 0) {
			nl=1;
		} else {
			nl=0;
		}
		PlayerPrefs.SetInt ("Lenguaje0English1Espanol",nl);

		ponIdioma();
	}
	public void ponIdioma()
	{
		// Each lookup repeats on every call, and each named label must be active and present or
		// this method throws.
		Text txReset=GameObject.Find("ResetButtonText").GetComponent<Text>();
		Text txLenguaje=GameObject.Find("LanguageButtonText").GetComponent<Text>();
		Text txStats=GameObject.Find("StatsButtonText").GetComponent<Text>();
		Text txLogros=GameObject.Find("AchievementsButtonText").GetComponent<Text>();
		Text txBack=GameObject.Find("BackText").GetComponent<Text>();
		Text txPlay=GameObject.Find("PlayButtonText").GetComponent<Text>();
		Text txMenu=GameObject.Find("MenuButtonText").GetComponent<Text>();
		Text txExit=GameObject.Find("SalirText").GetComponent<Text>();
		// A stored value other than 0 or 1 matches neither branch, so the labels keep their
		// current text.
		int nl=PlayerPrefs.GetInt ("Lenguaje0English1Espanol",0);
		if(nl==0){
			txReset.text="Reset Team";
			txLenguaje.text="LANGUAGE: ENGLISH";
			txLenguaje.color=Color.blue;
			txStats.text="Stats";
			txLogros.text="Achievements";
			txBack.text="BACK";
			txPlay.text="PLAY";
			txMenu.text="Options";
			txExit.text="EXIT";
		}
		if(nl==1){
			txReset.text="Resetea Equipo";
			txLenguaje.text="IDIOMA: ESPANOL";
			txLenguaje.color=Color.red;
			txStats.text="CLASIFICACION";
			txLogros.text="LOGROS";
			txBack.text="VOLVER";
			txPlay.text="JUGAR";
			txMenu.text="Opciones";
			txExit.text="SALIR";
		}
	}
	public void abreMenuOpciones()
	{
		sourceSound.PlayOneShot (clickBasico, 1);
		canvasMenuOpciones.enabled = true;
		canvasMenu.enabled = false;	
		// Relabels after the swap so the options canvas shows the current language; volverMenu
		// does not relabel.
		ponIdioma ();
	}
	public void volverMenu()
	{
		sourceSound.PlayOneShot (clickBasico, 1);
		canvasMenuOpciones.enabled = false;
		canvasMenu.enabled = true;
	}
}
