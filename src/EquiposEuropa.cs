/*
 * Holds a fixed table of 26 club entries (indices 0 to 25) plus a team's puntos and diffGoles. The
 * constructor picks one entry by index, fills its short name, three colours and a set of integer
 * ratings, then derives energy from the two levels. Callers change puntos and diffGoles through
 * properties, and CompareTo orders teams by them so that an ascending sort puts the best-placed
 * team first. Equality and the hash code rest on puntos alone. creaEuropa draws seven distinct
 * table indices at random and lays them out as a thirteen-slot sequence.
 */
using UnityEngine;

[System.Serializable]
public class EquiposEuropa: System.IEquatable<EquiposEuropa>, System.IComparable<EquiposEuropa>{
    /// <summary>
    /// Table index given to the constructor; the Indice setter can change it later without
    /// reloading any other field, which keep the values the constructor set.
    /// </summary>
    private int indice;
    /// <summary>
    /// Not set by the constructor, so it starts false until assigned through Puntuado.
    /// </summary>
    private bool puntuado;

    private Color32 color1, color2, color3;

    private string nombre;

    private int estadioTam;
    /// <summary>
    /// energy is derived once in the constructor; later changes to levelAtt or levelDef through
    /// their setters do not update it.
    /// </summary>
    private int energy, levelDef, levelAtt;
    private int strategyWinning, strategyDefeat, strategyLossing;
    private int deffAtt;
    /// <summary>
    /// Both start at zero and are the two sort keys used by CompareTo.
    /// </summary>
    private int puntos;
    private int diffGoles;
    private bool enPrimera;
    private int estilo;

    /// <summary>
    /// An index outside 0 to 25 hits the default case and leaves nombre null, all colours
    /// transparent black, every rating zero and enPrimera false.
    /// </summary>
    public EquiposEuropa(int index)
    {
        puntos = 0;
        diffGoles = 0;
        indice = index;
        // Each case assigns the same full set of fields, so a new club needs a case that sets all
        // of them; enPrimera is true for cases 0 to 19 and false for 20 to 25.
        switch (index)
        {
            case 0:
                nombre = "RMD"; 
				color1 = new Color32(255, 255, 255, 255);
				color2 = new Color32(255, 255, 255, 255);
				color3 = new Color32(255, 255, 255, 255);
                estadioTam = 4; levelDef = 92; levelAtt = 94; strategyWinning = 0; strategyDefeat = 1; strategyLossing = 1; deffAtt = 2; enPrimera = true; estilo = 0; break;
            case 1:
                nombre = "BAR"; 
				color1 = new Color32(25, 25, 178, 255);
				color2 = new Color32(178, 51, 51, 255);
				color3 = new Color32(25, 25, 178, 255);
                estadioTam = 4; levelDef = 92; levelAtt = 93; strategyWinning = 2; strategyDefeat = 1; strategyLossing = 1; deffAtt = 2; enPrimera = true; estilo = 1; break;
            case 2:
                nombre = "ATM";
				color1 = new Color32(255, 63, 63, 255);
				color2 = new Color32(255, 255, 255, 255);
				color3 = new Color32(63, 63, 255, 255);
                estadioTam = 3; levelDef = 88; levelAtt = 85; strategyWinning = 0; strategyDefeat = 1; strategyLossing = 1; deffAtt = 1; enPrimera = true; estilo = 1; break;
            case 3:
                nombre = "BAY"; 
				color1 = new Color32(255, 63, 63, 255);
				color2 = new Color32(255, 63, 63, 255);
				color3 = new Color32(255, 63, 63, 255);
                estadioTam = 4; levelDef = 91; levelAtt = 90; strategyWinning = 0; strategyDefeat = 2; strategyLossing = 1; deffAtt = 1; enPrimera = true; estilo = 0; break;
            case 4:
                nombre = "MAN";
				color1 = new Color32(255, 63, 63, 255);
				color2 = new Color32(255, 63, 63, 255);
				color3 = new Color32(0, 0, 0, 255);
                estadioTam = 4; levelDef = 88; levelAtt = 89; strategyWinning = 0; strategyDefeat = 2; strategyLossing = 1; deffAtt = 1; enPrimera = true; estilo = 0; break;
            case 5:
                nombre = "PSG";
				color1 = new Color32(63, 63, 255, 255);
				color2 = new Color32(63, 63, 255, 255);
				color3 = new Color32(63, 63, 255, 255);
                estadioTam = 4; levelDef = 89; levelAtt = 92; strategyWinning = 0; strategyDefeat = 2; strategyLossing = 3; deffAtt = 1; enPrimera = true; estilo = 2; break;
            case 6:
                nombre = "DOR";
				color1 = new Color32(255, 255, 0, 255);
				color2 = new Color32(255, 255, 0, 255);
				color3 = new Color32(0, 0, 0, 255);
                estadioTam = 3; levelDef = 86; levelAtt = 87; strategyWinning = 1; strategyDefeat = 0; strategyLossing = 1; deffAtt = 1; enPrimera = true; estilo = 3; break;
			case 7:
				nombre = "CIT";
				color1 = new Color32(25, 229, 255, 255);
				color2 = new Color32(25, 229, 255, 255);
				color3 = new Color32(255, 255, 255, 255);
				estadioTam = 4; levelDef = 88; levelAtt = 86; strategyWinning = 0; strategyDefeat = 0; strategyLossing = 3; deffAtt = 1; enPrimera = true; estilo = 0; break;
            case 8:
				nombre = "ARS";
				color1 = new Color32(255, 255, 255, 255);
				color2 = new Color32(255, 255, 255, 255);
				color3 = new Color32(255, 63, 63, 255);
                estadioTam = 4; levelDef = 86; levelAtt = 84; strategyWinning = 0; strategyDefeat = 0; strategyLossing = 3; deffAtt = 0; enPrimera = true; estilo = 2; break;
			case 9:
				nombre = "POR";
				color1 = new Color32(25, 25, 178, 255);
				color2 = new Color32(255, 255, 255, 255);
				color3 = new Color32(25, 25, 178, 255);
				estadioTam = 3; levelDef = 86; levelAtt = 84; strategyWinning = 0; strategyDefeat = 2; strategyLossing = 3; deffAtt = 1; enPrimera = true; estilo = 1; break;
			case 10:
				nombre = "NAP";
				color1 = new Color32(63, 204, 255, 255);
				color2 = new Color32(63, 204, 255, 255);
				color3 = new Color32(255, 255, 255, 255);
				estadioTam = 3; levelDef = 85; levelAtt = 86; strategyWinning = 0; strategyDefeat = 0; strategyLossing = 3; deffAtt = 1; enPrimera = true; estilo = 0; break;
			case 11:
				nombre = "CHE";
				color1 = new Color32(0, 51, 204, 255);
				color2 = new Color32(0, 51, 204, 255);
				color3 = new Color32(0, 51, 204, 255);
				estadioTam = 3; levelDef = 86; levelAtt = 84; strategyWinning = 1; strategyDefeat = 2; strategyLossing = 3; deffAtt = 1; enPrimera = true; estilo = 0; break;
			case 12:
				nombre = "TOT";
				color1 = new Color32(255, 255, 255, 255);
				color2 = new Color32(255, 255, 255, 255);
				color3 = new Color32(0, 0, 0, 255);
				estadioTam = 3; levelDef = 83; levelAtt = 85; strategyWinning = 1; strategyDefeat = 2; strategyLossing = 3; deffAtt = 1; enPrimera = true; estilo = 0; break;
			case 13:
				nombre = "CSK";
				color1 = new Color32(255, 63, 63, 255);
				color2 = new Color32(25, 25, 178, 255);
				color3 = new Color32(25, 25, 178, 255);
				estadioTam = 2; levelDef = 80; levelAtt = 81; strategyWinning = 0; strategyDefeat = 2; strategyLossing = 3; deffAtt = 0; enPrimera = true; estilo = 3; break;
            case 14:
				nombre = "BEN";
				color1 = new Color32(255, 63, 63, 255);
				color2 = new Color32(255, 63, 63, 255);
				color3 = new Color32(255, 255, 255, 255);
                estadioTam = 3; levelDef = 82; levelAtt = 81; strategyWinning = 0; strategyDefeat = 0; strategyLossing = 3; deffAtt = 0; enPrimera = true; estilo = 0; break;
			case 15:
				nombre = "MAR";
				color1 = new Color32(255, 255, 255, 255);
				color2 = new Color32(25, 229, 255, 255);
				color3 = new Color32(255, 255, 255, 255);
				estadioTam = 3; levelDef = 79; levelAtt = 82; strategyWinning = 2; strategyDefeat = 2; strategyLossing = 3; deffAtt = 0; enPrimera = true; estilo = 3; break;
			case 16:
				nombre = "SCH";
				color1 = new Color32(0, 51, 204, 255);
				color2 = new Color32(0, 51, 204, 255);
				color3 = new Color32(0, 51, 204, 255);
				estadioTam = 2; levelDef = 81; levelAtt = 82; strategyWinning = 0; strategyDefeat = 0; strategyLossing = 1; deffAtt = 0; enPrimera = true; estilo = 0; break;
			case 17:
				nombre = "BES";
				color1 = new Color32(0, 0, 0, 255);
				color2 = new Color32(255, 255, 255, 255);
				color3 = new Color32(0, 0, 0, 255);
				estadioTam = 3; levelDef = 82; levelAtt = 80; strategyWinning = 0; strategyDefeat = 2; strategyLossing = 3; deffAtt = 0; enPrimera = true; estilo = 1; break;
			case 18:
				nombre = "OLY";
				color1 = new Color32(255, 255, 255, 255);
				color2 = new Color32(255, 63, 63, 255);
				color3 = new Color32(255, 63, 63, 255);
				estadioTam = 3; levelDef = 80; levelAtt = 79; strategyWinning = 2; strategyDefeat = 2; strategyLossing = 3; deffAtt = 0; enPrimera = true; estilo = 1; break;
			case 19:
				nombre = "FIO";
				color1 = new Color32(216, 30, 229, 255);
				color2 = new Color32(216, 30, 229, 255);
				color3 = new Color32(216, 30, 229, 255);
				estadioTam = 2; levelDef = 71; levelAtt = 68; strategyWinning = 0; strategyDefeat = 2; strategyLossing = 1; deffAtt = 0; enPrimera = true; estilo = 0; break;
			case 20:
				nombre = "ZEN";
				color1 = new Color32(66, 153, 255, 255);
				color2 = new Color32(66, 153, 255, 255);
				color3 = new Color32(66, 153, 255, 255);
				estadioTam = 3; levelDef = 79; levelAtt = 79; strategyWinning = 2; strategyDefeat = 2; strategyLossing = 3; deffAtt = 0; enPrimera = false; estilo = 2; break;
			case 21:
				nombre = "AZ";
				color1 = new Color32(255, 63, 63, 255);
				color2 = new Color32(255, 63, 63, 255);
				color3 = new Color32(255, 255, 255, 255);
				estadioTam = 2; levelDef = 78; levelAtt = 79; strategyWinning = 2; strategyDefeat = 2; strategyLossing = 3; deffAtt = 0; enPrimera = false; estilo = 2; break;
			case 22:
				nombre = "ROM";
				color1 = new Color32(153, 51, 0, 255);
				color2 = new Color32(153, 51, 0, 255);
				color3 = new Color32(255, 255, 255, 255);
				estadioTam = 3; levelDef = 81; levelAtt = 79; strategyWinning = 0; strategyDefeat = 2; strategyLossing = 1; deffAtt = 0; enPrimera = false; estilo = 2; break;
			case 23:
				nombre = "SLA";
				color1 = new Color32(255, 255, 255, 255);
				color2 = new Color32(255, 63, 63, 255);
				color3 = new Color32(255, 255, 255, 255);
				estadioTam = 3; levelDef = 79; levelAtt = 78; strategyWinning = 2; strategyDefeat = 2; strategyLossing = 3; deffAtt = 0; enPrimera = false; estilo = 2; break;
			case 24:
				nombre = "BAT";
				color1 = new Color32(216, 30, 229, 255);
				color2 = new Color32(216, 30, 229, 255);
				color3 = new Color32(216, 30, 229, 255);
				estadioTam = 2; levelDef = 78; levelAtt = 79; strategyWinning = 2; strategyDefeat = 2; strategyLossing = 3; deffAtt = 0; enPrimera = false; estilo = 0; break;
			case 25:
				nombre = "MIL";
				color1 = new Color32(255, 63, 63, 255);
				color2 = new Color32(0, 0, 0, 255);
				color3 = new Color32(0, 0, 0, 255);
				estadioTam = 3; levelDef = 82; levelAtt = 83; strategyWinning = 2; strategyDefeat = 2; strategyLossing = 3; deffAtt = 0; enPrimera = false; estilo = 1; break;
			default:
                break;
        }
        // Example: index 0 gives 800 + 94 + 92 = 986, and an unknown index gives 800. LevelDef is
        // read through the property, which returns the same field.
        energy = 800 + levelAtt + LevelDef;
    }

    public override bool Equals(System.Object obj)
    {
        //Check for null and compare run-time types.
        if ((obj == null))
        {
            return false;
        }

        // as yields null for any other type instead of throwing, and the check below turns that
        // into false.
        EquiposEuropa p = obj as EquiposEuropa;
        if ((System.Object)p == null)
        {
            return false;
        }
        // p is typed EquiposEuropa, so this resolves to the typed overload below, which compares
        // puntos, rather than calling this method again.
        return (Equals(p));
    }

    /// <summary>
    /// Returning puntos keeps the hash consistent with Equals, which also compares only puntos; the
    /// hash changes whenever Puntos is set, so a team kept in a hash-based collection must not have
    /// its points changed while there.
    /// </summary>
    public override int GetHashCode()
    {
        return (puntos);
    }

    /// <summary>
    /// Has the shape of a comparison delegate that orders integers from high to low: (3, 7) returns
    /// 1, so 7 sorts before 3. It uses no instance state.
    /// </summary>
    public int SortByLevelDescending(int level1, int level2)
    {
        return level2.CompareTo(level1);
    }

    public int CompareTo(EquiposEuropa comparePart)
    {

        // A null value means that this object is greater. 
        if (comparePart == null)
        {
            return 1;
        }
        else
        {
            int puntosdif;

            int puntosCompare;
              puntosCompare = comparePart.puntos;
            puntosdif = puntos.CompareTo(puntosCompare);
			// Goal difference only breaks ties on points.
			if (puntosdif == 0) {
				puntosdif = diffGoles.CompareTo (comparePart.diffGoles);
			}
                                                                // Negating reverses the natural order: with this
                                                                // team on 10 points and the other on 7, CompareTo
                                                                // gives 1 and the method returns -1, so an ascending
                                                                // sort places this team first. The null branch above
                                                                // is not negated.
                                                                return -(puntosdif);
        }
    }
    public bool Equals(EquiposEuropa other)
    {
        if ((System.Object)other == null)
        {
            return false;
        }

        // Equality ignores diffGoles and which club this is: two teams on 12 points with goal
        // differences 3 and -1 are equal here while CompareTo ranks them apart.
        return (puntos.Equals(other.puntos));

    }
 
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
    public int Puntos
    {
		get{
			return puntos;
		}
        set
        {
			puntos = value;
        }
    }
	public int DiffGoles
	{
		get{
			return diffGoles;
		}
		set
		{
			diffGoles = value;
		}
	}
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
    /// The backing fields are Color32; Unity's implicit conversions map byte channels 0 to 255 to
    /// floats 0 to 1 on get and back on set, so a value set here is rounded to 8-bit channels.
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
	/// <summary>
	/// Uses no instance state, so any instance gives the same kind of result. Returns 13 table
	/// indices; for a levelEquipo other than 1 or 2 both blocks are skipped and every slot is 0.
	/// </summary>
	public int[] creaEuropa(int levelEquipo)
	{
		int[] equiposEuropa = new int[7];
		if (levelEquipo == 1)
		{ 
			// Random.Range with int arguments excludes the upper bound, so this draws from 12 to
			// 25.
			equiposEuropa[0] = Random.Range(12, 26);
			int cuenta = 1;
			// A draw equal to any earlier slot is discarded and retried, so the seven entries are
			// distinct; 14 values for the first five slots and 26 for the last two are enough for
			// the loop to finish.
			while (cuenta<7)
			{
				bool repe = false;
				int equipo = Random.Range(12, 26);
				// Only the last two slots may come from 0 to 11.
				if (cuenta >= 5)
				{
					equipo = Random.Range(0, 26);
				}
				// Only the filled slots 0 to cuenta-1 are scanned, so the zeros still sitting in
				// unfilled slots never count as duplicates of index 0.
				for (int index = 0; index < cuenta; index++)
				{
					if (equiposEuropa[index] == equipo)
					{
						repe = true;
					}
				}
				if (!repe)
				{
					equiposEuropa[cuenta] = equipo;
					cuenta++;
				}
			}
		}
		// Checked separately from the first block, but the two conditions cannot both hold.
		if(levelEquipo == 2)
		{
			equiposEuropa[0] = Random.Range(0, 26);
			int cuenta = 1;
			while (cuenta < 7)
			{
				bool repe = false;
				int equipo = Random.Range(0, 26);
				// Slots 4 to 6 are limited to 0 to 9; slots 0 to 3 can take at most four of those
				// values, so at least six remain and the loop ends.
				if (cuenta >= 4)
				{
					equipo = Random.Range(0, 10);
				}
				for (int index = 0; index < cuenta; index++)
				{
					if (equiposEuropa[index] == equipo)
					{
						repe = true;
					}
				}
				if (!repe)
				{
					equiposEuropa[cuenta] = equipo;
					cuenta++;
				}
			}
		}
		// Expands the seven picks into the pattern a b c c b a d d e e f f g: the first three
		// appear twice in mirrored order, the next three in adjacent pairs, and the seventh once
		// at the end.
		int[] equiposEuropaFin = new int[13];
		equiposEuropaFin[0] = equiposEuropa[0];
		equiposEuropaFin[1] = equiposEuropa[1];
		equiposEuropaFin[2] = equiposEuropa[2];
		equiposEuropaFin[3] = equiposEuropa[2];
		equiposEuropaFin[4] = equiposEuropa[1];
		equiposEuropaFin[5] = equiposEuropa[0];
		equiposEuropaFin[6] = equiposEuropa[3];
		equiposEuropaFin[7] = equiposEuropa[3];
		equiposEuropaFin[8] = equiposEuropa[4];
		equiposEuropaFin[9] = equiposEuropa[4];
		equiposEuropaFin[10] = equiposEuropa[5];
		equiposEuropaFin[11] = equiposEuropa[5];
		equiposEuropaFin[12] = equiposEuropa[6];
		return equiposEuropaFin;
	}
}
