/*
 * Drives the menu as a player would, through Program.Start and Program.Tap by object name. It
 * checks what reaches PlayerPrefs, main's static fields and the controls on screen. Each test
 * starts from GameTest's empty settings, so first-start defaults apply unless the test writes keys
 * before Start. The last test runs the built program twice as a separate process in a temporary
 * folder, so the settings saved by the first run are read back from file by the second.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// Everything inside Panel can be tapped only after Opciones, because Tap refuses objects that
    /// are not active in the hierarchy.
    /// </summary>
    static void OpenOptions()
    {
        Program.Start();
        Program.Tap("Opciones");
    }

    /// <summary>
    /// Only output written after this call is captured.
    /// </summary>
    static StringWriter CaptureOutput()
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        return output;
    }

    [Fact]
    public void StartPlaysTheVideoThenLoadsTheMenu()
    {
        StringWriter output = CaptureOutput();
        Program.Start();
        // The video scene's movie name is expected as the only line printed while starting.
        Assert.Equal("fin.mp4", output.ToString().Trim());
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void FirstStartWritesTheDefaults()
    {
        Program.Start();
        // Reads each key through the method group; the first-start defaults are Dificultad 4, GPG
        // 1, Numero 1000 and Aleatorio 1.
        Assert.Equal(new[] { 4, 1, 1000, 1 }, new[] { "Dificultad", "GPG", "Numero", "Aleatorio" }.Select(PlayerPrefs.GetInt));
        for (int i = 0; i <= 8; i++) Assert.Equal(1, PlayerPrefs.GetInt("Cancion_" + i));
        // Dificultad 4 is expected to give level 20 and level_nm 1, with random mode on.
        Assert.Equal((20, 1, true), (main.level, main.level_nm, main.al));
        Assert.True(Social.localUser.authenticated);
        Assert.Equal("Sesion inciada en Google Play Games", Text("Sesion"));
        // The options panel starts hidden.
        Assert.Null(GameObject.Find("Panel"));
        Program.Tap("Opciones");
        Assert.Equal("1000", Get<InputField>("InputField").text);
    }

    [Fact]
    public void StartShowsTheSavedSettings()
    {
        foreach ((string key, int value) in new[] { ("Dificultad", 2), ("GPG", 0), ("Numero", 500), ("Aleatorio", 0), ("Cancion_0", 0), ("Cancion_5", 0) })
            PlayerPrefs.SetInt(key, value);
        OpenOptions();
        // Dificultad 2 is expected to give level 10 and level_nm 6.
        Assert.Equal((10, 6, false), (main.level, main.level_nm, main.al));
        Assert.Equal(2, Get<Slider>("Dificultad").value);
        Assert.Equal("500", Get<InputField>("InputField").text);
        Assert.All(new[] { "GPG", "Aleatorio", "c0", "c5" }, name => Assert.False(Get<Toggle>(name).isOn));
        Assert.False(Get<AudioSource>("Audio").isPlaying);
        // With GPG saved as 0, no platform is set, so Social.Active stays null as GameTest left
        // it.
        Assert.Null(Social.Active);
    }

    [Theory]
    [InlineData(1, 8, 5)]
    [InlineData(2, 6, 10)]
    [InlineData(3, 4, 15)]
    public void DifficultySliderSavesAndSetsTheLevel(int value, int levelNm, int level)
    {
        OpenOptions();
        Program.Tap("Dificultad " + value);
        Assert.Equal((value, levelNm, level), (PlayerPrefs.GetInt("Dificultad"), main.level_nm, main.level));
    }

    [Fact]
    public void RandomModeToggleSavesItsState()
    {
        OpenOptions();
        // MakeToggle starts every toggle on, so the first tap turns it off and saves 0.
        Program.Tap("Aleatorio");
        Assert.Equal((0, false), (PlayerPrefs.GetInt("Aleatorio"), main.al));
        Program.Tap("Aleatorio");
        Assert.Equal((1, true), (PlayerPrefs.GetInt("Aleatorio"), main.al));
    }

    [Fact]
    public void ValidTargetSumIsShownAndSavedAndResetRestores1000()
    {
        OpenOptions();
        // Tap sets the field text to "500" and then runs comprueba and fin.
        Program.Tap("InputField 500");
        Assert.Equal("Valor de la suma: 500", Text("Textot"));
        Assert.Equal(500, PlayerPrefs.GetInt("Numero"));
        Program.Tap("Restablecer");
        Assert.Equal("1000", Get<InputField>("InputField").text);
        Assert.Equal(1000, PlayerPrefs.GetInt("Numero"));
    }

    /// <summary>
    /// "" reaches the field as empty text; 49 and 10000 lie outside the 50 to 9999 range named in
    /// the message.
    /// </summary>
    [Theory]
    [InlineData("")]
    [InlineData("49")]
    [InlineData("10000")]
    public void InvalidTargetSumIsRejectedAndTheOldOneKept(string entry)
    {
        OpenOptions();
        Program.Tap("InputField " + entry);
        Assert.Equal("Introduce un numero entre 50 y 9999", Text("Textot"));
        Assert.Equal(1000, PlayerPrefs.GetInt("Numero"));
    }

    [Fact]
    public void SongTogglesSaveAndTheFirstStopsAndStartsTheMenuMusic()
    {
        OpenOptions();
        // Turning off song 3 leaves the menu music playing; only c0 controls it.
        Program.Tap("c3");
        Assert.Equal(0, PlayerPrefs.GetInt("Cancion_3"));
        Assert.True(Get<AudioSource>("Audio").isPlaying);
        Program.Tap("c0");
        Assert.Equal(0, PlayerPrefs.GetInt("Cancion_0"));
        Assert.False(Get<AudioSource>("Audio").isPlaying);
        Program.Tap("c0");
        Assert.Equal(1, PlayerPrefs.GetInt("Cancion_0"));
        Assert.True(Get<AudioSource>("Audio").isPlaying);
    }

    [Fact]
    public void PreviewsPlayOneAtATimeWhileTheMenuMusicPauses()
    {
        OpenOptions();
        // Starting a second preview is expected to stop the first; the sign on each preview button
        // shows ">" when stopped and "||" when playing.
        Program.Tap("c2/Button");
        Program.Tap("c3/Button");
        string screen = Program.Screen();
        Assert.Contains("c2/Button/Text: >\n", screen);
        Assert.Contains("c3/Button/Text: ||\n", screen);
        Assert.Equal((false, true, false), (Get<AudioSource>("a2").isPlaying, Get<AudioSource>("a3").isPlaying, Get<AudioSource>("Audio").isPlaying));
        // Tapping the playing preview again stops it and resumes the menu music.
        Program.Tap("c3/Button");
        Assert.Contains("c3/Button/Text: >\n", Program.Screen());
        Assert.Equal((false, true), (Get<AudioSource>("a3").isPlaying, Get<AudioSource>("Audio").isPlaying));
    }

    [Fact]
    public void OptionsButtonOpensAndClosesThePanel()
    {
        OpenOptions();
        Assert.NotNull(GameObject.Find("Panel"));
        Program.Tap("Opciones");
        Assert.Null(GameObject.Find("Panel"));
    }

    [Fact]
    public void StartClosesTheOptionsAndShowsTheInstructionsOnce()
    {
        PlayerPrefs.SetInt("Numero", 777);
        OpenOptions();
        Program.Tap("Start");
        Assert.Null(GameObject.Find("Panel"));
        // Start disables itself after the first tap. Tap skips disabled buttons, so the second
        // Start tap below leaves the reopened panel open.
        Assert.False(Get<Button>("Start").enabled);
        // The instructions quote the saved target sum, 777 here.
        Assert.StartsWith("Busca 3 numeros que te sumen 777.", Text("Texto"));
        Program.Tap("Opciones");
        Program.Tap("Start");
        Assert.NotNull(GameObject.Find("Panel"));
    }

    [Fact]
    public void TappingTheInstructionsLoadsTheRound()
    {
        Program.Start();
        // The options panel does not need to be open for Start; its tap shows Instrucciones.
        Program.Tap("Start");
        Program.Tap("Instrucciones");
        Assert.Equal("Juego", Application.loadedLevelName);
    }

    [Fact]
    public void PlayGamesToggleSignsInAfterAStartWithItOffAndTheLeaderboardShows()
    {
        PlayerPrefs.SetInt("GPG", 0);
        OpenOptions();
        Program.Tap("GPG");
        Assert.Equal(1, PlayerPrefs.GetInt("GPG"));
        Assert.True(Social.localUser.authenticated);
        Assert.Equal("Sesion inciada en Google Play Games", Text("Sesion"));
        // Captured only after sign-in, so the leaderboard line is the only output.
        StringWriter output = CaptureOutput();
        Program.Tap("Marcadores");
        Assert.Equal("Leaderboard YOUR_LEADERBOARD_ID", output.ToString().Trim());
        Program.Tap("GPG");
        Assert.Equal(0, PlayerPrefs.GetInt("GPG"));
    }

    [Fact]
    public void QuitEndsTheGameAndTheSettingsStayForTheNextStart()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        // Salida ends the first run. The expected 2 shows that the "Dificultad 3" line after it
        // had no effect on what was saved.
        Run(folder, "Opciones\nDificultad 2\nSalida\nDificultad 3\n");
        Assert.Contains("Panel/Dificultad: 2\n", Run(folder, "Opciones\n"));
    }

    // Starts the game in its own process, as a player would, in the given working folder.
    static string Run(string folder, string input)
    {
        // The working folder decides where PlayerPrefs.txt is read and written, so both runs share
        // one file.
        ProcessStartInfo start = new ProcessStartInfo("dotnet", typeof(Program).Assembly.Location)
        {
            WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true
        };
        using Process game = Process.Start(start);
        game.StandardInput.Write(input);
        // Closing input makes ReadLine return null, which ends the game's loop.
        game.StandardInput.Close();
        // Reads all output before waiting, so the child never blocks on a full output pipe.
        string output = game.StandardOutput.ReadToEnd();
        game.WaitForExit();
        return output;
    }
}
