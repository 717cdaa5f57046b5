using UnityEngine;
using System;

/// <summary>
/// One player: position, age, skills, energy, availability, price and looks. LevelMedia is the
/// position-weighted average of attack, defence and resistance; every skill stays under 100.
/// </summary>
[System.Serializable]
public class Jugador : System.IComparable<Jugador>
{
    private int pos, years, tacticFav, levelAtt, levelDeff, levelResistance, actualEnergy;
    private int levelPromise, levelMedia, special, pais, lesionado, expulsado, precio;
    private int colorPelo, colorBarba, tipoPelo, tipoBarba, altura, gordura;
    private float greyPiel;
    private bool jugando;

    /// <summary>
    /// Used when loading a saved player; the caller then sets every field.
    /// </summary>
    public Jugador()
    {
    }

    /// <summary>
    /// A new player of position pos (0 GK, 1 DEF, 2 MID, 3 FWD) whose LevelMedia comes out near
    /// nivel+extra. A signing (esFichaje) gets a price: a negative change of the club's money,
    /// larger for better players and richer clubs (levelEuro).
    /// </summary>
    public Jugador(int nivel, int extra, int pos, int years, int estadioTipo, bool esFichaje, int levelEuro)
    {
        int baseNivel = nivel + extra;
        this.pos = pos;
        this.years = years;
        tacticFav = UnityEngine.Random.Range(0, 4);
        pais = UnityEngine.Random.Range(0, 5);
        special = UnityEngine.Random.Range(0, 20) == 0 ? 1 : 0;
        levelResistance = limita(baseNivel + UnityEngine.Random.Range(-5, 6));
        // The position's main skill sits near the level and the other one below it; a
        // midfielder has both near the level, a goalkeeper hardly any attack.
        int fuerte = limita(baseNivel + UnityEngine.Random.Range(-3, 4));
        int debil = limita(baseNivel - UnityEngine.Random.Range(3, 12));
        switch (pos)
        {
            case 0:
                levelDeff = fuerte; levelAtt = UnityEngine.Random.Range(10, 30); break;
            case 1:
                levelDeff = fuerte; levelAtt = debil; break;
            case 2:
                levelDeff = fuerte; levelAtt = limita(baseNivel + UnityEngine.Random.Range(-3, 4)); break;
            default:
                levelAtt = fuerte; levelDeff = debil; break;
        }
        calculaMedia();
        actualEnergy = UnityEngine.Random.Range(700, 850 + 2 * levelResistance);
        // Young players promise more: about 64 at 17, 24 at 27 and none past 33.
        levelPromise = Math.Clamp((33 - years) * 4 + UnityEngine.Random.Range(-10, 21), 0, 99);
        if (esFichaje)
        {
            precio = -(levelMedia / 10 + extra * 2 + levelEuro / 20 + UnityEngine.Random.Range(0, 4));
        }
        colorPelo = UnityEngine.Random.Range(1, 8);
        colorBarba = colorPelo;
        tipoPelo = UnityEngine.Random.Range(0, 12);
        tipoBarba = UnityEngine.Random.Range(0, 3) == 0 ? UnityEngine.Random.Range(1, 6) : 0;
        greyPiel = UnityEngine.Random.Range(0, 4) == 0 ? UnityEngine.Random.Range(20, 101) / 100f : 0f;
        altura = UnityEngine.Random.Range(85, 101);
        gordura = UnityEngine.Random.Range(80, 101);
    }

    static int limita(int valor)
    {
        return Math.Clamp(valor, 10, 99);
    }

    /// <summary>
    /// LevelMedia from defence, attack and resistance, weighted by position: a goalkeeper's by
    /// defence alone, a defender's mostly by defence, a forward's mostly by attack.
    /// </summary>
    public void calculaMedia()
    {
        switch (pos)
        {
            case 0:
                levelMedia = (levelDeff * 4 + levelResistance) / 5; break;
            case 1:
                levelMedia = (levelDeff * 3 + levelAtt + levelResistance) / 5; break;
            case 2:
                levelMedia = (levelDeff * 2 + levelAtt * 2 + levelResistance) / 5; break;
            default:
                levelMedia = (levelDeff + levelAtt * 3 + levelResistance) / 5; break;
        }
    }

    /// <summary>
    /// The money a sale brings: more the better the player is against the club's level, and the
    /// richer the club; at least 1.
    /// </summary>
    public int calculaPorcentajeVenta(int clubLevel, int levelEuro)
    {
        int venta = 2 + (levelMedia - clubLevel) + levelMedia / 8 + levelEuro / 25;
        if (venta < 1)
        {
            venta = 1;
        }
        return venta;
    }

    /// <summary>
    /// Indices 1-7 are black, dark brown, brown, blond, ginger, grey and white; any other value
    /// gives opaque black.
    /// </summary>
    public Color32 dameColorValorPelo(int indexColor)
    {
        switch (indexColor)
        {
            case 2:
                return new Color32(77, 45, 20, 255);
            case 3:
                return new Color32(128, 77, 38, 255);
            case 4:
                return new Color32(230, 200, 110, 255);
            case 5:
                return new Color32(200, 90, 30, 255);
            case 6:
                return new Color32(150, 150, 150, 255);
            case 7:
                return new Color32(240, 240, 240, 255);
            default:
                return new Color32(20, 20, 20, 255);
        }
    }

    /// <summary>
    /// Players who are injured or sent off sort after all available ones; then higher LevelMedia
    /// first, then higher ActualEnergy. A null value sorts ahead of any player.
    /// </summary>
    public int CompareTo(Jugador comparePart)
    {
        if (comparePart == null)
        {
            return 1;
        }
        int dif = (comparePart.lesionado > 0 || comparePart.expulsado > 0).CompareTo(lesionado > 0 || expulsado > 0);
        if (dif == 0)
        {
            dif = levelMedia.CompareTo(comparePart.levelMedia);
        }
        if (dif == 0)
        {
            dif = actualEnergy.CompareTo(comparePart.actualEnergy);
        }
        return -(dif);
    }

    public int Pos { get { return pos; } set { pos = value; } }
    public int Years { get { return years; } set { years = value; } }
    public int TacticFav { get { return tacticFav; } set { tacticFav = value; } }
    public int LevelAtt { get { return levelAtt; } set { levelAtt = value; } }
    public int LevelDeff { get { return levelDeff; } set { levelDeff = value; } }
    public int LevelResistance { get { return levelResistance; } set { levelResistance = value; } }
    public int ActualEnergy { get { return actualEnergy; } set { actualEnergy = value; } }
    public int LevelPromise { get { return levelPromise; } set { levelPromise = value; } }
    public int LevelMedia { get { return levelMedia; } set { levelMedia = value; } }
    public int Special { get { return special; } set { special = value; } }
    public int Pais { get { return pais; } set { pais = value; } }
    public int Lesionado { get { return lesionado; } set { lesionado = value; } }
    public int Expulsado { get { return expulsado; } set { expulsado = value; } }
    public int Precio { get { return precio; } set { precio = value; } }
    public int ColorPelo { get { return colorPelo; } set { colorPelo = value; } }
    public int ColorBarba { get { return colorBarba; } set { colorBarba = value; } }
    public int TipoPelo { get { return tipoPelo; } set { tipoPelo = value; } }
    public int TipoBarba { get { return tipoBarba; } set { tipoBarba = value; } }
    public float GreyPiel { get { return greyPiel; } set { greyPiel = value; } }
    public int Altura { get { return altura; } set { altura = value; } }
    public int Gordura { get { return gordura; } set { gordura = value; } }
    public bool Jugando { get { return jugando; } set { jugando = value; } }
}
