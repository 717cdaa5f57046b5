/*
 * Holds one domestic club's fixed data and its running table figures, and draws its fixtures. The
 * constructor switches on the index to pick the name, three Color32 colours, levels and integer
 * settings, then derives energy from the two levels. Points and goal difference start at zero, are
 * changed from outside through properties, and are the keys CompareTo ranks by. creaLiga and
 * creaLigaSegundoAno gather a rival list, from the fixed 0 to 19 range or from last season's
 * table, and hand it to ordenaLiga, which draws 19 rivals and writes each into two weeks. creaCopa
 * draws its five cup rivals on its own, by rejection.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A club of the domestic league, the sibling of EquiposEuropa: fixed data for the 20 league clubs
/// and the fixture lists built from them.
/// </summary>
[System.Serializable]
public class Equipos : System.IComparable<Equipos>
{
    /// <summary>
    /// Position in the fixed club table, which the constructor reads once to choose the fixed data;
    /// creaLigaSegundoAno treats a row whose value is -1 as the user's.
    /// </summary>
    private int indice;
    private bool puntuado;
    private Color32 color1, color2, color3;
    private string nombre;
    /// <summary>
    /// energy is derived once, at the end of the constructor; later changes to the levels through
    /// LevelAtt or LevelDef leave it as it was.
    /// </summary>
    private int energy, levelDef, levelAtt;
    /// <summary>
    /// For the listed clubs strategyWinning and strategyDefeat hold 0 to 2, strategyLossing only 1
    /// or 3, and deffAtt -1 to 2; an unlisted index leaves all of them 0.
    /// </summary>
    private int strategyWinning, strategyDefeat, strategyLossing;
    private int deffAtt;
    /// <summary>
    /// puntos and diffGoles are the two ranking keys CompareTo reads; both start at 0 for every
    /// club.
    /// </summary>
    private int puntos;
    private int diffGoles;
    private bool enPrimera;
    /// <summary>
    /// 0, 1 or 2 for the listed clubs, 0 for any other index.
    /// </summary>
    private int estilo;

    /// <summary>
    /// Fills one club's fixed data from its index, 0 to 19; index 0 is the strongest and strength
    /// falls with the index. Any other index (-1 is the user's own row in the table) keeps the
    /// default values, with the name "---".
    /// </summary>
    public Equipos(int index)
    {
        puntos = 0;
        diffGoles = 0;
        indice = index;
        // Set before the switch, so an unlisted index keeps this name while its levels stay 0 and
        // its colours stay the default Color32, whose alpha is 0, so they are fully transparent.
        nombre = "---";
        switch (index)
        {
            case 0:
                nombre = "RMD";
                color1 = new Color32(255, 255, 255, 255);
                color2 = new Color32(255, 255, 255, 255);
                color3 = new Color32(255, 255, 255, 255);
                // In every case levelAtt is one above levelDef; for this first club the last step
                // of the constructor gives energy 800 + 84 + 83 = 967.
                levelDef = 83; levelAtt = 84; strategyWinning = 0; strategyDefeat = 1; strategyLossing = 1; deffAtt = 2; estilo = 0; break;
            case 1:
                nombre = "BAR";
                color1 = new Color32(25, 25, 178, 255);
                color2 = new Color32(178, 51, 51, 255);
                color3 = new Color32(25, 25, 178, 255);
                levelDef = 81; levelAtt = 82; strategyWinning = 2; strategyDefeat = 1; strategyLossing = 1; deffAtt = 2; estilo = 1; break;
            case 2:
                nombre = "ATM";
                color1 = new Color32(255, 63, 63, 255);
                color2 = new Color32(255, 255, 255, 255);
                color3 = new Color32(63, 63, 255, 255);
                levelDef = 80; levelAtt = 81; strategyWinning = 0; strategyDefeat = 1; strategyLossing = 1; deffAtt = 1; estilo = 1; break;
            case 3:
                nombre = "SEV";
                color1 = new Color32(255, 255, 255, 255);
                color2 = new Color32(255, 63, 63, 255);
                color3 = new Color32(0, 0, 0, 255);
                levelDef = 78; levelAtt = 79; strategyWinning = 0; strategyDefeat = 2; strategyLossing = 1; deffAtt = 1; estilo = 0; break;
            case 4:
                nombre = "VAL";
                color1 = new Color32(255, 255, 255, 255);
                color2 = new Color32(252, 127, 0, 255);
                color3 = new Color32(0, 0, 0, 255);
                levelDef = 77; levelAtt = 78; strategyWinning = 0; strategyDefeat = 2; strategyLossing = 3; deffAtt = 1; estilo = 2; break;
            case 5:
                nombre = "VIL";
                color1 = new Color32(242, 204, 0, 255);
                color2 = new Color32(242, 204, 0, 255);
                color3 = new Color32(242, 204, 0, 255);
                levelDef = 75; levelAtt = 76; strategyWinning = 2; strategyDefeat = 0; strategyLossing = 3; deffAtt = 1; estilo = 0; break;
            case 6:
                nombre = "BIL";
                color1 = new Color32(255, 0, 0, 255);
                color2 = new Color32(255, 255, 255, 255);
                color3 = new Color32(0, 0, 0, 255);
                levelDef = 73; levelAtt = 74; strategyWinning = 1; strategyDefeat = 0; strategyLossing = 1; deffAtt = 1; estilo = 1; break;
            case 7:
                nombre = "SOC";
                color1 = new Color32(0, 0, 255, 255);
                color2 = new Color32(255, 255, 255, 255);
                color3 = new Color32(255, 255, 255, 255);
                levelDef = 72; levelAtt = 73; strategyWinning = 2; strategyDefeat = 0; strategyLossing = 3; deffAtt = 0; estilo = 1; break;
            case 8:
                nombre = "BET";
                color1 = new Color32(102, 153, 0, 255);
                color2 = new Color32(255, 255, 255, 255);
                color3 = new Color32(255, 255, 255, 255);
                levelDef = 70; levelAtt = 71; strategyWinning = 2; strategyDefeat = 2; strategyLossing = 3; deffAtt = 0; estilo = 1; break;
            case 9:
                nombre = "CEL";
                color1 = new Color32(25, 229, 255, 255);
                color2 = new Color32(25, 229, 255, 255);
                color3 = new Color32(255, 255, 255, 255);
                levelDef = 69; levelAtt = 70; strategyWinning = 2; strategyDefeat = 2; strategyLossing = 3; deffAtt = 0; estilo = 0; break;
            case 10:
                nombre = "ESP";
                color1 = new Color32(255, 255, 255, 255);
                color2 = new Color32(0, 0, 255, 255);
                color3 = new Color32(0, 0, 255, 255);
                levelDef = 67; levelAtt = 68; strategyWinning = 0; strategyDefeat = 2; strategyLossing = 1; deffAtt = 0; estilo = 1; break;
            case 11:
                nombre = "GET";
                color1 = new Color32(0, 0, 255, 255);
                color2 = new Color32(0, 0, 255, 255);
                color3 = new Color32(0, 0, 255, 255);
                levelDef = 65; levelAtt = 66; strategyWinning = 0; strategyDefeat = 0; strategyLossing = 1; deffAtt = -1; estilo = 0; break;
            case 12:
                nombre = "ALA";
                color1 = new Color32(255, 255, 255, 255);
                color2 = new Color32(0, 0, 255, 255);
                color3 = new Color32(0, 0, 255, 255);
                levelDef = 64; levelAtt = 65; strategyWinning = 0; strategyDefeat = 2; strategyLossing = 3; deffAtt = 0; estilo = 1; break;
            case 13:
                nombre = "EIB";
                color1 = new Color32(178, 51, 51, 255);
                color2 = new Color32(0, 0, 255, 255);
                color3 = new Color32(0, 0, 255, 255);
                levelDef = 62; levelAtt = 63; strategyWinning = 0; strategyDefeat = 2; strategyLossing = 3; deffAtt = 0; estilo = 1; break;
            case 14:
                nombre = "LEV";
                color1 = new Color32(178, 51, 51, 255);
                color2 = new Color32(0, 0, 255, 255);
                color3 = new Color32(0, 0, 255, 255);
                levelDef = 61; levelAtt = 62; strategyWinning = 2; strategyDefeat = 2; strategyLossing = 3; deffAtt = 0; estilo = 1; break;
            case 15:
                nombre = "GIR";
                color1 = new Color32(255, 0, 0, 255);
                color2 = new Color32(255, 255, 255, 255);
                color3 = new Color32(255, 0, 0, 255);
                levelDef = 59; levelAtt = 60; strategyWinning = 2; strategyDefeat = 2; strategyLossing = 3; deffAtt = 0; estilo = 1; break;
            case 16:
                nombre = "VLL";
                color1 = new Color32(216, 30, 229, 255);
                color2 = new Color32(255, 255, 255, 255);
                color3 = new Color32(216, 30, 229, 255);
                levelDef = 57; levelAtt = 58; strategyWinning = 0; strategyDefeat = 2; strategyLossing = 1; deffAtt = 0; estilo = 1; break;
            case 17:
                nombre = "LEG";
                color1 = new Color32(255, 255, 255, 255);
                color2 = new Color32(0, 0, 255, 255);
                color3 = new Color32(0, 0, 255, 255);
                levelDef = 56; levelAtt = 57; strategyWinning = 0; strategyDefeat = 0; strategyLossing = 1; deffAtt = -1; estilo = 0; break;
            case 18:
                nombre = "HUE";
                color1 = new Color32(0, 0, 255, 255);
                color2 = new Color32(178, 51, 51, 255);
                color3 = new Color32(0, 0, 255, 255);
                levelDef = 54; levelAtt = 55; strategyWinning = 0; strategyDefeat = 2; strategyLossing = 3; deffAtt = 0; estilo = 1; break;
            case 19:
                nombre = "RAY";
                color1 = new Color32(255, 255, 255, 255);
                color2 = new Color32(255, 0, 0, 255);
                color3 = new Color32(255, 255, 255, 255);
                // The weakest club: its energy comes to 800 + 54 + 53 = 907, 60 below index 0.
                levelDef = 53; levelAtt = 54; strategyWinning = 2; strategyDefeat = 2; strategyLossing = 3; deffAtt = 0; estilo = 2; break;
            default:
                break;
        }
        // Taken from the index rather than set in each case, so only the 20 listed clubs start in
        // the league; the EnPrimera setter can change it later without touching the index.
        enPrimera = index >= 0 && index < 20;
        // Must run after the switch, because it reads the levels just set; an unlisted index has
        // both at 0 and gets exactly 800.
        energy = 800 + levelAtt + levelDef;
    }

    /// <summary>
    /// Orders clubs for ranking as EquiposEuropa does: more points first, then larger goal
    /// difference first. A null value sorts ahead of any club.
    /// </summary>
    public int CompareTo(Equipos comparePart)
    {
        if (comparePart == null)
        {
            return 1;
        }
        // Example: 50 points against 45 gives 1 here and -1 is returned, so the 50-point club
        // sorts first; at 50 and 50, goal differences of 10 and 7 decide the same way.
        int puntosdif = puntos.CompareTo(comparePart.puntos);
        if (puntosdif == 0)
        {
            puntosdif = diffGoles.CompareTo(comparePart.diffGoles);
        }
        // Negating turns the ascending int comparison into a descending order; clubs equal on both
        // keys return 0, and a sort that is not stable may leave them in either order.
        return -(puntosdif);
    }

    /// <summary>
    /// 38 league rivals, one a league week: 19 distinct clubs other than indexTeam in random
    /// order, then the same 19 in mirrored order, so each rival is met twice. A NEW club (an index
    /// outside 0 to 19) leaves one of the 20 clubs out.
    /// </summary>
    public int[] creaLiga(int indexTeam)
    {
        List<int> rivales = new List<int>();
        for (int i = 0; i < 20; i++)
        {
            if (i != indexTeam)
            {
                rivales.Add(i);
            }
        }
        // A club from 0 to 19 drops itself in the loop and leaves 19, so nothing is removed; any
        // other index drops none, and one random club goes to reach the 19 that ordenaLiga draws.
        if (rivales.Count > 19)
        {
            rivales.RemoveAt(Random.Range(0, rivales.Count));
        }
        return ordenaLiga(rivales);
    }

    /// <summary>
    /// Next season's 38 league rivals, built as creaLiga does from the 19 clubs of last season's
    /// table; the user's row (Indice -1) is left out.
    /// </summary>
    public int[] creaLigaSegundoAno(int indexTeam, List<Equipos> clasificacion)
    {
        List<int> rivales = new List<int>();
        foreach (Equipos equipo in clasificacion)
        {
            // Every row other than the user's and indexTeam's is a candidate; ordenaLiga needs at
            // least 19, and if more remain, the ones it does not draw are left out at random.
            if (equipo.Indice != -1 && equipo.Indice != indexTeam)
            {
                rivales.Add(equipo.Indice);
            }
        }
        return ordenaLiga(rivales);
    }

    /// <summary>
    /// Shuffles the 19 rivals into weeks 0 to 18 and mirrors them into weeks 19 to 37.
    /// </summary>
    private int[] ordenaLiga(List<int> rivales)
    {
        int[] liga = new int[38];
        for (int i = 0; i < 19; i++)
        {
            // Random.Range with int bounds excludes the upper bound, so elegido is always a valid
            // position in the shrinking list; the list passed in loses the 19 entries drawn.
            int elegido = Random.Range(0, rivales.Count);
            liga[i] = rivales[elegido];
            // Week i and week 37 - i share a rival: the club of week 18 is met again at once in
            // week 19, and week 0's club closes the season in week 37.
            liga[37 - i] = rivales[elegido];
            rivales.RemoveAt(elegido);
        }
        return liga;
    }

    /// <summary>
    /// 9 cup rivals, two legs a round and then the final: a,a,b,b,c,c,d,d,e, five distinct clubs
    /// other than indexTeam.
    /// </summary>
    public int[] creaCopa(int indexTeam)
    {
        int[] copa = new int[9];
        int cuenta = 0;
        // A draw equal to indexTeam or to a rival already taken is thrown away and drawn again; at
        // most five of the 20 clubs are ever excluded, so a new one can always be found.
        while (cuenta < 5)
        {
            int equipo = Random.Range(0, 20);
            bool repe = equipo == indexTeam;
            for (int index = 0; index < cuenta; index++)
            {
                // Only even slots are checked, since each odd slot copies the even slot before it.
                if (copa[index * 2] == equipo)
                {
                    repe = true;
                }
            }
            if (!repe)
            {
                copa[cuenta * 2] = equipo;
                // The fifth rival, at slot 8, gets no second leg. Example with indexTeam 0: draws
                // 7, 3, 7, 12, 0, 5 give 7,7,3,3,12,12,5,5, the second 7 and the 0 being rejected,
                // and a further draw fills slot 8.
                if (cuenta < 4)
                {
                    copa[cuenta * 2 + 1] = equipo;
                }
                cuenta++;
            }
        }
        return copa;
    }

    /// <summary>
    /// Changing Indice does not reload the club's fixed data, which only the constructor reads from
    /// the index; creaLigaSegundoAno reads it to skip the user's row and indexTeam.
    /// </summary>
    public int Indice
    {
        get
        {
            return indice;
        }
        set
        {
            indice = value;
        }
    }
    public bool Puntuado
    {
        get
        {
            return puntuado;
        }
        set
        {
            puntuado = value;
        }
    }
    /// <summary>
    /// Puntos and DiffGoles feed CompareTo, so a table already sorted has to be sorted again after
    /// either changes.
    /// </summary>
    public int Puntos
    {
        get
        {
            return puntos;
        }
        set
        {
            puntos = value;
        }
    }
    public int DiffGoles
    {
        get
        {
            return diffGoles;
        }
        set
        {
            diffGoles = value;
        }
    }
    /// <summary>
    /// Overrides the name chosen by the constructor, including the "---" of an unlisted index.
    /// </summary>
    public string teamName
    {
        get
        {
            return nombre;
        }
        set
        {
            nombre = value;
        }
    }
    public int LevelDef
    {
        get
        {
            return levelDef;
        }
        set
        {
            levelDef = value;
        }
    }
    public int LevelAtt
    {
        get
        {
            return levelAtt;
        }
        set
        {
            levelAtt = value;
        }
    }
    public int Energy
    {
        get
        {
            return energy;
        }
        set
        {
            energy = value;
        }
    }
    public int StrategyWinning
    {
        get
        {
            return strategyWinning;
        }
        set
        {
            strategyWinning = value;
        }
    }
    public int StrategyLossing
    {
        get
        {
            return strategyLossing;
        }
        set
        {
            strategyLossing = value;
        }
    }
    public int StrategyDefeat
    {
        get
        {
            return strategyDefeat;
        }
        set
        {
            strategyDefeat = value;
        }
    }
    public int DeffAtt
    {
        get
        {
            return deffAtt;
        }
        set
        {
            deffAtt = value;
        }
    }
    /// <summary>
    /// Can be set apart from the index, so after a change it no longer follows the 0 to 19 rule the
    /// constructor used.
    /// </summary>
    public bool EnPrimera
    {
        get
        {
            return enPrimera;
        }
        set
        {
            enPrimera = value;
        }
    }
    /// <summary>
    /// The colours are stored at 8 bits a channel and converted on each get and set, so a Color
    /// written here keeps only 256 steps a channel, and values outside 0 to 1 are clamped.
    /// </summary>
    public Color Color1
    {
        get
        {
            return color1;
        }
        set
        {
            color1 = value;
        }
    }
    public Color Color2
    {
        get
        {
            return color2;
        }
        set
        {
            color2 = value;
        }
    }
    public Color Color3
    {
        get
        {
            return color3;
        }
        set
        {
            color3 = value;
        }
    }
    public int Estilo
    {
        get
        {
            return estilo;
        }
        set
        {
            estilo = value;
        }
    }
}
