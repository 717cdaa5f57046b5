/*
 * Plays matches in two ways: through the scene, and by calling Partido.avanza directly on clubs
 * built in the test. The scene tests start at the week screen. Some jump to a cup or European week
 * by setting GameControl's private counters and reopening window 0, then click Go until the
 * calendar returns, reading both the lines shown and the Partido left in GameControl. The direct
 * tests set EstadoPartido, Minuto and the score to reach extra time or penalties without playing
 * the earlier minutes. Where the result depends on Random, seeds are tried until each expected
 * branch has been seen.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>Job 9: the live match, two-legged ties, extra time and the cup final.</summary>
public class MatchTests : GameTest
{
    /// <summary>From the week screen: Go, decline any offer, Go to kick off.</summary>
    void StartMatch()
    {
        host.Click("GameControl.clickGo");
        host.Click("GameControl.clickNo");
        host.Click("GameControl.clickGo");
        // Whatever the offer screen did, the second Go must leave the match canvas on.
        Assert.True(On("canvasPartido"));
    }

    /// <summary>Clicks Go until the week screen is back; returns everything shown on the way.</summary>
    string PlayToEnd()
    {
        List<string> shown = new List<string>();
        // Allows at most 60 Go clicks, so a match that never ends fails the assertion instead of
        // looping forever. Each Click returns the lines it displayed, and these are joined so
        // tests can search for result messages.
        for (int i = 0; i < 60 && !On("canvasCalendar"); i++)
        {
            shown.AddRange(host.Click("GameControl.clickGo"));
        }
        Assert.True(On("canvasCalendar"));
        return string.Join("\n", shown);
    }

    Partido Match
    {
        // Read again on each use, so after a new kick-off it is that match's Partido.
        get { return State<Partido>("partido"); }
    }

    [Fact]
    public void ALeagueMatchEndsAndScoresTheTable()
    {
        NewCareer();
        StartMatch();
        string shown = PlayToEnd();
        Assert.Contains("END OF THE MATCH", shown);
        // The user's table row must match the final score: a difference of 2 gives 3 points, 0
        // gives 1, and -1 gives 0. The league week and overall week counters both move to 1.
        Equipos user = State<LigaEsp>("myLiga").Clasificacion.Single(e => e.Indice == -1);
        int diff = Match.Goles - Match.GolesMachine;
        Assert.Equal(diff > 0 ? 3 : diff == 0 ? 1 : 0, user.Puntos);
        Assert.Equal(diff, user.DiffGoles);
        Assert.Equal(1, State<int>("semanaLiga"));
        Assert.Equal(1, State<int>("semanaActual"));
    }

    [Fact]
    public void TacticsAndASubstitutionChangeTheMatch()
    {
        NewCareer();
        StartMatch();
        host.Click("GameControl.clickGo");
        // One derPartidoAttDeff click reads ATTACK, and five izq clicks then reach ULTRADEFENSIVE.
        // On the tactic, izq reads LONG BALL and der then reads COUNTER ATTACK.
        host.Click("GameControl.derPartidoAttDeff");
        Assert.Equal("ATTACK", Text("TextDefenseAttackLevel"));
        for (int i = 0; i < 5; i++)
        {
            host.Click("GameControl.izqPartidoAttDeff");
        }
        Assert.Equal("ULTRADEFENSIVE", Text("TextDefenseAttackLevel"));
        host.Click("GameControl.izqPartidoTactic");
        Assert.Equal("LONG BALL", Text("TextTactic"));
        host.Click("GameControl.derPartidoTactic");
        Assert.Equal("COUNTER ATTACK", Text("TextTactic"));
        host.Click("GameControl.derPartidoCambioPor");
        Assert.Equal("BY MORE ENERGY AND Lv DEF", Text("TextChangesBy"));

        MyClub club = Game.myClub;
        // Ordering by GetHashCode compares the playing players as sets. After the substitution
        // eleven must still play, but not the same eleven, and TextNumberChanges2 must read 2.
        Jugador[] before = Enumerable.Range(0, 20).Select(club.dameJugador).Where(j => j.Jugando).ToArray();
        host.Click("GameControl.partidoCambio");
        Jugador[] after = Enumerable.Range(0, 20).Select(club.dameJugador).Where(j => j.Jugando).ToArray();
        Assert.Equal("2", Text("TextNumberChanges2"));
        Assert.Equal(11, after.Length);
        Assert.NotEqual(before.OrderBy(j => j.GetHashCode()), after.OrderBy(j => j.GetHashCode()));
    }

    /// <summary>Puts the career at the cup return leg, week 8, after the given first leg.</summary>
    void CupReturnLeg(int ida, int idaRival)
    {
        NewCareer();
        // Sets week 8 with one cup round played and writes the first-leg score into myLiga. Window
        // 0 is then reopened so the week screen is built from the changed state.
        SetState("semanaActual", 8);
        SetState("semanaCopa", 1);
        State<LigaEsp>("myLiga").ResultadoIdaCopa = ida;
        State<LigaEsp>("myLiga").ResultadoIdaCopaRival = idaRival;
        Open(0);
        Assert.Contains("Cup return leg", Text("TextScrollLateral"));
    }

    [Theory]
    [InlineData(2, 0, 1, 3, "YOU WIN FOR MORE GOALS AS VISITOR", "WINS, MORE GOALS AS VISITOR")]
    [InlineData(1, 1, 1, 1, "EXTRA TIME", "PENALTYS")]
    public void AReturnLegWithALevelAggregateHasOneWinnerAndTheCupAgrees(int ida, int idaRival, int goles, int golesRival, string tieBreak, string otherTieBreak)
    {
        HashSet<string> seen = new HashSet<string>();
        // Each seed starts from empty prefs. The loop stops once both tie-break messages have been
        // seen, or after 60 seeds.
        for (int seed = 1; seed <= 60 && seen.Count < 2; seed++)
        {
            UnityEngine.PlayerPrefs.DeleteAll();
            UnityEngine.Random.InitState(seed);
            CupReturnLeg(ida, idaRival);
            StartMatch();
            Assert.True(Match.Prorroga);
            while (Match.Minuto < 75)
            {
                host.Click("GameControl.clickGo");
            }
            // The return-leg score is overwritten at minute 75. For the first row the aggregate is
            // then 3–3 (2+1 against 0+3), and for the second it is 2–2. Unless later goals change
            // this, a tie-break rule must decide the tie.
            Match.Goles = goles;
            Match.GolesMachine = golesRival;
            string shown = PlayToEnd();

            // Goles and GolesMachine now hold the aggregate.
            Assert.NotEqual(Match.Goles, Match.GolesMachine);
            // Staying in the cup must match winning on aggregate, and each away-goals message must
            // agree with EnCopa.
            Assert.Equal(Match.Goles > Match.GolesMachine, Game.myClub.EnCopa);
            if (shown.Contains("WINS, MORE GOALS AS VISITOR"))
            {
                Assert.False(Game.myClub.EnCopa);
            }
            if (shown.Contains("YOU WIN FOR MORE GOALS AS VISITOR"))
            {
                Assert.True(Game.myClub.EnCopa);
            }
            foreach (string message in new[] { tieBreak, otherTieBreak })
            {
                if (shown.Contains(message)) seen.Add(message);
            }
        }
        // Both tie-break messages must have shown up across the seeds, so each branch is actually
        // reached.
        Assert.Equal(2, seen.Count);
    }

    /// <summary>A new club with its best eleven on the pitch.</summary>
    static MyClub ClubOnThePitch()
    {
        MyClub club = new MyClub(2, 3, 1, 1, "ABC", 1, true, false);
        club.ponlosJugando(0);
        return club;
    }

    /// <summary>A home return leg after a 1-1 first leg, in extra time at the given minute and score.</summary>
    static Partido ExtraTime(int minuto, int goles, int golesMachine)
    {
        Partido partido = new Partido(true, true, true, 0, 0, 0, 1, 1);
        partido.EstadoPartido = 3;
        partido.Minuto = minuto;
        partido.Goles = goles;
        partido.GolesMachine = golesMachine;
        return partido;
    }

    [Fact]
    public void ExtraTimeWithAGoalEndsAt120()
    {
        MyClub club = ClubOnThePitch();
        Partido partido = ExtraTime(95, 3, 0);
        string shown = string.Empty;
        // Each step of extra time is at least 13 minutes, so three steps pass 120.
        for (int i = 0; i < 3 && partido.EstadoPartido != 5; i++)
        {
            shown += partido.avanza(club, new Equipos(5), new EquiposEuropa(0), false);
        }
        Assert.Equal(5, partido.EstadoPartido);
        Assert.Equal(120, partido.Minuto);
        Assert.Matches("END OF THE MATCH|PENALTYS", shown);
        Assert.NotEqual(partido.Goles, partido.GolesMachine);
    }

    [Fact]
    public void TheCupFinalIsScored()
    {
        HashSet<bool> results = new HashSet<bool>();
        for (int seed = 1; seed <= 40 && results.Count < 2; seed++)
        {
            UnityEngine.PlayerPrefs.DeleteAll();
            UnityEngine.Random.InitState(seed);
            NewCareer();
            // semanaCopa 8 must show the Cup FINAL. After it the counter reads 9, and EnCopa must
            // equal having won. Seeds run until both a win and a loss have been seen.
            SetState("semanaActual", 39);
            SetState("semanaCopa", 8);
            Open(0);
            Assert.Contains("Cup FINAL", Text("TextScrollLateral"));
            StartMatch();
            PlayToEnd();

            bool won = Match.Goles > Match.GolesMachine;
            Assert.Equal(won, Game.myClub.EnCopa);
            Assert.Equal(9, State<int>("semanaCopa"));
            results.Add(won);
        }
        Assert.Equal(2, results.Count);
    }

    [Fact]
    public void EuropeanReturnLegsAreTwoLegTies()
    {
        InEurope(1);
        Game.myClub.EnEuro = true;
        // semanaEuro 6 at week 24 is a first leg with no Prorroga. Setting 7 at week 26 gives the
        // return leg, which has Prorroga like the cup.
        SetState("semanaActual", 24);
        SetState("semanaEuro", 6);
        Open(0);
        Assert.Contains("UEFA playoffs first leg", Text("TextScrollLateral"));
        StartMatch();
        Assert.False(Match.Prorroga);

        SetState("semanaActual", 26);
        SetState("semanaEuro", 7);
        Open(0);
        Assert.Contains("UEFA playoffs return leg", Text("TextScrollLateral"));
        StartMatch();
        Assert.True(Match.Prorroga);
    }

    [Fact]
    public void AEuropeanMatchBeforeALeagueWeekShowsAndTiresTheEuropeanRival()
    {
        InEurope(2);
        Game.myClub.EnEuro = true;
        SetState("semanaActual", 10);
        SetState("semanaEuro", 0);
        // A rival whose mean level is under 83 loses energy each minute.
        Game.equiposEuro[0] = Enumerable.Range(0, 20).First(i => new EquiposEuropa(i).LevelAtt + new EquiposEuropa(i).LevelDef < 166);
        Open(0);
        Assert.Contains("Champions", Text("TextScrollLateral"));
        host.Click("GameControl.clickGo");
        host.Click("GameControl.clickNo");
        string preMatch = Text("TextTeamLevelRival");
        host.Click("GameControl.clickGo");
        EquiposEuropa rival = Game.equipoRivalEuro;
        // The pre-match label must be the European rival's mean level using integer division, so
        // 80 and 85 give 82. The in-match label must show the same value.
        Assert.Equal(((rival.LevelAtt + rival.LevelDef) / 2).ToString(), preMatch);
        Assert.Equal(preMatch, Text("TextTeamLevel3Rival"));
        int energy = rival.Energy;
        host.Click("GameControl.clickGo");
        // One more Go must lower the European rival's Energy.
        Assert.True(rival.Energy < energy);
    }

    [Fact]
    public void APenaltyShootoutCanGoEitherWay()
    {
        HashSet<bool> won = new HashSet<bool>();
        for (int seed = 1; seed <= 40 && won.Count < 2; seed++)
        {
            // This test only calls avanza directly, so it needs no PlayerPrefs reset.
            UnityEngine.Random.InitState(seed);
            MyClub club = ClubOnThePitch();
            // 1-1 at home after 1-1 away: level on aggregate and on away goals.
            Partido partido = ExtraTime(118, 1, 1);
            // Seeds with no shootout are skipped. A shootout must produce a winner, and across the
            // seeds both outcomes must occur.
            if (!partido.avanza(club, new Equipos(5), new EquiposEuropa(0), false).Contains("PENALTYS")) continue;
            Assert.NotEqual(partido.Goles, partido.GolesMachine);
            won.Add(partido.Goles > partido.GolesMachine);
        }
        Assert.Equal(2, won.Count);
    }

    [Fact]
    public void ARivalSubstitutionRestoresTheRivalsEnergy()
    {
        MyClub club = ClubOnThePitch();
        Equipos rival = new Equipos(5);
        rival.Energy = 100;
        Partido partido = new Partido(true, false, false, 0, 0, 0);
        partido.EstadoPartido = 1;
        partido.Minuto = 50;
        string shown = string.Empty;
        // The rival starts at energy 100 from minute 50, and the match is stepped until a CHANGE
        // FOR message appears or minute 92 is reached. After the change the rival's energy must be
        // above 100.
        while (!shown.Contains("CHANGE FOR") && partido.Minuto < 92)
        {
            shown = partido.avanza(club, rival, new EquiposEuropa(0), false);
        }
        Assert.Contains("CHANGE FOR", shown);
        Assert.True(rival.Energy > 100);
    }

    [Fact]
    public void AEuropeanMatchIsPlayedAgainstTheEuropeanRivalAlone()
    {
        // Builds the same match from seed 3 and returns the limits after one step with the
        // European flag set to true.
        int[] Limits(int domesticDeffAtt)
        {
            UnityEngine.Random.InitState(3);
            MyClub club = ClubOnThePitch();
            Equipos domestic = new Equipos(5);
            domestic.DeffAtt = domesticDeffAtt;
            Partido partido = new Partido(true, false, false, 0, 0, 0);
            partido.avanza(club, domestic, new EquiposEuropa(0), true);
            return new[] { partido.LimiteInf, partido.LimiteSup };
        }
        // Changing the domestic rival's DeffAtt from 0 to -2 must not alter the limits, so in a
        // European match that Equipos does not affect them.
        Assert.Equal(Limits(0), Limits(-2));
    }
}
