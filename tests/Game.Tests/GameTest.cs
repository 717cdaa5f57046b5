using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test drives a scene through the example's own host, from empty PlayerPrefs and a seeded
/// Random, and reads what a player would see: Text objects, canvases and PlayerPrefs.
/// </summary>
public abstract class GameTest
{
    protected readonly SceneHost host = new SceneHost();

    static GameTest()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.txt"));
        Console.SetError(TextWriter.Null);
    }

    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        UnityEngine.Random.InitState(7);
    }

    protected static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    protected static bool On(string canvas)
    {
        return GameObject.Find(canvas).GetComponent<Canvas>().enabled;
    }

    protected GameControl Game
    {
        get { return host.Script<GameControl>(); }
    }

    /// <summary>A private field of GameControl, for state no screen shows.</summary>
    protected T State<T>(string field)
    {
        return (T)typeof(GameControl).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);
    }

    protected void SetState(string field, object value)
    {
        typeof(GameControl).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Game, value);
    }

    /// <summary>Opens window n of GameControl as its own handlers do.</summary>
    protected void Open(int window)
    {
        typeof(GameControl).GetMethod("nuevaVentana", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Game, new object[] { window });
    }

    /// <summary>A NEW career in the Game scene: Go on the new-team screen.</summary>
    protected void NewCareer()
    {
        host.Load("Game");
        host.Click("GameControl.clickGo");
    }

    /// <summary>
    /// A career saved after its first week, changed to week 8 in last place with the given count of
    /// dismissal-warning weeks, and loaded again.
    /// </summary>
    protected void SavedCareerInLastPlace(int semanasEnAvisoDespido)
    {
        NewCareer();
        PlayWeek(false);
        PlayerPrefs.SetInt("semanaActual", 8);
        PlayerPrefs.SetInt("semanasEnAvisoDespido", semanasEnAvisoDespido);
        PlayerPrefs.SetInt("posicionUsuario", 19);
        host.Load("Game");
    }

    /// <summary>A NEW career moved to European level clubLevel (1 or 2) at week 0.</summary>
    protected void InEurope(int clubLevel)
    {
        NewCareer();
        SetState("clubLevel", clubLevel);
        SetState("myLiga", new LigaEsp(clubLevel, Game.equipos));
        SetState("semanas", 60);
        Game.equiposEuro = new EquiposEuropa(0).creaEuropa(clubLevel);
    }

    /// <summary>
    /// Plays one week as a person would: takes any offer, rests the first eleven every other week
    /// and clicks Go through the match until the week screen is back.
    /// </summary>
    protected void PlayWeek(bool rotate)
    {
        host.Click("GameControl.clickGo");
        if (On("canvasBotonesNoYes"))
        {
            host.Click("GameControl.clickYes");
        }
        for (int i = 0; rotate && i < 9; i++)
        {
            host.Click("GameControl.clickCambiosPreMatchDer");
        }
        host.Click("GameControl.clickGo");
        for (int i = 0; i < 60 && !On("canvasCalendar"); i++)
        {
            host.Click("GameControl.clickGo");
        }
    }
}
