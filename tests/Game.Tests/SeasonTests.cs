/*
 * Runs careers through the Game scene's GameControl handlers and checks the club, the offers and
 * the season flow. NewCareer starts a career, and Game.myClub is the user's club whose fields the
 * checks read. Open(n) brings up a numbered window: as used here, 2 is the line-up, 4 to 11 are
 * the offers, and 0 returns to the week before the next check. PlayWeek plays a week. State and
 * SetState read and write named game values, which lets a test jump to the last week or to a
 * chosen league place.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 6, 7, 8, 10 and 11: week screen, offers, line-up, screens and season end.</summary>
public class SeasonTests : GameTest
{
    /// <summary>
    /// After Go the week may bring one of these offer windows, or it may go straight to the line-up
    /// on canvasCambios.
    /// </summary>
    static readonly string[] offerCanvases = { "canvasFichaje", "canvasStaff", "canvasStadiumBig", "canvasStadiumTicket" };

    [Fact]
    public void TheWeekScreenShowsTheClubAndGoOpensAnOfferOrTheLineUp()
    {
        NewCareer();
        Assert.Equal(Game.myClub.Level.ToString(), Text("TextTeamLevel"));
        Assert.Contains("VS " + new Equipos(Game.equipos[0]).teamName, Text("TextScrollLateral"));
        // Ten frames move the scrolling text 20 units left, which is 2 units a frame.
        float x = GameObject.Find("TextScrollLateral").transform.position.x;
        host.Frames(10);
        Assert.Equal(x - 20, GameObject.Find("TextScrollLateral").transform.position.x);

        host.Click("GameControl.clickGo");
        Assert.False(On("canvasCalendar"));
        Assert.True(offerCanvases.Any(On) || On("canvasCambios"));
    }

    [Fact]
    public void ASigningAcceptedAddsAPlayerAndCostsMoney()
    {
        NewCareer();
        // LevelEURO is read as the club's money: a purchase must lower it and a sale must raise
        // it.
        int money = Game.myClub.LevelEURO;
        Open(4);
        Assert.Equal("BUY NEW PLAYER?", Text("TextManagerBuySell"));
        host.Click("GameControl.clickYes");
        // A new career has 20 players, so a purchase makes 21 and a sale in the next test makes
        // 19.
        Assert.Equal(21, Game.myClub.NumPlayers);
        Assert.True(Game.myClub.LevelEURO < money);
        Assert.True(On("canvasCambios"));
    }

    [Fact]
    public void ASaleAcceptedRemovesAPlayerAndBringsMoney()
    {
        NewCareer();
        int money = Game.myClub.LevelEURO;
        Open(5);
        host.Click("GameControl.clickYes");
        Assert.Equal(19, Game.myClub.NumPlayers);
        Assert.True(Game.myClub.LevelEURO > money);
    }

    [Theory]
    [InlineData(6, "StaffMedico")]
    [InlineData(7, "StaffOjeador")]
    [InlineData(8, "StaffManager")]
    public void AStaffOfferAcceptedRaisesThatStaff(int window, string staff)
    {
        NewCareer();
        // The staff property is read by name through reflection, so one theory covers all three
        // staff roles.
        int before = (int)typeof(MyClub).GetProperty(staff).GetValue(Game.myClub);
        Open(window);
        Assert.Equal(before.ToString(), Text("TextActualLevel"));
        host.Click("GameControl.clickYes");
        Assert.Equal(Text("TextOfferLevel"), typeof(MyClub).GetProperty(staff).GetValue(Game.myClub).ToString());
        // An accepted staff offer raises the level by 1 to 3. The new level must equal the level
        // shown in the offer.
        Assert.InRange((int)typeof(MyClub).GetProperty(staff).GetValue(Game.myClub), before + 1, before + 3);
    }

    [Fact]
    public void StadiumAndTicketOffersAcceptedChangeTheStadium()
    {
        NewCareer();
        int size = Game.myClub.TamEstadio;
        Open(9);
        host.Click("GameControl.clickYes");
        // An accepted stadium offer adds 5 to the stadium size. Window 10 sets the ticket price to
        // 2, and two accepts of window 11 take it from 2 to 0.
        Assert.Equal(size + 5, Game.myClub.TamEstadio);

        Open(10);
        host.Click("GameControl.clickYes");
        Assert.Equal(2, Game.myClub.PrecioTicket);
        Open(11);
        host.Click("GameControl.clickYes");
        Open(11);
        host.Click("GameControl.clickYes");
        Assert.Equal(0, Game.myClub.PrecioTicket);
    }

    [Fact]
    public void DecliningAnOfferChangesNothing()
    {
        NewCareer();
        MyClub c = Game.myClub;
        // Joins all eight club values into one string, so a single Equal shows any field that a
        // declined offer changed.
        string club = string.Join(",", c.NumPlayers, c.LevelEURO, c.LevelAficion, c.StaffMedico, c.StaffOjeador, c.StaffManager, c.TamEstadio, c.PrecioTicket);
        for (int window = 4; window <= 11; window++)
        {
            Open(window);
            host.Click("GameControl.clickNo");
            Assert.True(On("canvasCambios"));
            // Returns to the week so that the next window in the loop opens from the same starting
            // point.
            Open(0);
        }
        Assert.Equal(club, string.Join(",", c.NumPlayers, c.LevelEURO, c.LevelAficion, c.StaffMedico, c.StaffOjeador, c.StaffManager, c.TamEstadio, c.PrecioTicket));
    }

    [Fact]
    public void TheBenchCountMovesWithinTheSquadAndGoStartsTheMatch()
    {
        NewCareer();
        Open(2);
        // The bench count runs from 0 to 9. Twelve clicks each way prove it stops at 9 and at 0.
        // The label reads "With changes" above 0 and "Your best 11" at 0.
        host.Click("GameControl.clickCambiosPreMatchDer");
        Assert.Equal("1/9", Text("TextNumberChanges"));
        Assert.Equal("With changes", Text("TextYourBest11"));
        for (int i = 0; i < 12; i++)
        {
            host.Click("GameControl.clickCambiosPreMatchDer");
        }
        Assert.Equal("9/9", Text("TextNumberChanges"));
        for (int i = 0; i < 12; i++)
        {
            host.Click("GameControl.clickCambiosPreMatchIzq");
        }
        Assert.Equal("0/9", Text("TextNumberChanges"));
        Assert.Equal("Your best 11", Text("TextYourBest11"));

        host.Click("GameControl.clickGo");
        Assert.True(On("canvasPartido"));
        Assert.Equal("0:00", Text("TextTime"));
        // Kicking off must mark exactly 11 of the 20 players as playing.
        Assert.Equal(11, Enumerable.Range(0, 20).Count(i => Game.myClub.dameJugador(i).Jugando));
    }

    [Fact]
    public void TheTableOpensAtTheUsersPlaceAndScrolls()
    {
        NewCareer();
        PlayWeek(false);
        host.Click("GameControl.clickStats");
        Assert.True(On("canvasClasificacion"));
        // The table shows 7 rows starting at the user's place. The start is capped at 13, so the
        // last page shows rows 14 to 20 and the rows never run past row 20.
        int first = System.Math.Min(State<LigaEsp>("myLiga").PosicionUsuario, 13) + 1;
        Assert.StartsWith(first + " ", Text("ClasiTeam1"));
        // "NNN" is the user's club name as NewCareer leaves it, so one of the seven rows must be
        // the user's.
        Assert.Contains(Enumerable.Range(1, 7), i => Text("ClasiTeam" + i).EndsWith(" NNN"));
        // Twenty clicks up reach the top and stay there. One click down then makes row 1 show
        // place 2 and row 7 show place 8.
        for (int i = 0; i < 20; i++)
        {
            host.Click("GameControl.subeClasificacion");
        }
        Assert.StartsWith("1 ", Text("ClasiTeam1"));
        host.Click("GameControl.bajaClasificacion");
        Assert.StartsWith("2 ", Text("ClasiTeam1"));
        Assert.StartsWith("8 ", Text("ClasiTeam7"));

        host.Click("GameControl.clickBack Game");
        Assert.True(On("canvasCalendar"));
    }

    [Fact]
    public void TheClubScreenShowsStaffAndStadium()
    {
        NewCareer();
        host.Click("GameControl.clickClub");
        Assert.True(On("canvasClub"));
        Assert.Equal(Game.myClub.TamEstadio + ".000", Text("TextLevelEstadio"));
        Assert.Equal(Game.myClub.StaffMedico.ToString(), Text("TextLevelMedico"));
        Assert.Equal("NNN", Text("TextTeamNameClub"));
        host.Click("GameControl.clickBack Game");
        Assert.True(On("canvasCalendar"));
    }

    [Fact]
    public void TheSquadBrowsesBothWaysWithWrapAlsoAfterASale()
    {
        NewCareer();
        host.Click("GameControl.clickTeam");
        // Browsing wraps at both ends: left from player 1 shows player 20, which is index 19, and
        // right from there goes back to player 1.
        Assert.Equal("Player 1 /20", Text("TextJugadorMostradoView"));
        host.Click("GameControl.izqMuestraJugador");
        Assert.Equal("Player 20 /20", Text("TextJugadorMostradoView"));
        Assert.Equal(Game.myClub.dameJugador(19).LevelMedia.ToString(), Text("TextPlayerLevelView"));
        host.Click("GameControl.derMuestraJugador");
        Assert.Equal("Player 1 /20", Text("TextJugadorMostradoView"));
        // Leaves the view on player 20 before the sale, so the check after it shows that the view
        // reopens on player 1 of 19.
        host.Click("GameControl.izqMuestraJugador");
        host.Click("GameControl.clickBack Game");

        host.Click("GameControl.clickGo");
        Open(5);
        host.Click("GameControl.clickYes");
        host.Click("GameControl.clickBack Game");
        host.Click("GameControl.clickTeam");
        Assert.Equal("Player 1 /19", Text("TextJugadorMostradoView"));
    }

    [Fact]
    public void AWholeSeasonEndsAndGoStartsTheNext()
    {
        // A fixed seed makes the season's random results, and so the number of weeks played,
        // repeat from run to run.
        Random.InitState(4);
        NewCareer();
        // The 60-week cap ends the loop even if finalTemporada is never set. The PlayWeek argument
        // alternates between false and true from week to week.
        for (int week = 0; week < 60 && !State<bool>("finalTemporada"); week++)
        {
            PlayWeek(week % 2 == 1);
        }
        Assert.StartsWith(" SEASON FINISHED.", Text("TextScrollLateral"));
        // Kept so the check after Go can show that the next season uses a different team list.
        int[] equipos = Game.equipos;

        host.Click("GameControl.clickGo");
        Assert.Equal(1, Game.myClub.Season);
        Assert.Equal(0, State<int>("semanaActual"));
        Assert.NotEqual(equipos, Game.equipos);
        Assert.StartsWith("Calendar: Next Game", Text("TextScrollLateral"));
        host.Click("GameControl.clickStats");
        Assert.Equal("Season 2018", Text("TextSeasons"));
    }

    /// <summary>Puts the career at the last week of the season, with the user's club last.</summary>
    void LastWeekInLastPlace()
    {
        NewCareer();
        // Week 46 and league week 37 make the next week played the last one, and -100 points puts
        // the user's club, indexed -1, at the bottom of the table.
        SetState("semanaActual", 46);
        SetState("semanaLiga", 37);
        State<LigaEsp>("myLiga").Clasificacion.Single(e => e.Indice == -1).Puntos = -100;
        Open(0);
    }

    [Fact]
    public void ACupWinnerFinishingLowIsSavedForEuropeAndThenSacked()
    {
        LastWeekInLastPlace();
        // With the cup week set as well, playing this last week ends the season with clubLevel 1
        // and writes 12equiposEuro as 0. The default -5 proves that write.
        SetState("semanaCopa", 9);
        PlayWeek(false);
        Assert.True(State<bool>("finalTemporada"));
        Assert.Equal(1, State<int>("clubLevel"));
        Assert.Equal(0, PlayerPrefs.GetInt("12equiposEuro", -5));

        // Go after this season end returns to the main menu with the same team reset as the menu's
        // reset button, plus LevelBasicoClub set to 0.
        host.Click("GameControl.clickGo");
        Assert.Equal("MainMenu", host.Scene);
        Assert.Equal(0, PlayerPrefs.GetInt("partidaEmpezada", -1));
        Assert.Equal("NEW", PlayerPrefs.GetString("NombreTeam"));
        Assert.Equal(0, PlayerPrefs.GetInt("LevelBasicoClub", -1));
        Assert.Equal(-1, PlayerPrefs.GetInt("indexTeam"));
    }

    [Fact]
    public void ASackedCareerLoadsTheMainMenu()
    {
        SavedCareerInLastPlace(100);
        Assert.Equal("GAME OVER  -  YOU ARE FIRED  -  GAME OVER", Text("TextScrollLateral"));

        host.Click("GameControl.clickGo");
        Assert.Equal("MainMenu", host.Scene);
        Assert.Equal(0, PlayerPrefs.GetInt("partidaEmpezada", -1));
    }

    [Fact]
    public void WeeksOfALeftChampionsLeagueAreSkipped()
    {
        InEurope(2);
        SetState("semanaActual", 24);
        // With no match just played and EnEuro turned off, opening the week moves semanaActual
        // from 24 to 25 and skips the European week.
        SetState("vieneDePartido", false);
        Game.myClub.EnEuro = false;
        Open(0);
        Assert.Equal(25, State<int>("semanaActual"));
    }
}
