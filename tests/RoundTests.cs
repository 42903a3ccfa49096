/*
 * Plays rounds by going from the menu to the game scene and tapping numbered buttons. It takes the
 * answer from Juego's static num1 to num3 to choose hits and misses. The tests check that the
 * board has two disjoint triples of equal sum, check scoring, the lost and won endings with the
 * board revealed, restart and going back to the menu.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoundTests : GameTest
{
    /// <summary>
    /// The scene and Juego use colour values on a 0 to 255 scale, so the expected colours do too.
    /// </summary>
    static readonly Color Green = new Color(0, 255, 0, 255), Red = new Color(255, 0, 0, 255);

    /// <summary>
    /// The tap on Instrucciones loads the game scene, and Juego.Start deals the board in that same
    /// frame.
    /// </summary>
    static void Play()
    {
        Program.Start();
        Program.Tap("Start");
        Program.Tap("Instrucciones");
    }

    static bool IsAnswer(int n) => n == Juego.num1 || n == Juego.num2 || n == Juego.num3;
    /// <summary>
    /// The seventeen positions outside the answer.
    /// </summary>
    static int[] Misses() => Enumerable.Range(1, 20).Where(n => !IsAnswer(n)).ToArray();

    // After the round ends, every button is disabled and shows green for an answer, red for the rest.
    static void AssertBoardRevealed()
    {
        for (int n = 1; n <= 20; n++)
        {
            Assert.False(Get<Button>(n + "P").enabled);
            Assert.Equal(IsAnswer(n) ? Green : Red, Get<Image>(n + "P").color);
        }
    }

    [Fact]
    public void RoundShowsTwentyNumbersWithTwoDisjointTriplesOfEqualSum()
    {
        Play();
        for (int n = 1; n <= 20; n++) Assert.Equal(Juego.arrai[n - 1].ToString(), Text(n.ToString()));
        Assert.Equal(("0", "0"), (Text("mc_rj"), Text("mc_vd")));
        int[] picks = { Juego.num1, Juego.num2, Juego.num3, Juego.num4, Juego.num5, Juego.num6 };
        // The six positions must all differ, and the two triples must have the same sum.
        Assert.Equal(6, picks.Distinct().Count());
        Assert.Equal(picks.Take(3).Sum(n => Juego.arrai[n - 1]), picks.Skip(3).Sum(n => Juego.arrai[n - 1]));
    }

    [Fact]
    public void HitTurnsGreenAndScoresAndMissTurnsRedAndCounts()
    {
        Play();
        Program.Tap(Juego.num1 + "P");
        Assert.Equal(Green, Get<Image>(Juego.num1 + "P").color);
        Assert.False(Get<Button>(Juego.num1 + "P").enabled);
        // A hit adds the number's value to the score, not 1.
        Assert.Equal(Juego.arrai[Juego.num1 - 1].ToString(), Text("mc_vd"));
        int miss = Misses()[0];
        Program.Tap(miss + "P");
        Assert.Equal(Red, Get<Image>(miss + "P").color);
        Assert.False(Get<Button>(miss + "P").enabled);
        Assert.Equal("1", Text("mc_rj"));
    }

    [Fact]
    public void ThreeMissesLoseAndDisabledButtonsIgnoreTaps()
    {
        Play();
        // The third miss brings puls to 3, which ends the round.
        foreach (int miss in Misses().Take(3)) Program.Tap(miss + "P");
        Assert.StartsWith("MAL, prueba otra vez!! \nTiempo: ", Text("Estado"));
        AssertBoardRevealed();
        // Tap ignores disabled buttons, so the score stays 0.
        Program.Tap(Juego.num1 + "P");
        Assert.Equal("0", Text("mc_vd"));
    }

    [Fact]
    public void FindingTheThreeAnswersWins()
    {
        Play();
        foreach (int answer in new[] { Juego.num1, Juego.num2, Juego.num3 }) Program.Tap(answer + "P");
        Assert.StartsWith("Genial, sigue asi \nTiempo: ", Text("Estado"));
        AssertBoardRevealed();
    }

    [Fact]
    public void RestartDealsANewBoard()
    {
        Play();
        // arrai is a static array refilled in place, so a copy is needed to compare against.
        int[] board = (int[])Juego.arrai.Clone();
        int miss = Misses()[0];
        Program.Tap(miss + "P");
        Program.Tap("Reiniciar");
        Assert.Equal("Juego", Application.loadedLevelName);
        Assert.NotEqual(board, Juego.arrai);
        Assert.Equal(("0", "0"), (Text("mc_rj"), Text("mc_vd")));
        // The reload builds new objects, so the button disabled by the miss is enabled again.
        Assert.True(Get<Button>(miss + "P").enabled);
    }

    [Fact]
    public void BackLoadsTheMenuWithTheSavedSettings()
    {
        Program.Start();
        Program.Tap("Opciones");
        Program.Tap("Dificultad 2");
        Program.Tap("Start");
        Program.Tap("Instrucciones");
        Program.Tap("Salir");
        Assert.Equal("Menu", Application.loadedLevelName);
        Program.Tap("Opciones");
        // Going back rebuilds the menu from the saved settings, so the slider shows 2 again.
        Assert.Equal(2, Get<Slider>("Dificultad").value);
    }
}
