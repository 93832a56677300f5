/*
 * Runs the example program's top-level entry point on scripted console input and checks its
 * printed status lines with regular expressions. Play first resets the stub engine's objects,
 * saved preferences and time scale, so each test starts in scene 0 with no saved levels.
 */
using System;
using System.IO;
using Xunit;

public class GameTests
{
    static string Play(string input)
    {
        UnityEngine.MonoBehaviour.Reset();
        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        // Invokes the compiled top-level statements; the empty string array fills their args
        // parameter.
        typeof(MenuManager).Assembly.EntryPoint.Invoke(null, [new string[0]]);
        return output.ToString();
    }

    [Fact]
    public void ChooseMission() => Assert.Matches(
        "interstitial ad\nscene 0 load True 0.5 (.*\n)+banner ad\nscene 2 .* SelectedLevel 4", Play("select 4"));

    [Fact]
    public void LoadSceneFromPause() => Assert.Matches(
        "interstitial ad\nscene 0 load True 0.5 (.*\n)+banner ad\nscene 3 load False .* time 1", Play("pause\nload 3"));

    [Fact]
    public void PauseAndResume() => Assert.Matches(
        "interstitial ad\n.* pause True .* time 0 (.*\n)+.* pause False .* time 1 .*\n$", Play("pause\npause"));

    [Fact]
    public void ExitEndsTheGame() => Assert.DoesNotContain("interstitial", Play("exit\nselect 1"));

    [Fact]
    public void MissionComplete() => Assert.Matches(
        "complete False zombies 1 time 1 (.*\n)+.*complete True zombies 0 time 0 .*\n$", Play("select 0\nkill\nkill\nkill"));

    /// <summary>
    /// In the second run, going back to mission 0 after reaching mission 1 and pressing next again
    /// is expected to leave both preferences at 1.
    /// </summary>
    [Theory]
    [InlineData("select 0\nnext\nnext", "SelectedLevel 2 LevelReached 2")]
    [InlineData("select 0\nnext\nload 0\nselect 0\nnext", "SelectedLevel 1 LevelReached 1")]
    public void NextMissionUnlocksOnlyFromTheFurthest(string input, string levels) => Assert.Matches(
        $"interstitial ad\ninterstitial ad\n(.*\n)+scene 2 .* zombies 3 time 1 {levels}\n$", Play(input));
}
