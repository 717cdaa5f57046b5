/*
 * Drives the main menu and the Game scene's team designer through the test host. Each test loads a
 * scene by name and fires button handlers by "Class.method" strings, with an optional argument
 * after a space. It then checks label text, canvas visibility, PlayerPrefs values and host flags
 * such as the current scene or a quit request. PlayerPrefs keys set before a load seed what the
 * scene shows, and keys read after a click show what the handler saved.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 1 to 4: main menu, sign-in, scene switch and kit designer.</summary>
public class MenuTests : GameTest
{
    /// <summary>
    /// Captures what the action writes to standard error and returns it as one string, so a click's
    /// printed output can be searched.
    /// </summary>
    static string Log(Action action)
    {
        StringWriter log = new StringWriter();
        // The redirect must come before the action runs, or the handler's output goes to whatever
        // writer was set before.
        Console.SetError(log);
        try
        {
            action();
        }
        finally
        {
            // Running in finally ends the capture even when the action throws, so later error
            // output is discarded and never lands in this log.
            Console.SetError(TextWriter.Null);
        }
        return log.ToString();
    }

    [Fact]
    public void MenuShowsTheSavedLanguageAndTheToggleSwitchesIt()
    {
        // Value 1 makes the menu open with "JUGAR" and "SALIR". The toggle must then write 0 and
        // switch the labels to "PLAY" and "LANGUAGE: ENGLISH".
        PlayerPrefs.SetInt("Lenguaje0English1Espanol", 1);
        host.Load("MainMenu");
        Assert.Equal("JUGAR", Text("PlayButtonText"));
        Assert.Equal("SALIR", Text("SalirText"));

        host.Click("LoadGameControlScenes.clicaCambiaLenguaje");
        Assert.Equal("PLAY", Text("PlayButtonText"));
        Assert.Equal("LANGUAGE: ENGLISH", Text("LanguageButtonText"));
        // The default -1 makes this check fail if the toggle never wrote the key.
        Assert.Equal(0, PlayerPrefs.GetInt("Lenguaje0English1Espanol", -1));
    }

    [Fact]
    public void OptionsOpenAndBackSwapTheCanvases()
    {
        host.Load("MainMenu");
        host.Click("LoadGameControlScenes.abreMenuOpciones");
        Assert.True(On("canvasMenuOpciones"));
        Assert.False(On("canvasMenu"));

        host.Click("LoadGameControlScenes.volverMenu");
        Assert.False(On("canvasMenuOpciones"));
        Assert.True(On("canvasMenu"));
    }

    [Fact]
    public void ResetTeamWritesTheDefaultTeam()
    {
        // Every key is seeded with a value other than the reset default, so each assertion below
        // proves the reset wrote that key.
        PlayerPrefs.SetInt("partidaEmpezada", 1);
        PlayerPrefs.SetInt("Color1", 7);
        PlayerPrefs.SetString("NombreTeam", "ABC");
        PlayerPrefs.SetInt("indexTeam", 4);
        host.Load("MainMenu");
        host.Click("LoadGameControlScenes.clicaResetTeam");

        Assert.Equal(0, PlayerPrefs.GetInt("partidaEmpezada", -1));
        // The reset kit is colours 2, 3 and 1 with style 1, which the designer tests below start
        // from.
        Assert.Equal(2, PlayerPrefs.GetInt("Color1"));
        Assert.Equal(3, PlayerPrefs.GetInt("Color2"));
        Assert.Equal(1, PlayerPrefs.GetInt("Color3"));
        Assert.Equal(1, PlayerPrefs.GetInt("EstiloCamiseta"));
        Assert.Equal("NEW", PlayerPrefs.GetString("NombreTeam"));
        Assert.Equal(-1, PlayerPrefs.GetInt("indexTeam"));
    }

    [Fact]
    public void PlayLoadsTheGameSceneAndExitQuits()
    {
        host.Load("MainMenu");
        // The text after the space is the scene name passed to the handler.
        host.Click("LoadGameControlScenes.cambiarEscena Game");
        Assert.Equal("Game", host.Scene);
        // No career keys were seeded here, and the Game scene shows the title "NEW TEAM".
        Assert.Equal("NEW TEAM", Text("TextTitulo"));

        host.Load("MainMenu");
        host.Click("LoadGameControlScenes.salir");
        Assert.True(host.Quit);
    }

    [Fact]
    public void LinksOpenTwitterAndYoutube()
    {
        host.Load("MainMenu");
        // Contains is used so that only the start of the printed URL matters and any other output
        // on standard error is ignored.
        Assert.Contains("OpenURL: https://twitter.com/", Log(() => host.Click("LoadGameControlScenes.clicarTwitter")));
        Assert.Contains("OpenURL: https://www.youtube.com/", Log(() => host.Click("LoadGameControlScenes.clicarYoutube")));
    }

    [Fact]
    public void SignInShowsTheUserAndASecondClickSignsOut()
    {
        // The signed-in name comes from this environment variable. The finally clears it so the
        // no-user test sees no user whatever the run order.
        Environment.SetEnvironmentVariable("PLAYGAMES_USER", "Ana");
        try
        {
            host.Load("MainMenu");
            host.Click("ControlGooglePlayConection.SignIn");
            Assert.Equal("Sign out", Text("signInButton"));
            Assert.Equal("Signed in as: Ana", Text("authStatus"));

            // A second click on the same handler signs out and empties the status text.
            host.Click("ControlGooglePlayConection.SignIn");
            Assert.Equal("Sign In", Text("signInButton"));
            Assert.Equal(string.Empty, Text("authStatus"));
        }
        finally
        {
            Environment.SetEnvironmentVariable("PLAYGAMES_USER", null);
        }
    }

    [Fact]
    public void SignInWithoutAUserFails()
    {
        // PLAYGAMES_USER is unset here, so the sign-in reports failure.
        host.Load("MainMenu");
        host.Click("ControlGooglePlayConection.SignIn");
        Assert.Equal("Sign in", Text("signInButton"));
        Assert.Equal("Sign-in failed", Text("authStatus"));
    }

    [Fact]
    public void SceneSwitchLoadsTheNamedScene()
    {
        host.Load("Game");
        host.Click("ControlScenes.cambiarEscena MainMenu");
        Assert.Equal("MainMenu", host.Scene);
    }

    [Fact]
    public void LettersStepAndWrap()
    {
        host.Load("Game");
        // Sets the label straight to "A" so the first step tests the wrap. ArrLetra takes A to Z,
        // and AbaLetra takes Z to A and then A to B.
        GameObject.Find("TextClub1").GetComponent<Text>().text = "A";
        host.Click("ControlNewTeam.ArrLetra TextClub1");
        Assert.Equal("Z", Text("TextClub1"));
        host.Click("ControlNewTeam.AbaLetra TextClub1");
        Assert.Equal("A", Text("TextClub1"));
        host.Click("ControlNewTeam.AbaLetra TextClub1");
        Assert.Equal("B", Text("TextClub1"));
        // Editing a letter writes indexTeam as -1. The default 5 proves that a write happened.
        Assert.Equal(-1, PlayerPrefs.GetInt("indexTeam", 5));
    }

    [Fact]
    public void ColoursStepWrapAndAreSaved()
    {
        host.Load("Game");
        // Colours run from 1 to 12 and wrap at both ends. Color1 goes 2 to 1 (a white shirt), then
        // 1 to 12, then 12 to 1. Color2 goes 3 to 4, and Color3 goes 1 to 12 to 1.
        host.Click("ControlNewTeam.izqColor1");
        Assert.Equal(1, PlayerPrefs.GetInt("Color1"));
        // Comparing as Color32 checks byte channels, so float rounding in the two colours does not
        // matter.
        Assert.Equal((Color32)Color.white, (Color32)GameObject.Find("ImageCamiseta").GetComponent<Image>().color);
        host.Click("ControlNewTeam.izqColor1");
        Assert.Equal(12, PlayerPrefs.GetInt("Color1"));
        host.Click("ControlNewTeam.derColor1");
        Assert.Equal(1, PlayerPrefs.GetInt("Color1"));

        host.Click("ControlNewTeam.derColor2");
        Assert.Equal(4, PlayerPrefs.GetInt("Color2"));
        host.Click("ControlNewTeam.izqColor3");
        Assert.Equal(12, PlayerPrefs.GetInt("Color3"));
        host.Click("ControlNewTeam.derColor3");
        Assert.Equal(1, PlayerPrefs.GetInt("Color3"));
    }

    [Fact]
    public void StyleCyclesAndHidesTheStripesAtZero()
    {
        host.Load("Game");
        Image lineas = GameObject.Find("ImageLineas").GetComponent<Image>();
        // The style cycles 1, 2, 3, 0, 1. The stripes sprite is named "lineas" plus the style, and
        // at 0 the stripes image is disabled rather than given a sprite.
        host.Click("ControlNewTeam.cambiaEstilo");
        Assert.Equal(2, PlayerPrefs.GetInt("EstiloCamiseta"));
        Assert.Equal("lineas2", lineas.sprite.name);
        host.Click("ControlNewTeam.cambiaEstilo");
        Assert.Equal(3, PlayerPrefs.GetInt("EstiloCamiseta"));
        host.Click("ControlNewTeam.cambiaEstilo");
        Assert.Equal(0, PlayerPrefs.GetInt("EstiloCamiseta"));
        Assert.False(lineas.enabled);
        host.Click("ControlNewTeam.cambiaEstilo");
        Assert.True(lineas.enabled);
        Assert.Equal("lineas1", lineas.sprite.name);
    }
}
