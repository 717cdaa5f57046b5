/*
 * Keeps a 20-club league table and a season's list of signed match-type codes for the player's
 * club, whose table entry carries Indice -1. Both are filled either by the level-based constructor
 * or, after the empty constructor, by the two load methods called from index 0 upward. Each week
 * actualizaClasificaciones applies the player's result against one rival and simulates random
 * results for everyone else. It then re-sorts the table and records the player's old and new
 * positions. dameTipoPartido reads a week's code and can skip cup or European runs the club is not
 * in.
 */
using UnityEngine;
using System.Collections.Generic;


[System.SerializableAttribute]
public class LigaEsp
{
    /// <summary>
    /// Rank order after each update. The update code assumes exactly 20 entries, with one Indice -1
    /// entry for the player's club.
    /// </summary>
    List<Equipos> clasificacion;
    /// <summary>
    /// One signed code per week. Magnitudes 1 and 4 are governed by the cup flag and 2, 3, 5, 6, 8
    /// and 9 by the European flag in dameTipoPartido; 10 fills the rest. The constructor may invert
    /// every sign at once.
    /// </summary>
    int[] ordenPartidos;

    int resultadoIdaCopa, resultadoIdaCopaRival, puntosLiguillaEuropa, resultadoIdaEuro, resultadoIdaEuroRival;
    /// <summary>
    /// 0-based list positions start at 20, one past the last index of a 20-club table, until the
    /// first update sets a real position.
    /// </summary>
    int posicionUsuario = 20, posicionPrevia = 20;
    /// <summary>
    /// These match the built-in schedules: the level 0 array has 47 entries, 9 of them with
    /// magnitude 1 or 4. The level 1 and 2 arrays have 60 entries, with 9 such entries and 13 with
    /// European magnitudes.
    /// </summary>
    int numPartidosNivel0 = 47, numPartidosNivel1_2 = 60, numPartidosEuro = 13, numPartidosCopa = 9;
   
	/// <summary>
	/// equipos needs at least 19 entries. Slots 1 to 18 take the absolute values of equipos[1..18],
	/// and equipos[0] goes last unchanged. Random.Range with int bounds (0, 2) yields 0 or 1, a
	/// coin flip for the sign inversion.
	/// </summary>
	public LigaEsp(int nivel, int[] equipos)
	{
		int hogarFueraRandom = UnityEngine.Random.Range(0, 2);
        if (nivel == 0)
        {
            ordenPartidos = new int[] { -10, 10, -10, 10, -10, -1, 10, -10, 1, 10, -10, 10, -10, 10, -10, 10, -10, 10, -10,
                 10, 1, 10, -1, -10, -1, -10, 1, 10, 1, -10, -1, 10, -10, 10, -10, 10, -10, 10, -10, 4, 10, -10, 10, -10, 10, -10, 10};
        }
        if (nivel == 1)
        {
            ordenPartidos = new int[] { -10, 10, -10, 10, -10, 1, 10, -10, -1, 10, -8, -10, 8, 10, -8, -10, 8, 10, -10, -8,
                                        10, 8, -10, 10, -2, -10, 2, 10, -1, 10, 1, -10, 1, -10, -1, 10, 1, -10, -1, 10, 2, -10, -2, 10, -10, -2, 10, 2, -10, 10, -10, 4, 10, -10, 10, -10, 10, 5, -10, 10 };
        }
        // Same pattern as level 1, with 9, 3 and 6 in place of 8, 2 and 5.
        if (nivel == 2)
        {
            ordenPartidos = new int[] { -10, 10, -10, 10, -10, 1, 10, -10, -1, 10, -9, -10, 9, 10, -9, -10, 9, 10, -10, -9,
                                        10, 9, -10, 10, -3, -10, 3, 10, -1, 10, 1, -10, 1, -10, -1, 10, 1, -10, -1, 10, 3, -10, -3, 10, -10, -3, 10, 3, -10, 10, -10, 4, 10, -10, 10, -10, 10, 6, -10, 10 };
        }
      
     
        if (hogarFueraRandom == 1) //Partidos fuera al principio
        {
            if (nivel == 0)
            {
                for (int i = 0; i < this.numPartidosNivel0; i++)
                {
                    // No code is 0, so the else branch only turns negatives positive; each entry's
                    // sign is inverted and its magnitude kept.
                    if (ordenPartidos[i] > 0)
                    {
                        ordenPartidos[i] = -ordenPartidos[i];
                    }
                    else
                    {
                        ordenPartidos[i] = Mathf.Abs(ordenPartidos[i]);
                    }
                }
            }
            // Levels 1 and 2 share the 60-entry length.
            if (nivel > 0)
            {
                for (int i = 0; i < this.numPartidosNivel1_2; i++)
                {
                    if (ordenPartidos[i] > 0)
                    {
                        ordenPartidos[i] = -ordenPartidos[i];
                    }
                    else
                    {
                        ordenPartidos[i] = Mathf.Abs(ordenPartidos[i]);
                    }
                }
            }
        }


        clasificacion = new List<Equipos>(); 

        // Slot for the player's club, found later by this -1 sentinel.
        clasificacion.Add(new Equipos(-1));

        for(int i = 0; i < 18; i++)
		{
			clasificacion.Add(new Equipos(Mathf.Abs(equipos[i+1])));
		}

        clasificacion.Add(new Equipos(equipos[0]));

	}
    /// <summary>
    /// Leaves ordenPartidos null. cargaTipoPartido must be called from indice 0 before any
    /// dameTipoPartido call.
    /// </summary>
    public LigaEsp()
    {
        clasificacion = new List<Equipos>();
    }

    /// <summary>
    /// Only sets the flag to true; clubs not listed keep whatever value they had.
    /// </summary>
    public void ponerEquiposEnPrimera(int[] equipos)
    {
        foreach (Equipos equipo in clasificacion)
        {
            if (System.Array.IndexOf(equipos, equipo.Indice) >= 0)
            {
                equipo.EnPrimera = true;
            }
        }
    }
    public List<Equipos> Clasificacion
    {
        get { return clasificacion; }
        set { clasificacion = value; }
    }

    public int NumPartidosNivel0
    {
        get { return numPartidosNivel0; }

    }
    public int NumPartidosNivel1_2
    {
        get { return numPartidosNivel1_2; }

    }
    public int NumPartidosEuro
    {
        get { return numPartidosEuro; }

    }
    public int NumPartidosCopa
    {
        get { return numPartidosCopa; }

    }
    /// <summary>
    /// pos is an index into the current sort order, so it refers to a different club after each
    /// update.
    /// </summary>
    public int getEquipoIndice(int pos)
	{
		return clasificacion[pos].Indice;
	}
    public void setEquipoIndice(int pos, int indice)
	{
		clasificacion[pos].Indice = indice;
	}

	public string getEquipoPos(int pos)
	{
		return clasificacion[pos].teamName;
	}
	public void setEquipoPos(int pos, string name)
	{
		clasificacion[pos].teamName = name;
	}
	public int getEquipoPoints(int pos)
	{
		return clasificacion[pos].Puntos;
	}
	public void setEquipoPoints(int pos, int puntos)
	{
		clasificacion[pos].Puntos = puntos;
	}
    
    public Equipos getEquipo(int pos)
	{
		return clasificacion[pos];
	}
	public int getEquipoDiffGoles (int pos)
	{
		return clasificacion[pos].DiffGoles;
	}
	public void setEquipoDiffGoles (int pos, int diff)
	{
		clasificacion[pos].DiffGoles = diff;
	}

    /// <summary>
    /// Index 0 discards the existing list. Entries must therefore arrive in order, and any nonzero
    /// index simply appends.
    /// </summary>
    public void cargaEquiposEnClasificacion(Equipos eq, int indice)
    {
        if(indice == 0)
        {
            clasificacion = new List<Equipos>();
        }
        clasificacion.Add(eq);
        
    }

    /// <summary>
    /// The array is allocated only when indice is 0, sized 47 for level 0 and 60 for any other
    /// level.
    /// </summary>
    public void cargaTipoPartido(int tipoPartido, int indice, int clubLevel)
    {
        if (indice == 0)
        {
            if (clubLevel == 0)
            {
                ordenPartidos = new int[this.NumPartidosNivel0];
            }
            else
            {
                ordenPartidos = new int[this.NumPartidosNivel1_2];
            }
        }
        ordenPartidos[indice] = tipoPartido;
    }
    /// <summary>
    /// Scores one week: the player and the rival first, then 7 to 9 random winners, the same number
    /// of losers and draws for the rest. It then re-sorts and updates positions. Puntuado marks
    /// clubs already scored this week.
    /// </summary>
    public void actualizaClasificaciones(int quePaso, int diferenciaGoles, int indexRival, int semanaLiga)
	{
		// Loss gives the rival 3 points, a draw gives 1 each and a win gives the player 3. Any
		// other quePaso awards no points, but goal difference is still applied.
		int puntosGanados = 0;
		int puntosPerdidos = 0;
		if (quePaso == -1) //Perder
		{

            puntosPerdidos = 3;
		}
		if (quePaso == 0) //Empatar
		{

            puntosGanados = 1;
            puntosPerdidos = 1;
		}
		if (quePaso == 1) //Ganar
		{

            puntosGanados = 3;

		}
		
		int i = 0;
		
		while (clasificacion[i].Indice != -1 ) // buscar con indice -1
		{
			i++;
		}
		
		
		clasificacion[i].Puntos += puntosGanados;
		clasificacion[i].DiffGoles += diferenciaGoles;
		

		clasificacion[i].Puntuado = true;

        i = 0;


        // Loops until indexRival is found, so the rival must be in the table.
        while(clasificacion[i].Indice != indexRival) // buscar con indice rival
		{
			i++;
			if (i >= 20) Debug.Log("ActualizaClasificaciones fallo, indice mayor q 20, indice:" + indexRival);
		}

        
        
        clasificacion[i].Puntos += puntosPerdidos;
		clasificacion[i].DiffGoles -= diferenciaGoles;

        clasificacion[i].Puntuado = true;
        // Integer Range excludes the top bound, giving 7, 8 or 9. This is the number of winning
        // clubs, not goals.
        int golesTotalesPartidosDosEquipos = Random.Range(7, 10);
        // Holds each winner's margin. Slots fill from the top down because the counter is
        // decremented before the write.
        int[] goles = new int[golesTotalesPartidosDosEquipos];
        int golesAdicionales = golesTotalesPartidosDosEquipos;

        while (golesAdicionales > 0)
        {

            // A random scan direction means neither end of the list is always checked first.
            if (Random.Range(0, 2) ==0)
            {
                for (i = 0; i < 20; i++)
                {
                    if (clasificacion[i].Indice != indexRival && clasificacion[i].Indice != -1 && clasificacion[i].Puntuado == false)
                    {
                        // Lower Indice raises the odds. For example, Indice 3 drawing 20 gives 17
                        // plus 0 to 5 bonus, which is above 10 and wins. Indice 18 drawing 20
                        // gives 2, which loses unless the late-season bonus applies.
                        int tirada = Random.Range(0, 50) - clasificacion[i].Indice;
                        if (clasificacion[i].Indice <= 2)
                        {
                            tirada += 5;
                        }
                        if (clasificacion[i].Indice <= 6 || clasificacion[i].Indice == 11)
                        {
                            tirada += Random.Range(0, 6);
                        }
                        // After week 15, clubs below 15 points get up to 19 extra.
                        if (semanaLiga > 15 && clasificacion[i].Puntos < 15)
                        {
                            tirada += Random.Range(0, 20);
                        }

                        if (tirada > 10)
                        {
                            if (golesAdicionales > 0)
                            {
                                golesAdicionales--;

                                clasificacion[i].Puntos += 3;
                                int golesMarcados = Random.Range(1, 5);
                                goles[golesAdicionales] = golesMarcados;
                                clasificacion[i].DiffGoles += golesMarcados;

                                clasificacion[i].Puntuado = true;
                            }


                        }
                    }

                }

            }
            else
            {
                for (i = 19; i >= 0; i--)
                {
                    if (clasificacion[i].Indice != indexRival && clasificacion[i].Indice != -1 && clasificacion[i].Puntuado == false)
                    {
                        // The backward scan draws from 0 to 44 instead of 0 to 49, so it picks
                        // slightly fewer winners per pass.
                        int tirada = Random.Range(0, 45) - clasificacion[i].Indice;
                        if (clasificacion[i].Indice <= 2)
                        {
                            tirada += 5;
                        }
                        if (clasificacion[i].Indice <= 6 || clasificacion[i].Indice == 11)
                        {
                            tirada += Random.Range(0, 6);
                        }
                        if (semanaLiga > 15 && clasificacion[i].Puntos < 15)
                        {
                            tirada += Random.Range(0, 20);
                        }
                        if (tirada > 10)
                        {
                            if (golesAdicionales > 0)
                            {
                                golesAdicionales--;
                                clasificacion[i].Puntos += 3;
                                int golesMarcados = Random.Range(1, 5);
                                goles[golesAdicionales] =  golesMarcados;
                                clasificacion[i].DiffGoles += golesMarcados;
                                clasificacion[i].Puntuado = true;
                            }

                        }
                    }

                }

            }
            

        }
        // Picks as many losers as there were winners. With 20 clubs, the player and the rival
        // leave 18, enough for at most 9 winners and 9 losers, so each phase can finish.
        int golesAdicionales2 = golesTotalesPartidosDosEquipos;
        while (golesAdicionales2 > 0)
        {

            if (Random.Range(0, 2) == 0)
            {
                for (i = 0; i < 20; i++)
                {
                    if (clasificacion[i].Indice != indexRival && clasificacion[i].Indice != -1 && clasificacion[i].Puntuado == false)
                    {
                        // The chance depends on indexRival, not on the club checked. For example,
                        // indexRival 3 needs a draw of 8 to 11, which is 4 of 12 values;
                        // indexRival 11 or more always passes.
                        int tirada = Random.Range(0, 12) + indexRival;
                        if (tirada > 10)
                        {
                            if (golesAdicionales2 > 0)
                            {
                                golesAdicionales2--;
                                // Reads the slots top down in the same order the winners filled
                                // them. The k-th loser takes the k-th winner's margin, so each
                                // pair's goal differences cancel.
                                int golesMarcados = goles[golesAdicionales2];
                                clasificacion[i].DiffGoles -= golesMarcados;
                                clasificacion[i].Puntuado = true;
                            }
                        }
                    }

                }

            }
            else
            {
                for (i = 19; i >= 0; i--)
                {
                    if (clasificacion[i].Indice != indexRival && clasificacion[i].Indice != -1 && clasificacion[i].Puntuado == false)
                    {
                        int tirada = Random.Range(0, 12) + indexRival;
                        if (tirada > 10)
                        {
                            if (golesAdicionales2 > 0)
                            {
                                golesAdicionales2--;
                                int golesMarcados = goles[golesAdicionales2];

                                clasificacion[i].DiffGoles -= golesMarcados;
                                clasificacion[i].Puntuado = true;
                            }
                        }
                    }

                }

            }
            // An extra backward pass on every iteration, so each iteration checks clubs twice.
            for (i = 19; i >= 0; i--)
            {
                if (clasificacion[i].Indice != indexRival && clasificacion[i].Indice != -1 && clasificacion[i].Puntuado == false)
                {
                    int tirada = Random.Range(0, 12) + indexRival;
                    if (tirada > 10)
                    {
                        if (golesAdicionales2 > 0)
                        {
                            golesAdicionales2--;
                            int golesMarcados = goles[golesAdicionales2];

                            clasificacion[i].DiffGoles -= golesMarcados;
                            clasificacion[i].Puntuado = true;
                        }
                    }
                }

            }




        }




        // Every club still unscored draws.
        for (i = 0; i < 20; i++)
        {
            if (clasificacion[i].Indice != indexRival && clasificacion[i].Indice != -1 && clasificacion[i].Puntuado == false)
            {
                clasificacion[i].Puntos += 1;
                    clasificacion[i].Puntuado = true;

            }
        }
        // Clears the flags so the next call starts with every club unscored.
        for (int j = 0; j < 20; j++)
        {
            clasificacion[j].Puntuado = false;

        }
        // Uses the default comparer of Equipos, which decides the ranking.
        clasificacion.Sort();
     
            i = 0;
            while (clasificacion[i].Indice != -1) // buscar con indice -1
            {
                i++;
            }
       

        // The old value is saved before it is overwritten, so PosicionPrevia always lags by one
        // update.
        posicionPrevia = this.PosicionUsuario;
            posicionUsuario = i;
            Debug.Log("PosicionUsuario: " + this.PosicionUsuario);
        }

    /// <summary>
    /// Returns the code at index, or the next code after any skipped run. For example, at level 0,
    /// index 5 holds -1; without the cup flag, index moves to 6 and returns 10. The cup step runs
    /// first, so a European code reached by it is checked too.
    /// </summary>
    public int dameTipoPartido(int index, bool enCopa, bool enEuro)
    {
        

       
        if (index < ordenPartidos.Length)
        {
            if (Mathf.Abs(ordenPartidos[index]) == 1 || Mathf.Abs(ordenPartidos[index]) == 4)
            {
                if (!enCopa)
                {
                    index++;
                    // Compares raw values, not magnitudes, so only positive 1 or 4 extend the
                    // skipped run.
                    while( index < ordenPartidos.Length && (ordenPartidos[index] == 1 || ordenPartidos[index] == 4))
                    {
                        index++;
                    }

                }
            }
            if (Mathf.Abs(ordenPartidos[index]) == 2 || Mathf.Abs(ordenPartidos[index]) == 3 || Mathf.Abs(ordenPartidos[index]) == 8 || Mathf.Abs(ordenPartidos[index]) == 9
                || Mathf.Abs(ordenPartidos[index]) == 5 || Mathf.Abs(ordenPartidos[index]) == 6)
            {
                if (!enEuro)
                {
                    index++;
                    while (index < ordenPartidos.Length && (Mathf.Abs(ordenPartidos[index]) == 2 || Mathf.Abs(ordenPartidos[index]) == 3 || Mathf.Abs(ordenPartidos[index]) == 8 || 
                        Mathf.Abs(ordenPartidos[index]) == 9 || Mathf.Abs(ordenPartidos[index]) == 5 || Mathf.Abs(ordenPartidos[index]) == 6))
                    {
                        index++;
                    }

                }
            }
            return ordenPartidos[index];
        }
        // -100 signals an index past the end of the schedule.
        return -100;
    }
    /// <summary>
    /// A raw read with no cup or European skipping.
    /// </summary>
    public int dameTipoPartido(int index)
    {

        if (index < ordenPartidos.Length)
        {
            return ordenPartidos[index];
        }
        return -100;
    }

    public int ResultadoIdaCopa
    {
        get { return resultadoIdaCopa; }
        set { resultadoIdaCopa = value; }
    }

    public int ResultadoIdaCopaRival
    {
        get { return resultadoIdaCopaRival; }
        set { resultadoIdaCopaRival = value; }
    }

    public int PuntosLiguillaEuropa
    {
        get { return puntosLiguillaEuropa; }
        set { puntosLiguillaEuropa = value; }
    }

    public int ResultadoIdaEuro
    {
        get { return resultadoIdaEuro; }
        set { resultadoIdaEuro = value; }
    }

    public int ResultadoIdaEuroRival
    {
        get { return resultadoIdaEuroRival; }
        set { resultadoIdaEuroRival = value; }
    }

    /// <summary>
    /// 0-based index of the player's club in the sorted table, so 0 is top.
    /// </summary>
    public int PosicionUsuario
    {
        get { return posicionUsuario; }
        set { posicionUsuario = value; }
    }

    public int PosicionPrevia
    {
        get { return posicionPrevia; }
        set { posicionPrevia = value; }
    }
}
