/*
 * Checks Equipos fixture building and LigaEsp table arithmetic directly, without a scene.
 * AssertLeague states the shape any league list must have. The other tests apply it to a first
 * season and to a second season built from a table, and they also check the cup draw and how the
 * table changes after single rounds.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>The rules the league rests on: Equipos' fixture lists and LigaEsp's table.</summary>
public class LeagueTests : GameTest
{
    /// <summary>
    /// A 38-round league: the first 19 entries are distinct indices from 0 to 19 and never the
    /// user's own. Round 37-i repeats round i, so rounds 0 and 37 share a rival, as do rounds 18
    /// and 19. For a NEW club (-1), nineteen of the twenty indices appear.
    /// </summary>
    static void AssertLeague(int[] liga, int indexTeam)
    {
        Assert.Equal(38, liga.Length);
        int[] firstHalf = liga.Take(19).ToArray();
        Assert.Equal(19, firstHalf.Distinct().Count());
        Assert.All(firstHalf, e => Assert.InRange(e, 0, 19));
        Assert.DoesNotContain(indexTeam, firstHalf);
        for (int i = 0; i < 19; i++)
        {
            Assert.Equal(liga[i], liga[37 - i]);
        }
    }

    [Fact]
    public void TheLeagueMeetsEveryOtherClubTwice()
    {
        // Checked both for an existing club (7) and for a NEW one (-1).
        AssertLeague(new Equipos(0).creaLiga(7), 7);
        AssertLeague(new Equipos(0).creaLiga(-1), -1);
    }

    [Fact]
    public void NextSeasonsLeagueComesFromLastSeasonsTable()
    {
        int[] liga = new Equipos(0).creaLiga(-1);
        LigaEsp tabla = new LigaEsp(0, liga);
        // The next season is built from the previous table's Clasificacion. It must keep the same
        // nineteen rivals and may only reorder them.
        int[] siguiente = new Equipos(0).creaLigaSegundoAno(-1, tabla.Clasificacion);
        AssertLeague(siguiente, -1);
        Assert.Equal(liga.Take(19).OrderBy(e => e), siguiente.Take(19).OrderBy(e => e));
    }

    [Fact]
    public void TheCupHasTwoLegsARoundAndAFinal()
    {
        // Nine entries: four two-legged rounds, where entries 2r and 2r+1 name the same rival,
        // then a single final at entry 8. The five rivals are distinct and are never the user's
        // index 3.
        int[] copa = new Equipos(0).creaCopa(3);
        Assert.Equal(9, copa.Length);
        for (int round = 0; round < 4; round++)
        {
            Assert.Equal(copa[2 * round], copa[2 * round + 1]);
        }
        int[] rivals = { copa[0], copa[2], copa[4], copa[6], copa[8] };
        Assert.Equal(5, rivals.Distinct().Count());
        Assert.DoesNotContain(3, rivals);
    }

    [Fact]
    public void AWinPutsThreePointsOnTheUserAndTheTableStaysSorted()
    {
        int[] liga = new Equipos(0).creaLiga(-1);
        LigaEsp tabla = new LigaEsp(0, liga);
        // ponerEquiposEnPrimera adds the user as Indice -1, which makes 20 rows.
        tabla.ponerEquiposEnPrimera(liga);
        Assert.Equal(20, tabla.Clasificacion.Count);
        Assert.Single(tabla.Clasificacion, e => e.Indice == -1);

        // With these arguments the user must gain 3 points and a goal difference of 2.
        // PosicionUsuario must still point at the user's row after the re-sort.
        tabla.actualizaClasificaciones(1, 2, liga[0], 0);
        Equipos user = tabla.Clasificacion.Single(e => e.Indice == -1);
        Assert.Equal(3, user.Puntos);
        Assert.Equal(2, user.DiffGoles);
        Assert.Equal(user, tabla.getEquipo(tabla.PosicionUsuario));
        List<Equipos> rows = tabla.Clasificacion;
        // Rows are ordered by points, and then by goal difference.
        for (int i = 1; i < 20; i++)
        {
            Assert.True(rows[i - 1].Puntos > rows[i].Puntos
                || (rows[i - 1].Puntos == rows[i].Puntos && rows[i - 1].DiffGoles >= rows[i].DiffGoles));
        }
    }

    [Fact]
    public void EveryOtherClubWinsDrawsOrLosesEachRound()
    {
        int[] liga = new Equipos(0).creaLiga(-1);
        LigaEsp tabla = new LigaEsp(0, liga);
        for (int round = 0; round < 38; round++)
        {
            // Values are keyed by Indice because the list is re-sorted after each update.
            Dictionary<int, int[]> before = tabla.Clasificacion.ToDictionary(e => e.Indice, e => new[] { e.Puntos, e.DiffGoles });
            tabla.actualizaClasificaciones(0, 0, liga[round], round);
            // Leaves out the user and that round's opponent. Every other club must show one
            // consistent result: 3 points with a positive difference, 1 with none, or 0 with a
            // negative one.
            foreach (Equipos e in tabla.Clasificacion.Where(e => e.Indice != -1 && e.Indice != liga[round]))
            {
                int puntos = e.Puntos - before[e.Indice][0];
                int diff = e.DiffGoles - before[e.Indice][1];
                Assert.True((puntos == 3 && diff > 0) || (puntos == 1 && diff == 0) || (puntos == 0 && diff < 0));
            }
        }
    }
}
