/*
 * Edits a team kit in which the shirt, stripe and shorts Images each cycle through twelve colours,
 * a style button steps through stripe patterns, and letter buttons step a one-character Text.
 * Awake caches the audio source and Start caches the three Images, so every handler depends on
 * both having run. Each colour or style change is saved to PlayerPrefs through guardaDatos.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GoogleMobileAds.Api;


public class ControlNewTeam : MonoBehaviour {
    private Image Pantalon;
    private Image Camiseta;
    private Image Lineas;
    public Sprite lineas1;
    public Sprite lineas2;
    public Sprite lineas3;
    public AudioClip clickBasico;
    private AudioSource sourceSound;
    /// <summary>
    /// Ranges over 0 to 3, where 0 hides the stripe image and 1 to 3 select lineas1 to lineas3.
    /// </summary>
    private int estilo = 1;
    /// <summary>
    /// The palette is indexed 1 to 12 by ponColorEnImagen.
    /// </summary>
    Color32 color1 = new Color32(255, 255, 255, 255);
    Color32 color2 = new Color32(0, 0, 0, 255);
    Color32 color3 = new Color32(255, 0, 0, 255);
    Color32 color4 = new Color32(0, 0, 255, 255);
    Color32 color5 = new Color32(102, 153, 0, 255);
    Color32 color6 = new Color32(242, 204, 0, 255);
    Color32 color7 = new Color32(25, 25, 178, 255);
    Color32 color8 = new Color32(178, 51, 51, 255);
    Color32 color9 = new Color32(229, 127, 229, 255);//rosa
    Color32 color10 = new Color32(25, 229, 255, 255);//turquesa
    Color32 color11 = new Color32(216, 30, 229, 255);//fuccia
    Color32 color12 = new Color32(252, 127, 0, 255);

    /// <summary>
    /// The starting indexes for shirt, stripes and shorts reach the Images and PlayerPrefs only
    /// after a button changes them.
    /// </summary>
    int indexColor1 = 2, indexColor2 = 3, indexColor3 = 1;
    // Use this for initialization
    void Awake () {
        
        // Awake runs before Start, so the click sound is ready before any Image lookup.
        sourceSound = GameObject.Find("AudioSource").GetComponent<AudioSource>();
    }
    /// <summary>
    /// Steps the first character back one code point and wraps 'A' to 'Z'. For example, "C" becomes
    /// "B" and "A" becomes "Z". The label is replaced by that single character, so any extra
    /// characters are dropped, and an empty text makes word[0] throw.
    /// </summary>
    public void ArrLetra (string botonArribaClub) {
		sourceSound.PlayOneShot(clickBasico, 1f);
		Text txtCampo = GameObject.Find (botonArribaClub).GetComponent<Text> ();
		// Each letter change stores -1 under "indexTeam".
		PlayerPrefs.SetInt ("indexTeam", -1);
		string word=txtCampo.text;
		char a=word [0];
		if (a=='A') {
			a='Z';
		}else{
			a--;
		}
		word = a.ToString();
		print ("Arriba letra 1: " + a.ToString());
		txtCampo.text = word;
	}

	/// <summary>
	/// Mirrors ArrLetra forward: "M" becomes "N" and "Z" wraps to "A".
	/// </summary>
	public void AbaLetra (string botonArribaClub) {
		sourceSound.PlayOneShot(clickBasico, 1f);
		Text txtCampo = GameObject.Find (botonArribaClub).GetComponent<Text> ();
		PlayerPrefs.SetInt ("indexTeam", -1);
		string word=txtCampo.text;
		char a=word [0];
		if (a=='Z') {
			a='A';
		}else{
			a++;
		}
		word = a.ToString();
		print ("Arriba letra 1: " + a.ToString());
		txtCampo.text = word;
	}

	 void Start()
    {
        Pantalon = GameObject.Find("ImagePantalon").GetComponent<Image>();
        Camiseta = GameObject.Find("ImageCamiseta").GetComponent<Image>();
        Lineas = GameObject.Find("ImageLineas").GetComponent<Image>();
    }
    
    // Update is called once per frame
    void Update () {
	
	}

    /// <summary>
    /// Steps left with wraparound, so index 1 goes to 12. The new colour is applied to the Image
    /// and then saved.
    /// </summary>
    public void izqColor1()
    {
        sourceSound.PlayOneShot(clickBasico, 1f);
        indexColor1--;
        // Checking for less than 1 keeps the index inside the palette's range of 1 to 12.
        if (indexColor1 < 1) indexColor1 = 12;
        ponColorEnImagen(Camiseta, indexColor1);
        guardaDatos();
    }
    public void izqColor2()
    {
        sourceSound.PlayOneShot(clickBasico, 1f);
        indexColor2--;
        if (indexColor2 < 1) indexColor2 = 12;
        ponColorEnImagen(Lineas, indexColor2);
        guardaDatos();
    }
    public void izqColor3()
    {
        sourceSound.PlayOneShot(clickBasico, 1f);
        indexColor3--;
        if (indexColor3 < 1) indexColor3 = 12;
        ponColorEnImagen(Pantalon, indexColor3);
        guardaDatos();
    }
    /// <summary>
    /// Steps right with wraparound, so index 12 goes back to 1.
    /// </summary>
    public void derColor1()
    {
        sourceSound.PlayOneShot(clickBasico, 1f);
        indexColor1++;
        if (indexColor1 > 12) indexColor1 = 1;
        ponColorEnImagen(Camiseta, indexColor1);
        guardaDatos();
    }
    public void derColor2()
    {
        sourceSound.PlayOneShot(clickBasico, 1f);
        indexColor2++;
        if (indexColor2 > 12) indexColor2 = 1;
        ponColorEnImagen(Lineas, indexColor2);
        guardaDatos();
    }
    public void derColor3()
    {
        sourceSound.PlayOneShot(clickBasico, 1f);
        indexColor3++;
        if (indexColor3 > 12) indexColor3 = 1;
        ponColorEnImagen(Pantalon, indexColor3);
        guardaDatos();
    }

    /// <summary>
    /// An index outside 1 to 12 matches no case and leaves the Image colour unchanged.
    /// </summary>
    public void ponColorEnImagen(Image im,int color)
    {
        switch(color)
        {
            case 1: im.color = color1;
                break;
            case 2: im.color = color2;
                break;
            case 3: im.color = color3;
                break;
            case 4: im.color = color4;
                break;
            case 5: im.color = color5;
                break;
            case 6: im.color = color6;
                break;
            case 7: im.color = color7;
                break;
            case 8: im.color = color8;
                break;
            case 9: im.color = color9;
                break;
            case 10: im.color = color10;
                break;
            case 11: im.color = color11;
                break;
            case 12: im.color = color12;
                break;
        }
    }
    /// <summary>
    /// Cycles through 1, 2, 3, 0 and back to 1. Style 0 disables the stripe Image, and the other
    /// styles enable it and swap in the matching sprite.
    /// </summary>
    public void cambiaEstilo()
    {
        sourceSound.PlayOneShot(clickBasico, 1f);
        estilo++;
        // Reaching 4 wraps to 0, so the hidden style sits between style 3 and style 1.
        if (estilo == 4) estilo = 0;
        if(estilo==0)
        {
            Lineas.enabled = false;
        }
        else
        {
            Lineas.enabled = true;
        }

        // With style 0 no branch matches, so the sprite from the previous style stays on the
        // disabled Image.
        if(estilo==1)
        {
            Lineas.sprite = lineas1;
        }
        if(estilo==2)
        {
            Lineas.sprite = lineas2;
        }
        if(estilo==3)
        {
            Lineas.sprite = lineas3;
        }
        guardaDatos();
    }
    /// <summary>
    /// Writes all three colour indexes and the style together under fixed keys, so every change
    /// stores a complete kit.
    /// </summary>
    public void guardaDatos()
    {
        PlayerPrefs.SetInt("Color1", indexColor1);
        PlayerPrefs.SetInt("Color2", indexColor2);
        PlayerPrefs.SetInt("Color3", indexColor3);
        PlayerPrefs.SetInt("EstiloCamiseta", estilo);
    }

}
