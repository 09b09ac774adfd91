/*
 * Most tests call Program.Launch, which makes fresh settings with the first character and level
 * selected and rebuilds the menu. They then send the same text messages the example reads and
 * check labels and panels. Scores can carry over from earlier tests, so the first test reads its
 * starting values.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Through the example, which builds the scenes. One class, so the tests run one at a time.
public class GameTests
{
    /// <summary>
    /// A missing object fails with a null reference; the text value is converted to the parameter
    /// type, enum names included.
    /// </summary>
    static void Send(string target, string method, string value = null)
    {
        Program.Find(target).SendMessage(method, value);
    }

    static string Label(string name)
    {
        return Program.Find(name).GetComponent<Text>().text;
    }

    static bool[] Panels()
    {
        return new[] { Program.Find("RunningPanel").activeSelf, Program.Find("PausedPanel").activeSelf, Program.Find("EndPanel").activeSelf };
    }

    [Fact]
    public void MenuShowsBestScoreThatOnlyRisesAndGemTotalThatAddsUp()
    {
        Program.Launch();
        // Adding 10 to the shown best ensures a new record, and gems should rise by 1 + 2. For
        // example, starting from 0 and 0, the rounds score 10 then 3, so the menu should show 10
        // and 3.
        int best = int.Parse(Label("BestScore")) + 10;
        int gems = int.Parse(Label("GemTotal")) + 3;
        Send("Loader", "LoadScene", "Game");
        Send("Score", "AddScore", "" + best);
        Send("Score", "AddGems", "1");
        // The second round's 3 is below the record, so the best must stay.
        Send("Loader", "ReloadScene");
        Send("Score", "AddScore", "3");
        Send("Score", "AddGems", "2");
        Send("Loader", "LoadScene", "Menu");
        Assert.Equal("" + best, Label("BestScore"));
        Assert.Equal("" + gems, Label("GemTotal"));
    }

    [Fact]
    public void MenuCyclesCharactersWrappingAtBothEnds()
    {
        Program.Launch();
        // Stepping back from the first player wraps to player 3, with speed 4 × 3 = 12.
        Send("Menu", "SelectPrevPlayer");
        Assert.Equal("Player 3", Label("PlayerTitle"));
        Assert.Equal("Speed: 12  Radius: 3", Label("PlayerDescription"));
        Send("Menu", "SelectNextPlayer");
        // Forward from player 3 wraps to 1, then reaches 2.
        Send("Menu", "SelectNextPlayer");
        Assert.Equal("Player 2", Label("PlayerTitle"));
    }

    [Fact]
    public void MenuCyclesLevelsWrappingAtBothEnds()
    {
        Program.Launch();
        Send("Menu", "SelectPrevLevel");
        Assert.Equal("Level 3", Label("LevelTitle"));
        Send("Menu", "SelectNextLevel");
        Send("Menu", "SelectNextLevel");
        Assert.Equal("Level 2", Label("LevelTitle"));
    }

    [Fact]
    public void HudMirrorsScoreAndGemsWhileOneWithoutPartsSkipsThem()
    {
        Program.Launch();
        Send("Loader", "LoadScene", "Game");
        // The scene loads never reach this object, so the test sends Start and OnDisable itself.
        // Its lack of labels and panels must raise no error.
        GameObject bare = new GameObject("Bare");
        bare.AddComponent<UIManager>();
        bare.SendMessage("Start");
        Send("Score", "AddScore", "5");
        Send("Score", "AddGems", "2");
        Send("Game", "SetGameState", "Paused");
        bare.SendMessage("OnDisable");
        Assert.Equal("Score: 5", Label("ScoreText"));
        Assert.Equal("2", Label("GemsText"));
    }

    [Fact]
    public void HudShowsOnePanelPerStateOnlyWhileEnabled()
    {
        Program.Launch();
        Send("Loader", "LoadScene", "Game");
        Assert.Equal(new[] { true, false, false }, Panels());
        Send("Game", "SetGameState", "Paused");
        Assert.Equal(new[] { false, true, false }, Panels());
        Send("Game", "SetGameState", "End");
        Assert.Equal(new[] { false, false, true }, Panels());

        // While disabled, the HUD keeps the End panel shown and leaves the score label null.
        Send("HUD", "OnDisable");
        Send("Game", "SetGameState", "Running");
        Send("Score", "AddScore", "5");
        Assert.Equal(new[] { false, false, true }, Panels());
        Assert.Null(Label("ScoreText"));

        Send("HUD", "OnEnable");
        Send("Score", "AddScore", "1");
        // The 5 scored while disabled still counts: 5 + 1 = 6.
        Assert.Equal("Score: 6", Label("ScoreText"));
    }

    [Fact]
    public void LoaderLoadsBehindItsScreenOrWithoutAndQuits()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        Program.Launch();
        GameObject screen = Program.Find("LoadingScreen");
        Send("Loader", "LoadScene", "Game");
        // The screen belongs to the menu scene that was just dropped, so the test keeps its own
        // reference.
        Assert.True(screen.activeSelf);

        Program.Find("Loader").GetComponent<SceneLoader>().loadingScreen = null;
        Send("Loader", "LoadScene", "Menu");
        Assert.NotNull(Program.Find("Menu"));
        Send("Loader", "Quit");
        Assert.True(quit);
    }

    [Fact]
    public void CharacterBindsItsLookKeepsItOnNullAndThinks()
    {
        GameObject gfx = new GameObject("Gfx");
        GameObject[] parts = { new GameObject("Shadow"), new GameObject("Trail"), new GameObject("Splash") };
        foreach (GameObject part in parts)
        {
            part.transform.SetParent(gfx.transform);
            part.AddComponent<ParticleSystem>();
        }
        PlayerConfig config = ScriptableObject.CreateInstance<PlayerConfig>();
        // The field is private, so it is set by reflection; with one entry, every pick must be
        // "Hm".
        typeof(PlayerConfig).GetField("thoughts", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(config, new[] { "Hm" });

        config.SetGFX(gfx);
        // Passing null must keep the parts bound by the first call.
        config.SetGFX(null);
        Assert.Same(parts[0], config.Shadow());
        Assert.Same(parts[1].GetComponent<ParticleSystem>(), config.Trail());
        Assert.Same(parts[2].GetComponent<ParticleSystem>(), config.Splash());
        Assert.Equal("Hm", config.RandomThought());
    }
}
