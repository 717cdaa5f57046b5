/*
 * Paints layered player figures and the rival kit by finding named UI Images with GameObject.Find
 * and setting their colours, sprites, visibility and sizes. It also fills the staff, stadium and
 * ticket-offer panels with English text when language is 0 and Spanish otherwise. The offer
 * methods shift myClub.VariacionLevelEURO and VariacionLevelAficion by the cost or fan effect of
 * the proposal, then call planteaVariacionNiveles. ponPartido refreshes the match panel: it draws
 * the best defender and attacker through dibujaPlayerBestDefAtt and the rival through dibujaRival,
 * and actualizaNivelyBarraEnergia turns a team's level and energy into a label and a bar. Every
 * method needs the scene to hold active objects with the exact names it searches for, because
 * GameObject.Find returns null otherwise and the following GetComponent call then throws.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameControl : MonoBehaviour
{
    /// <summary>
    /// Draws one player as seven stacked images: shorts, shirt, side lines, skin, a dark skin
    /// overlay, beard and hair. When esNuestro is true the kit uses our club's colours; otherwise
    /// shirt, shorts, lines and stripe style are rolled at random, so repeated calls can show
    /// different kits. The images are shared scene objects, so enabled flags are switched back on
    /// before being conditionally cleared.
    /// </summary>
    public void dibujaPlayer(Jugador jugadorFichaje, bool esNuestro)
    {
        Image ppantalon = GameObject.Find("ImagePantalonFichaje").GetComponent<Image>();
        Image pcamiseta = GameObject.Find("ImageCamisetaFichaje").GetComponent<Image>();
        Image plineas = GameObject.Find("ImageLineasFichaje").GetComponent<Image>();
        Image piel = GameObject.Find("ImagePielFichaje").GetComponent<Image>();
        Image piel2 = GameObject.Find("ImagePielNegraFichaje").GetComponent<Image>();
        Image barba = GameObject.Find("ImageBarbaFichaje").GetComponent<Image>();
        Image pelo = GameObject.Find("ImagePeloFichaje").GetComponent<Image>();
        if (esNuestro)
        {
            // Colour index 1 goes to the shirt, 2 to the lines and 3 to the shorts, the same
            // mapping dibujaRival uses with Color1, Color2 and Color3.
            ppantalon.color = myClub.dameColor(3);
            pcamiseta.color = myClub.dameColor(1);
            plineas.color = myClub.dameColor(2);
            // Estilo 0 means no stripes, so the lines layer is hidden; 1 to 3 re-enable it and
            // pick one of three stripe sprites. The explicit re-enable matters because an earlier
            // goalkeeper draw disables this same image.
            if (myClub.Estilo == 0)
            {
                plineas.enabled = false;
            }
            else
            {
                plineas.enabled = true;
            }
            if (myClub.Estilo == 1)
            {
                plineas.sprite = lineas1;
            }
            if (myClub.Estilo == 2)
            {
                plineas.sprite = lineas2;
            }
            if (myClub.Estilo == 3)
            {
                plineas.sprite = lineas3;
            }
        }
        else
        {
            // Random.Range with ints excludes the upper bound, so colour indices are 1 to 12 and
            // estiloLineas is 0 to 3, one value per stripe option.
            ppantalon.color = myClub.dameColorValor(Random.Range(1,13));
            pcamiseta.color = myClub.dameColorValor(Random.Range(1, 13));
            plineas.color = myClub.dameColorValor(Random.Range(1, 13));
            // Same stripe rule as the club branch, driven by the random roll: 0 hides the lines,
            // and 1 to 3 choose lineas1 to lineas3.
            int estiloLineas = Random.Range(0, 4);
            if(estiloLineas == 0)
            {
                plineas.enabled = false;
            }
            else
            {
                plineas.enabled = true;
            }
            if (estiloLineas == 1)
            {
                plineas.sprite = lineas1;
            }
            if (estiloLineas == 2)
            {
                plineas.sprite = lineas2;
            }
            if (estiloLineas == 3)
            {
                plineas.sprite = lineas3;
            }
        }
        if (jugadorFichaje.Pos == 0) // pos=0 Portero
        {
            plineas.enabled = false; // no lleva lineas laterales
            // Goalkeepers get one plain colour on both shirt and shorts, chosen by the band that
            // myClub.Color1 falls in: below 5, 5 to 8, or 9 and above. Color1 7, for example,
            // selects the middle colour. The band comes from our club even when esNuestro is
            // false.
            Color color = new Color32(25, 76, 12, 255);
            if (myClub.Color1 < 5)
            {
                color = new Color32(25, 76, 12, 255);
            }
            if (myClub.Color1 >= 5 && myClub.Color1 < 9)
            {
                color = new Color32(102, 102, 102, 255);
            }
            if (myClub.Color1 >= 9)
            {
                color = new Color32(229, 204, 0, 255);
            }
            ppantalon.color = color;
            pcamiseta.color = color;
        }
        // Hair is enabled first so that a previous player with TipoPelo 0 does not leave it
        // hidden. Value 0 hides it, and 1 to 11 pick the matching sprite.
        pelo.enabled = true;
        switch (jugadorFichaje.TipoPelo)
        {
            case 0:
                pelo.enabled = false;
                break;
            case 1:
                pelo.sprite = pelo1;
                break;
            case 2:
                pelo.sprite = pelo2;
                break;
            case 3:
                pelo.sprite = pelo3;
                break;
            case 4:
                pelo.sprite = pelo4;
                break;
            case 5:
                pelo.sprite = pelo5;
                break;
            case 6:
                pelo.sprite = pelo6;
                break;
            case 7:
                pelo.sprite = pelo7;
                break;
            case 8:
                pelo.sprite = pelo8;
                break;
            case 9:
                pelo.sprite = pelo9;
                break;
            case 10:
                pelo.sprite = pelo10;
                break;
            case 11:
                pelo.sprite = pelo11;
                break;
        }
        // Same pattern for the beard: it is enabled first, 0 hides it, and 1 to 5 choose barba1 to
        // barba5.
        barba.enabled = true;
        switch (jugadorFichaje.TipoBarba)
        {
            case 0:
                barba.enabled = false;
                break;
            case 1:
                barba.sprite = barba1;
                break;
            case 2:
                barba.sprite = barba2;
                break;
            case 3:
                barba.sprite = barba3;
                break;
            case 4:
                barba.sprite = barba4;
                break;
            case 5:
                barba.sprite = barba5;
                break;
        }
        // Only the alpha of the dark skin overlay changes: GreyPiel becomes its opacity over the
        // base skin while the overlay keeps its RGB. Color is a struct, so the modified copy must
        // be written back for the change to take effect.
        Color color2 = piel2.color;
        color2.a = jugadorFichaje.GreyPiel;
        piel2.color = color2;
        // Hair and beard colours come from the player's own palette through dameColorValorPelo,
        // not from the club colours.
        pelo.color = jugadorFichaje.dameColorValorPelo(jugadorFichaje.ColorPelo);
        barba.color = jugadorFichaje.dameColorValorPelo(jugadorFichaje.ColorBarba);
        //overweight = 200
        float width = ((jugadorFichaje.Gordura * 0.01f) * 200) * 1.0f;
        //height = 200
        float height = ((jugadorFichaje.Altura * 0.01f) * 200) * 1.0f;

        // Gordura and Altura act as percentages of 200 units; for example, Gordura 110 and Altura
        // 95 give a 220 by 190 size. All seven layers get the same size so they stay aligned on
        // top of each other.
        ppantalon.rectTransform.sizeDelta = new Vector2(width, height);
        pcamiseta.rectTransform.sizeDelta = new Vector2(width, height);
        plineas.rectTransform.sizeDelta = new Vector2(width, height);
        piel.rectTransform.sizeDelta = new Vector2(width, height);
        barba.rectTransform.sizeDelta = new Vector2(width, height);
        pelo.rectTransform.sizeDelta = new Vector2(width, height);
        piel2.rectTransform.sizeDelta = new Vector2(width, height);

    }

    /// <summary>
    /// Draws a figure whose object names end in jug, so jug "1" targets ImagePantalon1, ImagePelo1
    /// and so on. Unlike dibujaPlayer, this method always uses our club's kit. The goalkeeper,
    /// hair, beard, skin and size rules are the same.
    /// </summary>
    public void dibujaPlayerBestDefAtt(Jugador JugadorBest, string jug)
    {
        Image ppantalon = GameObject.Find("ImagePantalon" + jug).GetComponent<Image>();
        Image pcamiseta = GameObject.Find("ImageCamiseta" + jug).GetComponent<Image>();
        Image plineas = GameObject.Find("ImageLineas" + jug).GetComponent<Image>();
        Image piel = GameObject.Find("ImagePiel" + jug).GetComponent<Image>();
        Image piel2 = GameObject.Find("ImagePielNegra" + jug).GetComponent<Image>();
        Image barba = GameObject.Find("ImageBarba" + jug).GetComponent<Image>();
        Image pelo = GameObject.Find("ImagePelo" + jug).GetComponent<Image>();

        ppantalon.color = myClub.dameColor(3);
        pcamiseta.color = myClub.dameColor(1);
        plineas.color = myClub.dameColor(2);
        // Estilo 0 hides the lines; 1 to 3 re-enable them and set the stripe sprite, undoing any
        // disable left by a previous goalkeeper draw.
        if (myClub.Estilo == 0)
        {
            plineas.enabled = false;
        }
        else
        {
            plineas.enabled = true;
        }
        if (myClub.Estilo == 1)
        {
            plineas.sprite = lineas1;
        }
        if (myClub.Estilo == 2)
        {
            plineas.sprite = lineas2;
        }
        if (myClub.Estilo == 3)
        {
            plineas.sprite = lineas3;
        }

        if (JugadorBest.Pos == 0) // pos=0 Portero
        {
            plineas.enabled = false; // no lleva lineas laterales
            // Goalkeeper colour is chosen from the band of myClub.Color1: below 5, 5 to 8, or 9
            // and above. It replaces the club colour on both shirt and shorts.
            Color color = new Color32(25, 76, 12, 255);
            if (myClub.Color1 < 5)
            {
                color = new Color32(25, 76, 12, 255);
            }
            if (myClub.Color1 >= 5 && myClub.Color1 < 9)
            {
                color = new Color32(102, 102, 102, 255);
            }
            if (myClub.Color1 >= 9)
            {
                color = new Color32(229, 204, 0, 255);
            }
            ppantalon.color = color;
            pcamiseta.color = color;
        }
        // Hair is re-enabled before the switch; TipoPelo 0 hides it, and 1 to 11 select the
        // sprite.
        pelo.enabled = true;
        switch (JugadorBest.TipoPelo)
        {
            case 0:
                pelo.enabled = false;
                break;
            case 1:
                pelo.sprite = pelo1;
                break;
            case 2:
                pelo.sprite = pelo2;
                break;
            case 3:
                pelo.sprite = pelo3;
                break;
            case 4:
                pelo.sprite = pelo4;
                break;
            case 5:
                pelo.sprite = pelo5;
                break;
            case 6:
                pelo.sprite = pelo6;
                break;
            case 7:
                pelo.sprite = pelo7;
                break;
            case 8:
                pelo.sprite = pelo8;
                break;
            case 9:
                pelo.sprite = pelo9;
                break;
            case 10:
                pelo.sprite = pelo10;
                break;
            case 11:
                pelo.sprite = pelo11;
                break;
        }
        // Beard is re-enabled before the switch; TipoBarba 0 hides it, and 1 to 5 select the
        // sprite.
        barba.enabled = true;
        switch (JugadorBest.TipoBarba)
        {
            case 0:
                barba.enabled = false;
                break;
            case 1:
                barba.sprite = barba1;
                break;
            case 2:
                barba.sprite = barba2;
                break;
            case 3:
                barba.sprite = barba3;
                break;
            case 4:
                barba.sprite = barba4;
                break;
            case 5:
                barba.sprite = barba5;
                break;
        }
        // GreyPiel sets only the opacity of the dark skin overlay; the struct copy is written back
        // to apply it.
        Color color2 = piel2.color;
        color2.a = JugadorBest.GreyPiel;
        piel2.color = color2;
        pelo.color = JugadorBest.dameColorValorPelo(JugadorBest.ColorPelo);
        barba.color = JugadorBest.dameColorValorPelo(JugadorBest.ColorBarba);
        //overweight = 200
        float width = ((JugadorBest.Gordura * 0.01f) * 200) * 1.0f;
        //height = 200
        float height = ((JugadorBest.Altura * 0.01f) * 200) * 1.0f;


        // Size is a percentage of 200 units from Gordura and Altura, applied equally to all seven
        // layers.
        ppantalon.rectTransform.sizeDelta = new Vector2(width, height);
        pcamiseta.rectTransform.sizeDelta = new Vector2(width, height);
        plineas.rectTransform.sizeDelta = new Vector2(width, height);
        piel.rectTransform.sizeDelta = new Vector2(width, height);
        barba.rectTransform.sizeDelta = new Vector2(width, height);
        pelo.rectTransform.sizeDelta = new Vector2(width, height);
        piel2.rectTransform.sizeDelta = new Vector2(width, height);


    }

    /// <summary>
    /// Colours only the rival's shorts, shirt and lines; the rival has no skin, hair or beard
    /// layers here. The kit comes from equipoRivalEuro when myClub.EnEuro is set and the absolute
    /// value of dameTipoPartido for semanaActual is 2, 3, 5, 6, 8 or 9. In every other case it
    /// comes from equipoRival.
    /// </summary>
    private void dibujaRival()
    {
        Image ppantalon = GameObject.Find("ImagePantalonRival").GetComponent<Image>();
        Image pcamiseta = GameObject.Find("ImageCamisetaRival").GetComponent<Image>();
        Image plineas = GameObject.Find("ImageLineasRival").GetComponent<Image>();
        if (myClub.EnEuro)
        {
            // Mathf.Abs drops the sign of the match type, so -5 and 5 both select equipoRivalEuro.
            // The call is repeated with the same arguments for each comparison.
            if(Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 2 || Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 3 || Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 5 || Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 6 || Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 8 || Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 9)
            {
                ppantalon.color = equipoRivalEuro.Color3;
                pcamiseta.color = equipoRivalEuro.Color1;
                plineas.color = equipoRivalEuro.Color2;
                // Estilo 0 hides the stripes, and 1 to 3 re-enable them with the matching sprite,
                // just as for our club.
                if (equipoRivalEuro.Estilo == 0)
                {
                    plineas.enabled = false;
                }
                else
                {
                    plineas.enabled = true;
                }
                if (equipoRivalEuro.Estilo == 1)
                {
                    plineas.sprite = lineas1;
                }
                if (equipoRivalEuro.Estilo == 2)
                {
                    plineas.sprite = lineas2;
                }
                if (equipoRivalEuro.Estilo == 3)
                {
                    plineas.sprite = lineas3;
                }
            }
            else
            {
                ppantalon.color = equipoRival.Color3;
                pcamiseta.color = equipoRival.Color1;
                plineas.color = equipoRival.Color2;
                if (equipoRival.Estilo == 0)
                {
                    plineas.enabled = false;
                }
                else
                {
                    plineas.enabled = true;
                }
                if (equipoRival.Estilo == 1)
                {
                    plineas.sprite = lineas1;
                }
                if (equipoRival.Estilo == 2)
                {
                    plineas.sprite = lineas2;
                }
                if (equipoRival.Estilo == 3)
                {
                    plineas.sprite = lineas3;
                }
            }
        }
        else
        {
            // Without EnEuro, the rival kit always comes from equipoRival, using the same Estilo
            // rules.
            ppantalon.color = equipoRival.Color3;
            pcamiseta.color = equipoRival.Color1;
            plineas.color = equipoRival.Color2;
            if (equipoRival.Estilo == 0)
            {
                plineas.enabled = false;
            }
            else
            {
                plineas.enabled = true;
            }
            if (equipoRival.Estilo == 1)
            {
                plineas.sprite = lineas1;
            }
            if (equipoRival.Estilo == 2)
            {
                plineas.sprite = lineas2;
            }
            if (equipoRival.Estilo == 3)
            {
                plineas.sprite = lineas3;
            }
        }
    }

    /// <summary>
    /// Labels the four rows of the staff menu. Only the stadium subtitle depends on club state:
    /// EstadioTipo 0 shows the worker-city text, and any other value shows the rich-city text.
    /// </summary>
    public void ponMenuStaff()
    {
        Text textoMedico = GameObject.Find("TextMedico").GetComponent<Text>();
        Text textoMedico2 = GameObject.Find("TextMedico2").GetComponent<Text>();
        if (language == 0)
        {
            textoMedico.text = "MEDICAL TEAM";
            textoMedico2.text = "-LESS TIME INJURED-";
        }
        else
        {
            textoMedico.text = "EQUIPO MEDICO";
            textoMedico2.text = "-CURAN MAS RAPIDO-";
        }
        Text textoOjeador = GameObject.Find("TextOjeador").GetComponent<Text>();
        Text textoOjeador2 = GameObject.Find("TextOjeador2").GetComponent<Text>();
        if (language == 0)
        {
            textoOjeador.text = "SCOUT TEAM";
            textoOjeador2.text = "-FIND BETTER PLAYERS-";
        }
        else
        {
            textoOjeador.text = "OJEADOR";
            textoOjeador2.text = "-MEJORES FICHAJES-";
        }
        Text textoEntrenador = GameObject.Find("TextEntrenador").GetComponent<Text>();
        Text textoEntrenador2 = GameObject.Find("TextEntrenador2").GetComponent<Text>();
        if (language == 0)
        {
            textoEntrenador.text = "TRAINING TEAM";
            textoEntrenador2.text = "-PLAYERS QUALITY-";
        }
        else
        {
            textoEntrenador.text = "ENTRENADORES";
            textoEntrenador2.text = "-MEJORA JUGADORES-";
        }
        Text textoEstadioClub = GameObject.Find("TextEstadioClub").GetComponent<Text>();
        Text textoEstadioClub2 = GameObject.Find("TextEstadioClub2").GetComponent<Text>();
        if (language == 0)
        {
            textoEstadioClub.text = "STADIUM";
            if(myClub.EstadioTipo == 0)
            {
                textoEstadioClub2.text = "CITY: WORKER";
            }
            else
            {
                textoEstadioClub2.text = "CITY: RICH";
            }
        }
        else
        {
            textoEstadioClub.text = "ESTADIO";
            if (myClub.EstadioTipo == 0)
            {
                textoEstadioClub2.text = "CIUDAD: OBRERA";
            }
            else
            {
                textoEstadioClub2.text = "CIUDAD: RICA";
            }
        }

    }
    /// <summary>
    /// Builds the offer for the staff role in indiceStaffOfrecido: 0 medical, 1 scout, 2 trainer.
    /// For each role it shows the current level, stores a higher offered level in
    /// nivelStaffOfrecido, lowers myClub.VariacionLevelEURO by the offer's price and loads the
    /// role's sprite. Any other index changes none of these but still calls
    /// planteaVariacionNiveles.
    /// </summary>
    public void ponStaff()
    {
        Text textoTitulo = GameObject.Find("TextStaffTitle").GetComponent<Text>();
        Text textoinfoTitulo = GameObject.Find("TextStaffTitleInfo").GetComponent<Text>();
        Text textoActualLevel = GameObject.Find("TextActualLevel").GetComponent<Text>();
        Text textoOfferLevel = GameObject.Find("TextOfferLevel").GetComponent<Text>();
        Image imageStaff = GameObject.Find("ImageStaff").GetComponent<Image>();
        switch (indiceStaffOfrecido)
        {
            case 0: // Medico
                if (language == 0)
                {
                    textoTitulo.text = "MEDICAL TEAM";
                    textoinfoTitulo.text = "-PLAYERS LESS TIME INJURED-";
                }
                else
                {
                    textoTitulo.text = "EQUIPO MEDICO";
                    textoinfoTitulo.text = "-MENOR TIEMPO DE LESIONES-";
                }
                textoActualLevel.text = myClub.StaffMedico.ToString();
                // Below 85 the offer is 1 to 3 above the current level and each point costs 2 or
                // 3. From 85 up it is 1 to 2 above and costs 3 or 4 per point. Current minus
                // offered is negative, so the product lowers the variation. Example: level 80,
                // roll 2, multiplier 3 gives nivelStaffOfrecido 82 and a change of -6.
                if (myClub.StaffMedico < 85)
                {
                    nivelStaffOfrecido = myClub.StaffMedico + Random.Range(1, 4);
                    myClub.VariacionLevelEURO = myClub.VariacionLevelEURO + ((myClub.StaffMedico - nivelStaffOfrecido) * Random.Range(2, 4));
                }
                else
                {
                    nivelStaffOfrecido = myClub.StaffMedico + Random.Range(1, 3);
                    myClub.VariacionLevelEURO = myClub.VariacionLevelEURO + ((myClub.StaffMedico - nivelStaffOfrecido) * Random.Range(3, 5));
                }
                // Clubs whose LevelEURO plus Level exceeds 135 pay an extra sum divided by 35; for
                // example, a sum of 175 takes 5 more off.
                if (myClub.LevelEURO + myClub.Level > 135)
                {
                    myClub.VariacionLevelEURO = myClub.VariacionLevelEURO - ((myClub.LevelEURO + myClub.Level) / 35);
                }
                textoOfferLevel.text = nivelStaffOfrecido.ToString();
                // Resources.Load looks for the sprite under a Resources folder at
                // Sprites/medico128 and returns null when none exists there.
                imageStaff.sprite = Resources.Load<Sprite>("Sprites/medico128");
                break;
            case 1: // ojeador
                if (language == 0)
                {
                    textoTitulo.text = "SCOUT TEAM";
                    textoinfoTitulo.text = "-FIND BETTER PLAYERS-";
                }
                else
                {
                    textoTitulo.text = "OJEADOR";
                    textoinfoTitulo.text = "-ENCUENTRA MEJORES FICHAJES-";
                }
                textoActualLevel.text = myClub.StaffOjeador.ToString();
                // Same pricing rules as the medical case, applied to StaffOjeador, including the
                // extra charge above a combined level of 135.
                if (myClub.StaffOjeador < 85)
                {
                    nivelStaffOfrecido = myClub.StaffOjeador + Random.Range(1, 4);
                    myClub.VariacionLevelEURO = myClub.VariacionLevelEURO + ((myClub.StaffOjeador - nivelStaffOfrecido) * Random.Range(2, 4));
                }
                else
                {
                    nivelStaffOfrecido = myClub.StaffOjeador + Random.Range(1, 3);
                    myClub.VariacionLevelEURO = myClub.VariacionLevelEURO + ((myClub.StaffOjeador - nivelStaffOfrecido) * Random.Range(3, 5));
                }
                if (myClub.LevelEURO + myClub.Level > 135)
                {
                    myClub.VariacionLevelEURO = myClub.VariacionLevelEURO - ((myClub.LevelEURO + myClub.Level) / 35);
                }
                textoOfferLevel.text = nivelStaffOfrecido.ToString();
                imageStaff.sprite = Resources.Load<Sprite>("Sprites/ojeador128");
                break;
            case 2: // entrenador
                if (language == 0)
                {
                    textoTitulo.text = "TRAINING TEAM";
                    textoinfoTitulo.text = "-INCREASE PLAYER'S QUALITY-";
                }
                else
                {
                    textoTitulo.text = "ENTRENADORES";
                    textoinfoTitulo.text = "-SUBEN LA CALIDAD DE JUGADORES-";
                }
                textoActualLevel.text = myClub.StaffManager.ToString();
                // Same pricing rules again, applied to StaffManager for the trainer offer.
                if (myClub.StaffManager < 85)
                {
                    nivelStaffOfrecido = myClub.StaffManager + Random.Range(1, 4);
                    myClub.VariacionLevelEURO = myClub.VariacionLevelEURO + ((myClub.StaffManager - nivelStaffOfrecido) * Random.Range(2, 4));
                }
                else
                {
                    nivelStaffOfrecido = myClub.StaffManager + Random.Range(1, 3);
                    myClub.VariacionLevelEURO = myClub.VariacionLevelEURO + ((myClub.StaffManager - nivelStaffOfrecido) * Random.Range(3, 5));
                }
                if (myClub.LevelEURO + myClub.Level > 135)
                {
                    myClub.VariacionLevelEURO = myClub.VariacionLevelEURO - ((myClub.LevelEURO + myClub.Level) / 35);
                }
                textoOfferLevel.text = nivelStaffOfrecido.ToString();
                imageStaff.sprite = Resources.Load<Sprite>("Sprites/entrenador128");
                break;
        }

        planteaVariacionNiveles();
    }

    /// <summary>
    /// Prepares the stadium-expansion offer and shows TamEstadio in thousands, so 45 displays as
    /// "45.000". It charges 30 plus the absolute value of Level/10 to VariacionLevelEURO; Level 70,
    /// for example, gives -37. It also raises VariacionLevelAficion by 2 to 9, since
    /// Random.Range(0, 8) yields 0 to 7.
    /// </summary>
    public void ponAmpliarEstadio()
    {
        Text textoActualStadium = GameObject.Find("TextActualStadium").GetComponent<Text>();
        textoActualStadium.text = myClub.TamEstadio.ToString() + ".000";
        myClub.VariacionLevelEURO = myClub.VariacionLevelEURO - 30 - (Mathf.Abs(myClub.Level / 10));
        myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + 2 + Random.Range(0, 8);

        planteaVariacionNiveles();
    }

    /// <summary>
    /// Prepares a ticket-price increase offer: it shows the current PrecioTicket band (0, 1 or 2)
    /// and asks about a dearer price, then lowers VariacionLevelAficion. For other PrecioTicket
    /// values the label keeps its previous text.
    /// </summary>
    public void ponSubirEntradas()
    {
        Text textoActualEntradas = GameObject.Find("TextActualTicketPrice").GetComponent<Text>();
        Text textoActualEntradasPregunta = GameObject.Find("TextTicketOffer").GetComponent<Text>();

        if (language == 0)
        {
            switch (myClub.PrecioTicket)
            {
                case 0:
                    textoActualEntradas.text = "CHEAP";
                    break;
                case 1:
                    textoActualEntradas.text = "MEDIUM";
                    break;
                case 2:
                    textoActualEntradas.text = "EXPENSIVE";
                    break;
            }
            textoActualEntradasPregunta.text = "MORE EXPENSIVE?";
        }
        else
        {
            switch (myClub.PrecioTicket)
            {
                case 0:
                    textoActualEntradas.text = "BARATO";
                    break;
                case 1:
                    textoActualEntradas.text = "MEDIO";
                    break;
                case 2:
                    textoActualEntradas.text = "CARO";
                    break;
            }
            textoActualEntradasPregunta.text = "¿MAS CARO?";
        }
        // The fan penalty grows as LevelAficion falls. For EstadioTipo 0, LevelAficion 61 gives
        // (111-61)/10 = 5 and a change of -15. EstadioTipo 1 recomputes it with a gentler formula:
        // LevelAficion 80 gives (110-80)/15 = 2 and a change of -7. Integer division truncates,
        // Mathf.Abs keeps the penalty non-negative, and other EstadioTipo values change nothing.
        int castigoAficion = Mathf.Abs((111 - myClub.LevelAficion) / 10);
        if (myClub.EstadioTipo == 0)
        {
            myClub.VariacionLevelAficion = myClub.VariacionLevelAficion - 10 - castigoAficion;
        }
        if (myClub.EstadioTipo == 1)
        {
            castigoAficion = Mathf.Abs((110 - myClub.LevelAficion) / 15);
            myClub.VariacionLevelAficion = myClub.VariacionLevelAficion - 5 - castigoAficion;
        }
        planteaVariacionNiveles();
    }

    /// <summary>
    /// Shows the same price labels as ponSubirEntradas but asks about a cheaper price, and raises
    /// VariacionLevelAficion instead of lowering it.
    /// </summary>
    public void ponBajarEntradas()
    {
        Text textoActualEntradas = GameObject.Find("TextActualTicketPrice").GetComponent<Text>();
        Text textoActualEntradasPregunta = GameObject.Find("TextTicketOffer").GetComponent<Text>();

        if (language == 0)
        {
            switch (myClub.PrecioTicket)
            {
                case 0:
                    textoActualEntradas.text = "CHEAP";
                    break;
                case 1:
                    textoActualEntradas.text = "MEDIUM";
                    break;
                case 2:
                    textoActualEntradas.text = "EXPENSIVE";
                    break;
            }
            textoActualEntradasPregunta.text = "CHEAPER?";
        }
        else
        {
            switch (myClub.PrecioTicket)
            {
                case 0:
                    textoActualEntradas.text = "BARATO";
                    break;
                case 1:
                    textoActualEntradas.text = "MEDIO";
                    break;
                case 2:
                    textoActualEntradas.text = "CARO";
                    break;
            }
            textoActualEntradasPregunta.text = "¿MAS BARATO?";
        }
        // EstadioTipo 0 adds 10 plus the absolute value of LevelAficion/10, so LevelAficion 65
        // gives +16. EstadioTipo 1 adds a random 3 to 6, and other values add nothing.
        if (myClub.EstadioTipo == 0)
        {
            myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + 10 + (Mathf.Abs(myClub.LevelAficion / 10));
        }
        if (myClub.EstadioTipo == 1)
        {
            myClub.VariacionLevelAficion = myClub.VariacionLevelAficion + Random.Range(3, 7);
        }
        planteaVariacionNiveles();
    }

    /// <summary>
    /// Moves the standings view one step toward index 0, clamping there, and redraws.
    /// </summary>
    public void subeClasificacion()
    {
        indiceClasificacionMostrando--;
        if (indiceClasificacionMostrando < 0)
        {
            indiceClasificacionMostrando = 0;
        }
        muestraClasificacion();
    }
    /// <summary>
    /// Moves the standings view one step on; together with subeClasificacion, this keeps
    /// indiceClasificacionMostrando within 0 to 13.
    /// </summary>
    public void bajaClasificacion()
    {
        indiceClasificacionMostrando++;
        if (indiceClasificacionMostrando > 13)
        {
            indiceClasificacionMostrando = 13;
        }
        muestraClasificacion();
    }

    /// <summary>
    /// Refreshes the in-match panel: our level and energy bar, the clock, team names and colours,
    /// the score, substitutions used, the best defender and attacker figures, and the rival kit.
    /// </summary>
    private void ponPartido()
    {
        actualizaNivelyBarraEnergia("TextTeamLevel3", "ImageRectangleEnergy3");

        Text textoResultado = GameObject.Find("TextTeamResult").GetComponent<Text>();
        Text textoResultado2 = GameObject.Find("TextTeamResult_2").GetComponent<Text>();
        Text reloj = GameObject.Find("TextTime").GetComponent<Text>();
        // The clock shows whole minutes followed by ":00". Past minute 90 it turns red;
        // EstadoPartido 5 is checked last, so its white overrides the red.
        reloj.text = partido.Minuto.ToString() + ":00";
        reloj.color = Color.black;
        if (partido.Minuto > 90)
        {
            reloj.color = Color.red;
        }
        if (partido.EstadoPartido == 5)
        {
            reloj.color = Color.white;
        }
        // At home, our side fills the left slots (TextTeamName3, TextTeamResult) and the rival the
        // right. Away, names, colour swatches and goals all swap sides. At minute 0 the home
        // layout is painted first, and away games then repaint the swapped layout, so the final
        // state matches the branch.
        if (partido.Local)
        {
            if (partido.Minuto == 0)
            {
                actualizaNombreColorTextoEquipo("TextTeamName3", "ImageColorTeam123", "ImageColorTeam223");
                actualizaNombreColorTextoEquipoRival("TextTeamName_23", "ImageColorTeam1_23", "ImageColorTeam2_23");
            }
            textoResultado.text = partido.Goles.ToString();
            textoResultado2.text = partido.GolesMachine.ToString();
        }
        else
        {
            if (partido.Minuto == 0)
            {
                actualizaNombreColorTextoEquipo("TextTeamName3", "ImageColorTeam123", "ImageColorTeam223");
                actualizaNombreColorTextoEquipoRival("TextTeamName_23", "ImageColorTeam1_23", "ImageColorTeam2_23");
            }
            actualizaNombreColorTextoEquipoRival("TextTeamName3", "ImageColorTeam123", "ImageColorTeam223");
            actualizaNombreColorTextoEquipo("TextTeamName_23", "ImageColorTeam1_23", "ImageColorTeam2_23");
            textoResultado.text = partido.GolesMachine.ToString();
            textoResultado2.text = partido.Goles.ToString();
        }
        Text textoNumeroCambios2 = GameObject.Find("TextNumberChanges2").GetComponent<Text>();
        textoNumeroCambios2.text = partido.Cambios.ToString();

        // The best defender and attacker are redrawn on every refresh into the figures suffixed
        // "1" and "2".
        Jugador JugadorBestDef = myClub.dameJugadorMejorDef();
        Jugador JugadorBestAtt = myClub.dameJugadorMejorAtt();
        dibujaPlayerBestDefAtt(JugadorBestDef, "1");
        dibujaPlayerBestDefAtt(JugadorBestAtt, "2");
        dibujaRival();
    }


    /// <summary>
    /// Writes a team level into the Text named nombreTextLevel and sizes and positions the energy
    /// bar named nomImagen. The image name also picks the data source: ImageRectangleEnergy
    /// recalculates the club first, ImageRectangleEnergy2 uses the best eleven with
    /// cambiosPreMatch, and ImageRectangleEnergy3 uses the eleven currently playing and also fills
    /// the rival level. Any other name uses myClub.Level and Energy as they are. Results go into
    /// the shared fields valorNivelTitulares and valorEnergyTitulares.
    /// </summary>
    private void actualizaNivelyBarraEnergia(string nombreTextLevel, string nomImagen)
    {
        Image ImageRectangleEnergy = GameObject.Find(nomImagen).GetComponent<Image>();
        Text textoLevel = GameObject.Find(nombreTextLevel).GetComponent<Text>();
        valorNivelTitulares = myClub.Level;
        valorEnergyTitulares = myClub.Energy;
        if (nomImagen == "ImageRectangleEnergy")
        {
            // The values are read again after calculaLevelClub, so the label and bar use the
            // figures as they stand after that call.
            myClub.calculaLevelClub();
            valorNivelTitulares = myClub.Level;
            valorEnergyTitulares = myClub.Energy;
        }
        if (nomImagen == "ImageRectangleEnergy2")
        {
            // The returned array holds the level at index 0 and the energy at index 1.
            int[] levelYenergy = myClub.dameLevel11Best(cambiosPreMatch, 0, 0);
            valorNivelTitulares = levelYenergy[0];
            valorEnergyTitulares = levelYenergy[1];
        }
        if(nomImagen == "ImageRectangleEnergy3")
        {
            Text textoLevelRival = GameObject.Find("TextTeamLevel3Rival").GetComponent<Text>();
            // The rival level is the rounded average of LevelAtt and LevelDef; 70 and 80, for
            // example, give 75. For the euro match types also used in dibujaRival,
            // equipoRivalEuro's levels replace it.
            textoLevelRival.text = Mathf.Round((equipoRival.LevelAtt + equipoRival.LevelDef) / 2).ToString();
            if (myClub.EnEuro)
            {
                if(Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 2 || Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 3 || Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 5 || Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 6 || Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 8 || Mathf.Abs(myLiga.dameTipoPartido(semanaActual, myClub.EnCopa, myClub.EnEuro)) == 9)
                {
                    textoLevelRival.text = Mathf.Round((equipoRivalEuro.LevelAtt + equipoRivalEuro.LevelDef) / 2).ToString();
                }
            }
            
            int[] levelYenergy = myClub.dameLevel11BestJugando(cambiosPreMatch);
            valorNivelTitulares = levelYenergy[0];
            valorEnergyTitulares = levelYenergy[1];
        }
        // Energy is capped at 1000, so the width below stays between 0 and 404 for non-negative
        // energy. Energy 500 gives 202, and 1000 gives 404.
        if(valorEnergyTitulares > 1000)
        {
            valorEnergyTitulares = 1000;
        }
        textoLevel.text = valorNivelTitulares.ToString();
        float width = Mathf.Round(valorEnergyTitulares * 404 / 1000);
        RectTransform trans = ImageRectangleEnergy.transform as RectTransform;
        trans.sizeDelta = new Vector2(width, trans.sizeDelta.y);
        // t is 56 plus half the width, scaled by Screen.width times 0.00209 to give the x
        // position, so the bar's position moves by half of any width change. With width 202, t is
        // 157, and on a 1000-pixel-wide screen x is about 328.
        float t = (56 + ((width) / 2));
        ImageRectangleEnergy.transform.position = new Vector3((0.00209f * Screen.width) * t, ImageRectangleEnergy.transform.position.y, ImageRectangleEnergy.transform.position.z);
    }
}
