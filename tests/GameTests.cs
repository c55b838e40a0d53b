using System;
using System.IO;
using Xunit;

// The engine and the game keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test launches the game as host/ does and plays it by typed commands.</summary>
public class GameTests
{
    /// <summary>Launches the game from Splash, runs the commands and returns all that was printed.</summary>
    static string Play(params string[] commands)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Host.Open();
        foreach (string command in commands)
            Host.Command(command);
        return output.ToString();
    }

    [Fact]
    public void SplashOpensTheMainMenuAfterFourSeconds()
    {
        Play("wait 4");
        Assert.Equal("== Splash\n", Host.Screen());

        Host.Command("wait 0.1");
        Assert.Contains("[Start_Game]", Host.Screen());
    }
}
