/*
 * Builds MyClub objects directly, without loading a scene, and checks the squad rules the game
 * screens rest on. These are the generated ranges, the sort order, the choice of the eleven, sale
 * value, substitution, weekly energy recovery and improvement. Tests set fields on players taken
 * through dameJugador and then call the club method under test. The Players helper then lists the
 * squad again to see the result.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>The rules the squad rests on: Jugador as MyClub builds, sorts and fields it.</summary>
public class SquadTests : GameTest
{
    /// <summary>
    /// Lists the players in the club's current index order, so it must be called again after a sort
    /// to see the new order.
    /// </summary>
    static List<Jugador> Players(MyClub club)
    {
        return Enumerable.Range(0, club.NumPlayers).Select(club.dameJugador).ToList();
    }

    [Fact]
    public void ANewClubHasTwentyPlayersWithThreeGoalkeepersAndLevelsInRange()
    {
        MyClub club = new MyClub(2, 3, 1, 1, "ABC", 1, true, false);
        Assert.Equal(20, club.NumPlayers);
        // Counts are per position: 3 goalkeepers and then 6, 6 and 5, which make the 20 players.
        Assert.Equal(new[] { 3, 6, 6, 5 }, club.dameNumJugadoresPorPosicion());
        foreach (Jugador player in Players(club))
        {
            Assert.InRange(player.LevelMedia, 55, 80);
            Assert.InRange(player.LevelAtt, 10, 99);
            Assert.InRange(player.LevelDeff, 10, 99);
            Assert.InRange(player.LevelResistance, 10, 99);
            // The energy cap grows with resistance: a player with resistance 50 may start with up
            // to 950.
            Assert.InRange(player.ActualEnergy, 700, 850 + 2 * player.LevelResistance);
        }
        Assert.InRange(club.Level, 60, 75);
    }

    [Fact]
    public void SortingPutsUnavailablePlayersLastAndTheBestFirst()
    {
        MyClub club = new MyClub(2, 3, 1, 1, "ABC", 0, true, false);
        Jugador best = Players(club).OrderByDescending(j => j.LevelMedia).First();
        // Marks two players unavailable, the best one injured for 3 and player 5 sent off. The
        // sort must then put the unavailable players in the last two of the 20 slots and order the
        // first 18 by level, highest first.
        best.Lesionado = 3;
        club.dameJugador(5).Expulsado = 1;
        club.ordenaJugadores();

        List<Jugador> sorted = Players(club);
        Assert.Contains(best, sorted.Skip(18));
        Assert.All(sorted.Take(18), j => Assert.Equal(0, j.Lesionado + j.Expulsado));
        Assert.Equal(sorted.Take(18).Max(j => j.LevelMedia), sorted[0].LevelMedia);
        for (int i = 1; i < 18; i++)
        {
            Assert.True(sorted[i - 1].LevelMedia >= sorted[i].LevelMedia);
        }
    }

    [Fact]
    public void ElevenAvailablePlayersArePutOnThePitch()
    {
        MyClub club = new MyClub(2, 3, 1, 1, "ABC", 0, true, false);
        club.dameJugador(0).Lesionado = 2;
        // Injuries and sendings-off are applied before picking the eleven, so the injured player 0
        // must be left out.
        club.ponLesionadosExpulsados(0, 0);
        club.ponlosJugando(0);

        List<Jugador> playing = Players(club).Where(j => j.Jugando).ToList();
        Assert.Equal(11, playing.Count);
        Assert.All(playing, j => Assert.Equal(0, j.Lesionado + j.Expulsado));
    }

    [Fact]
    public void ABetterPlayerSellsForMore()
    {
        MyClub club = new MyClub(2, 3, 1, 1, "ABC", 0, true, false);
        List<Jugador> byLevel = Players(club).OrderBy(j => j.LevelMedia).ToList();
        Jugador worst = byLevel.First();
        Jugador best = byLevel.Last();
        Assert.True(best.LevelMedia > worst.LevelMedia);
        // The same club level and second argument of 40 are passed to both players, so only the
        // player's level differs between the two calls.
        Assert.True(best.calculaPorcentajeVenta(club.Level, 40) > worst.calculaPorcentajeVenta(club.Level, 40));
        Assert.True(worst.calculaPorcentajeVenta(club.Level, 40) > 0);
    }

    [Fact]
    public void ASubstitutionWithNoFitBenchPlayerKeepsTheEleven()
    {
        MyClub club = new MyClub(2, 3, 1, 1, "ABC", 0, true, false);
        club.ponlosJugando(0);
        List<Jugador> eleven = Players(club).Where(j => j.Jugando).ToList();
        // Every bench player is sent off, so the substitution has nobody fit to bring on and must
        // leave the same eleven playing.
        Players(club).Where(j => !j.Jugando).ToList().ForEach(j => j.Expulsado = 1);

        club.cambioJugando(0);
        Assert.Equal(eleven, Players(club).Where(j => j.Jugando));
    }

    [Fact]
    public void AfterALeagueMatchOnlyThoseWhoRestedGetTheRestBonus()
    {
        MyClub club = new MyClub(2, 3, 1, 1, "ABC", 0, true, false);
        List<Jugador> players = Players(club);
        for (int i = 0; i < players.Count; i++)
        {
            // Odd indexes played and even indexes rested, and all start from 0 energy so the
            // result is the bonus alone.
            players[i].Jugando = i % 2 == 1;
            players[i].ActualEnergy = 0;
        }
        club.recuperaEnergySemanalLesionadosExpulsados(true);
        // For example, a rested player aged 25 with resistance 50 gets 70 + 60 + 20 + 200 = 350,
        // and the same player after playing gets 290.
        Assert.All(players, j => Assert.Equal(70 + (j.Jugando ? 0 : 60) + (45 - j.Years) + j.LevelResistance * 4, j.ActualEnergy));
    }

    [Fact]
    public void EachPlayersImprovementRestsOnHisOwnAgeAndPromise()
    {
        MyClub club = new MyClub(2, 3, 1, 1, "ABC", 0, true, false);
        club.StaffManager = 70;
        List<Jugador> players = Players(club);
        // At 30 with promise 45 a player scores 3, halved to 1: Random.Range(0, 1) adds nothing.
        players.ForEach(j => { j.Years = 30; j.LevelPromise = 45; });
        // Flattens attack, defence and resistance for every player so one Equal shows any value
        // that changed.
        int[] before = players.SelectMany(j => new[] { j.LevelAtt, j.LevelDeff, j.LevelResistance }).ToArray();
        club.mejoraPlayers();
        Assert.Equal(before, players.SelectMany(j => new[] { j.LevelAtt, j.LevelDeff, j.LevelResistance }));
    }
}
