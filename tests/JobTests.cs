/*
 * Checks the scene scripts against the stubbed engine. Each test builds a scene with
 * Player.BuildScene, sends Start and button method names as messages, and compares Player.Shown
 * output or SceneManager.sceneBuildIndex with expected values. The build index is static and
 * shared by all tests, so each assertion on it checks only the value set by the call just before
 * it.
 */
using System;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class JobTests
{
    /// <summary>
    /// Builds and starts a fresh chatter each time, so no dialogue position carries over between
    /// tests.
    /// </summary>
    static DatingSimChatter StartChatter()
    {
        GameObject scene = Player.BuildScene(1);
        scene.SendMessage("Start");
        return scene.GetComponent<DatingSimChatter>();
    }

    static void Press(DatingSimChatter chatter, string method)
    {
        chatter.gameObject.SendMessage(method);
    }

    /// <summary>
    /// Presses NextLine once per expected string and checks the display after each press, so the
    /// argument order is the order of the dialogue.
    /// </summary>
    static void AssertNextLines(DatingSimChatter chatter, params string[] shown)
    {
        foreach (string expected in shown)
        {
            Press(chatter, "NextLine");
            Assert.Equal(expected, Player.Shown(chatter));
        }
    }

    /// <summary>
    /// This is the display two NextLine presses after the opening line, where three buttons show.
    /// The Theodore branch also ends here.
    /// </summary>
    const string LineThree = "back1 Music Options Starterline3 AlvinCrewImg Button1 (Rom1_1) Button2 (Rom1_2) ButtonSpecial (Rom1_3)";

    [Fact]
    public void TitleStartsTheChatterAndGoesBackToTheTitle()
    {
        GameObject title = Player.BuildScene(0);
        title.SendMessage("Start");
        title.SendMessage("StartGame");
        // StartGame asks for the chatter scene, build index 1.
        Assert.Equal(1, SceneManager.sceneBuildIndex);
        title.SendMessage("StartGdame");
        // Sending StartGdame takes the index back to the title scene, 0.
        Assert.Equal(0, SceneManager.sceneBuildIndex);
    }

    [Fact]
    public void RouteSceneLoadsTheEndSceneWhenItStarts()
    {
        Player.BuildScene(2).SendMessage("Start");
        // Starting a route scene loads index 5 at once, which Player would then build as a title
        // scene.
        Assert.Equal(5, SceneManager.sceneBuildIndex);
    }

    [Fact]
    public void ChatterOpensWithTheStarterLineAndOneReply()
    {
        DatingSimChatter chatter = StartChatter();
        Assert.Equal("back1 Grime Options Starterline StarterImg Button2 (Rom0_1)", Player.Shown(chatter));
        // Both animators start disabled, and the third line turns them on.
        Assert.False(chatter.back1.GetComponent<Animator>().enabled);
        Assert.False(chatter.Panel.enabled);
    }

    [Fact]
    public void NextLineStepsThroughTheDialogueToTheRouteChoice()
    {
        DatingSimChatter chatter = StartChatter();
        AssertNextLines(chatter,
            "back1 Grime Options Starterline2 StarterImg Button2 (Rom0_2)",
            LineThree,
            "back1 Music Options AggylineFinal AlvinCrewImg Button2 (Rom0_3)",
            "back1 Music Options Romanceline1 SimonImg Button2 (Rom0_3)",
            "back1 Music Options RomanceLine2 TheoImg Button2 (Rom0_1)",
            "back1 Music SpecialOptions RomanceLine2 AlvinCrewImg Button2 (Rom0_1)");
    }

    [Fact]
    public void LineThreeAnimatesAndHidesTheBackgroundLater()
    {
        DatingSimChatter chatter = StartChatter();
        Press(chatter, "NextLine");
        Press(chatter, "NextLine");
        Assert.True(chatter.back1.GetComponent<Animator>().enabled);
        Assert.True(chatter.Panel.enabled);
        Assert.Equal(LineThree, Player.Shown(chatter));
        // back1 is hidden later, off the test's thread, because the stub resumes coroutines only
        // after a WaitForSeconds delay on a background task. The test therefore polls for up to 10
        // seconds instead of checking once.
        Assert.True(SpinWait.SpinUntil(() => !chatter.back1.activeSelf, TimeSpan.FromSeconds(10)));
    }

    [Fact]
    public void LeftButtonGigglesAndKeepsTheLine()
    {
        DatingSimChatter chatter = StartChatter();
        string shown = Player.Shown(chatter);
        Press(chatter, "LeftButton");
        // LeftButton only starts the giggle and leaves the line and buttons as they were.
        Assert.True(chatter.Giggle.isPlaying);
        Assert.Equal(shown, Player.Shown(chatter));
    }

    [Fact]
    public void TheodoreBranchReturnsToTheLineThreeChoice()
    {
        DatingSimChatter chatter = StartChatter();
        // Theodore is pressed from the opening line, and after five NextLine presses the branch
        // rejoins the main dialogue at LineThree.
        Press(chatter, "Theodore");
        Assert.Equal("back1 Grime Options TheoLine1 TheoImg Button2 (RomT1_1)", Player.Shown(chatter));
        AssertNextLines(chatter,
            "back1 Grime Options TheoLine2 TheoImg Button2 (RomT1_2)",
            "back1 Music Grime Options SimonLine1 SimonImg Button2 (RomT1_3)",
            "back1 Music Grime Options AlvinLine1 AlvinImg Button2 (RomT1_4)",
            "back1 Music Grime Options TheoLine3 TheoImg Button2 (RomT1_5)",
            LineThree);
    }

    [Fact]
    public void RouteChoiceLoadsEachRouteScene()
    {
        DatingSimChatter chatter = StartChatter();
        // The same chatter receives all three presses and nothing rebuilds the scene, so only the
        // index each press asks for is checked.
        Press(chatter, "Alvin");
        Assert.Equal(chatter.AlvinScene, SceneManager.sceneBuildIndex);
        Press(chatter, "Simon");
        Assert.Equal(chatter.SimonScene, SceneManager.sceneBuildIndex);
        Press(chatter, "Theo");
        Assert.Equal(chatter.TheoScene, SceneManager.sceneBuildIndex);
    }
}
