/*
 * Drives the Game scene with the host's clicks to check how a career starts, how the club choice
 * cycles, how the city-type buttons relabel the screen, and how a saved career comes back. Each
 * test starts from the empty PlayerPrefs and seed 7 that GameTest's constructor sets. Assertions
 * read what a player sees, such as Text objects and canvas flags, and use State to read private
 * GameControl fields. The saved-career tests play a week, reload the Game scene, and compare what
 * returns with what was recorded before the reload.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 5 and 12: a new career, and continuing a saved one.</summary>
public class CareerTests : GameTest
{
    [Fact]
    public void ANewCareerShowsTheWeekScreenAndIsSaved()
    {
        // The two ControlNewTeam clicks change the first two letters of the club name, which the
        // assertions expect to read OMN. izqTipoEstadio then picks the city type that is saved as
        // EstadioTipo 0.
        host.Load("Game");
        host.Click("ControlNewTeam.AbaLetra TextClub1");
        host.Click("ControlNewTeam.ArrLetra TextClub2");
        host.Click("GameControl.izqTipoEstadio");
        host.Click("GameControl.clickGo");

        // After Go the week screen is on, and the first league rival named in the scroll text must
        // be the club at Game.equipos[0].
        Assert.True(On("canvasCalendar"));
        Assert.Equal("OMN", Text("TextTeamName"));
        Assert.Equal("20 Players", Text("TextNunPlayers"));
        Assert.StartsWith("Calendar: Next Game Liga VS " + new Equipos(Game.equipos[0]).teamName, Text("TextScrollLateral"));
        Assert.Equal(1, PlayerPrefs.GetInt("partidaEmpezada"));
        Assert.Equal("OMN", PlayerPrefs.GetString("NombreTeam"));
        // The default here is -1, so reading 0 proves that EstadioTipo was written and is not just
        // absent.
        Assert.Equal(0, PlayerPrefs.GetInt("EstadioTipo", -1));
        // An untouched kit designer shows colours 2, 3, 1 and style 1; the club wears them.
        Assert.Equal(new[] { 2, 3, 1, 1 }, new[] { Game.myClub.Color1, Game.myClub.Color2, Game.myClub.Color3, Game.myClub.Estilo });
    }

    [Fact]
    public void ACareerWithAnExistingClubBuildsThatClub()
    {
        host.Load("Game");
        // Two derTeam clicks from the starting choice of -1 land on index 1, whose three letters,
        // split over three Text objects, spell BAR.
        host.Click("GameControl.derTeam");
        host.Click("GameControl.derTeam");
        Assert.Equal("BAR", Text("TextClub1") + Text("TextClub2") + Text("TextClub3"));
        host.Click("GameControl.clickGo");

        Assert.Equal("BAR", Text("TextTeamName"));
        Assert.Equal(20, Game.myClub.NumPlayers);
        // The chosen club, index 1, must be left out of both the league and the cup rival lists.
        Assert.DoesNotContain(1, Game.equipos);
        Assert.DoesNotContain(1, Game.equiposCopa);
    }

    [Fact]
    public void ClubChoiceWrapsAndMinusOneIsNew()
    {
        host.Load("Game");
        // izqTeam from the starting choice still shows NEW.
        host.Click("GameControl.izqTeam");
        Assert.Equal("NEW", Text("TextClub1") + Text("TextClub2") + Text("TextClub3"));
        // Twenty derTeam clicks from -1 step one index each, up to 19.
        for (int i = 0; i < 20; i++)
        {
            host.Click("GameControl.derTeam");
        }
        Assert.Equal(19, PlayerPrefs.GetInt("indexTeam"));
        // One more click wraps 19 round to 0. izqTeam from 0 then goes back to -1, the NEW club,
        // not to 19.
        host.Click("GameControl.derTeam");
        Assert.Equal(0, PlayerPrefs.GetInt("indexTeam"));
        Assert.Equal("RMD", Text("TextClub1") + Text("TextClub2") + Text("TextClub3"));
        host.Click("GameControl.izqTeam");
        Assert.Equal(-1, PlayerPrefs.GetInt("indexTeam"));
        Assert.Equal("NEW", Text("TextClub1") + Text("TextClub2") + Text("TextClub3"));
    }

    [Fact]
    public void CityTypeSwitchesItsLabelsOnceEachWay()
    {
        host.Load("Game");
        // RICH goes with DIFFICULT: EASY and WORKER goes with DIFFICULT: HARD.
        host.Click("GameControl.DerTipoEstadio");
        Assert.Equal("RICH", Text("TextEstadioWorkerHigh"));
        host.Click("GameControl.izqTipoEstadio");
        Assert.Equal("WORKER", Text("TextEstadioWorkerHigh"));
        Assert.Equal("DIFFICULT: HARD", Text("TextDifficult"));
        // Overwriting the label shows whether the next click rewrites it. A second izq click in
        // the same direction must leave "-" in place, while the opposite click writes RICH again.
        GameObject.Find("TextEstadioWorkerHigh").GetComponent<UnityEngine.UI.Text>().text = "-";
        host.Click("GameControl.izqTipoEstadio");
        Assert.Equal("-", Text("TextEstadioWorkerHigh"));
        host.Click("GameControl.DerTipoEstadio");
        Assert.Equal("RICH", Text("TextEstadioWorkerHigh"));
        Assert.Equal("DIFFICULT: EASY", Text("TextDifficult"));
    }

    [Fact]
    public void AResetLeavesNoStaleClubForTheNextCareer()
    {
        host.Load("Game");
        host.Click("GameControl.derTeam");
        host.Click("GameControl.clickGo");
        // Reset in MainMenu must clear the club chosen for the previous career. The next Go then
        // builds the default NNN club, and indexTeam is back to -1.
        host.Load("MainMenu");
        host.Click("LoadGameControlScenes.clicaResetTeam");

        host.Load("Game");
        host.Click("GameControl.clickGo");
        Assert.Equal("NNN", Game.myClub.teamName);
        Assert.Equal(-1, State<int>("indexTeam"));
    }

    [Fact]
    public void ACareerSavedAfterAMatchContinuesInANewScene()
    {
        NewCareer();
        PlayWeek(false);
        // Records the week, every player's LevelMedia and the fixture list after one played week,
        // to compare them after the reload.
        int semana = State<int>("semanaActual");
        int[] niveles = Enumerable.Range(0, Game.myClub.NumPlayers).Select(i => Game.myClub.dameJugador(i).LevelMedia).ToArray();
        int[] equipos = Game.equipos;

        // Loading Game again with the saved prefs must open the calendar directly, not the
        // new-team screen.
        host.Load("Game");
        Assert.True(On("canvasCalendar"));
        Assert.Equal("NNN", Text("TextTeamName"));
        Assert.Equal(semana, State<int>("semanaActual"));
        Assert.Equal(niveles, Enumerable.Range(0, Game.myClub.NumPlayers).Select(i => Game.myClub.dameJugador(i).LevelMedia));
        Assert.Equal(equipos, Game.equipos);
        // One week was played before the reload and one after, so the league and cup week counters
        // must add up to 2.
        PlayWeek(false);
        Assert.Equal(2, State<int>("semanaLiga") + State<int>("semanaCopa"));
    }

    [Fact]
    public void ACareerLoadedInTheWarningZoneStarts()
    {
        // The career is saved with 2 warning weeks and reloaded at week 8 in position 19. It must
        // still open the calendar, and the counter must read 3, one more than was saved.
        SavedCareerInLastPlace(2);
        Assert.True(On("canvasCalendar"));
        Assert.Equal(3, State<int>("semanasEnAvisoDespido"));
    }
}
