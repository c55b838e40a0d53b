/*
 * Plays the game through Host by typed commands and simulated waits, checking both the text the
 * game prints and the text form of its screen. Each helper swaps Console.Out for a fresh
 * StringWriter, so it returns only what its own commands printed. Play must come first in a test:
 * it opens the game and waits past the splash, and FallBack and Online are read from the mediator
 * instance that the launched game uses. Round plays one whole round. Callback delivers an ad
 * network's message by method name, just as a network's plug-in would.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using NeocortexData;
using UnityEngine;
using Xunit;

// The engine and the game keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test launches the game as host/ does and plays it by typed commands.</summary>
public class GameTests
{
    static NeocortexFallBack FallBack { get { return Neocortex.mInstance.neocortexFallBack; } }

    /// <summary>
    /// Rating prompts and Flurry session starts are expected to print exactly when this is true.
    /// </summary>
    static bool Online { get { return Neocortex.mInstance.isInternetAvailable; } }

    /// <summary>Runs the commands; returns what they printed.</summary>
    static string Run(params string[] commands)
    {
        // Swapping the writer here drops anything printed before, so the returned text belongs to
        // these commands alone.
        var output = new StringWriter();
        Console.SetOut(output);
        foreach (string command in commands)
            Host.Command(command);
        return output.ToString();
    }

    /// <summary>Launches the game, waits for the main menu, runs the commands; returns all printed.</summary>
    static string Play(params string[] commands)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Host.Open();
        // The wait is 4.1 seconds because the splash test shows the menu loading between 4 and 4.1
        // seconds.
        return output + Run("wait 4.1") + Run(commands);
    }

    /// <summary>Both players tap, the fighters meet, the winner's button is tapped; then the next round starts.</summary>
    static string Round(string winner)
    {
        // After a one-second wait the fighters have met, so the winner's tap decides the round.
        // The test of the first tap shows the next round ready 0.5 + 0.6 = 1.1 seconds after the
        // decision.
        return Run("Touch1", "Touch2", "wait 1", winner, "wait 1.1");
    }

    /// <summary>A network's callback, sent by name to NCAdsEventHandler as the network's plug-in does.</summary>
    static string Callback(string handler, string argument)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        // The handler is found by its name, so the name must match the network plug-in's callback
        // exactly.
        Engine.Send(NCAdsEventHandler.instance, handler, argument);
        return output.ToString();
    }

    /// <summary>
    /// Each item only has to appear somewhere in the screen text; the order of items is not
    /// checked.
    /// </summary>
    static void Shows(params string[] items)
    {
        foreach (string item in items)
            Assert.Contains(item, Host.Screen());
    }

    [Fact]
    public void SplashOpensTheMainMenuAfterFourSeconds()
    {
        Console.SetOut(TextWriter.Null);
        Host.Open();
        Run("wait 4");
        // At exactly 4 seconds the splash is still the only screen.
        Assert.Equal("== Splash\n", Host.Screen());

        Assert.Contains("Loading NextScene..", Run("wait 0.1"));
        Shows("[Start_Game]", "[HowTo_Play]", "[Audio_]", "[Exit_]", "[_MoreApps]", "Background MainMenu");
    }

    [Fact]
    public void EachMenuScreenOpensAndBackLeadsToTheMenu()
    {
        Play("Start_Game");
        Shows("Background MatchMenu", "Player1Name_i=", "Player2Name_i=", "[Quick_Match]", "[_3Match]", "[_5Match]", "[Custom_Match]", "[Back_]");
        Run("Back_");
        Shows("[Start_Game]", "Background MainMenu");

        Run("HowTo_Play");
        Shows("Background Instructions", "[Back_]");
        Run("Back_");
        Shows("[Start_Game]", "Background MainMenu");

        Run("Audio_");
        Shows("[Music_ On]", "[SFX_ On]", "[Back_]");
        Run("Back_");
        Shows("[Start_Game]");
        Assert.DoesNotContain("[Music_", Host.Screen());
    }

    [Fact]
    public void MusicAndSfxTogglesSilenceTheirSounds()
    {
        Play("Audio_", "Music_", "SFX_");
        // The same source is kept across calls, so the test can see music resume after it is
        // switched back on.
        AudioSource music = MusicPlayer.mp.aS[0];
        Shows("[Music_ Off]", "[SFX_ Off]");
        Run("wait 1");
        Assert.False(music.isPlaying);

        // With SFX off, a full round plays no clip and does not restart GameBG.
        string round = Run("Back_", "Start_Game", "Quick_Match") + Round("Touch1");
        Assert.DoesNotContain("played once", round);
        Assert.DoesNotContain("playing GameBG", round);

        Run("_Menu", "Audio_", "Music_");
        Shows("[Music_ On]");
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void TypedNamesAndDefaultsShowOnTheGameplayLabels()
    {
        Play("Start_Game", "Player1Name_i=Ann", "Quick_Match");
        Shows("Player1Name_Gameplay: Ann : 0", "Player2Name_Gameplay: Player 2 : 0");

        // Leaving by Back_ drops the name typed before, so player 1 shows the default name again.
        Run("Back_", "Player2Name_i=Bob", "Quick_Match");
        Shows("Player1Name_Gameplay: Player 1 : 0", "Player2Name_Gameplay: Bob : 0");
    }

    [Fact]
    public void TheFirstTapAfterTheFightersMeetWinsTheRound()
    {
        Play("Start_Game", "_3Match", "Touch1", "Touch2", "wait 1");
        // After one second the fighters stand at x=±2, but no decision has been made until someone
        // taps again.
        Shows("Player1 Character1_Idle x=2", "Player2 Character2_Idle x=-2", "[Touch1]", "[Touch2]");
        Assert.DoesNotContain("GameDecision", Host.Screen());
        Vector3 touch1 = Host.menu.Touch1.transform.localPosition, touch2 = Host.menu.Touch2.transform.localPosition;
        // Touch1 is placed somewhere in the left band and Touch2 in the right band, at any height
        // within ±230.
        Assert.InRange(touch1.x, -438f, -138f);
        Assert.InRange(touch2.x, 138f, 438f);
        Assert.InRange(touch1.y, -230f, 230f);
        Assert.InRange(touch2.y, -230f, 230f);

        // Both buttons are tapped in one step, and the first tap, Touch1, takes the round.
        string slap = Run("Touch1", "Touch2", "wait 0.5");
        Assert.Matches("played once slap\nAudioSource: played once LaughFace\nAudioSource: stopped GameBG", slap);
        Shows("GameDecision: Player 1 Won the round", "Player1Name_Gameplay: Player 1 : 1", "Player2Name_Gameplay: Player 2 : 0",
            "Player1 Character1_Attack x=0.75", "Player2 Character2_Hurt x=-0.75");
        Assert.DoesNotContain("[Touch", Host.Screen());

        // 0.5 + 0.6 = 1.1 seconds after the decision, player 1 is back at x=15 and Touch1 is at
        // -368,130.
        Run("wait 0.6");
        Shows("Player1 Character1_Idle x=15", "[Touch1] at -368,130");
        Assert.DoesNotContain("GameDecision", Host.Screen());

        // Only Touch2 is tapped after the fighters meet, so player 2 wins and both fighters stand
        // at ±1.
        Run("Touch1", "Touch2", "wait 1", "Touch2", "wait 0.1");
        Shows("GameDecision: Player 2 Won the round", "Player2Name_Gameplay: Player 2 : 1", "Player1 Character1_Hurt x=1", "Player2 Character2_Attack x=-1");

        Run("wait 0.5", "Back_", "wait 1.5");
        Shows("[Quick_Match]");
        Assert.DoesNotContain("Player1Name_Gameplay", Host.Screen());
    }

    [Theory]
    [InlineData("Quick_Match", 1)]
    [InlineData("_3Match", 3)]
    [InlineData("_5Match", 5)]
    public void AMatchPlaysItsRoundsThenNamesTheWinner(string kind, int rounds)
    {
        Play("Start_Game", "Player1Name_i=Ann", kind);
        // A match of n rounds gives n-1 ordinary round wins; the last win ends the game, so
        // Quick_Match runs no loop at all.
        for (int round = 1; round < rounds; round++)
            Assert.Contains("GameDecision: Ann Won the round", Round("Touch1"));

        string end = Round("Touch1");
        Shows("GameDecision: Ann Won the Game", "Player1Name_Gameplay: Ann : " + rounds, "[_Restart]", "[_Menu]");
        // The end of the game asks AdMob for an interstitial. The rating prompt shows only when
        // online.
        Assert.Contains("Neocortex: asking AdChannelAdMob for AdTypeFull", end);
        Assert.Equal(Online, end.Contains("UniRate: rate this game? (onGameover, 5)"));

        Run("_Restart");
        // Restart keeps the typed name but sets the score back to 0.
        Shows("Player1Name_Gameplay: Ann : 0", "[Touch1] at -368,130");
        Assert.DoesNotContain("[_Restart]", Host.Screen());
    }

    [Fact]
    public void ACustomMatchPlaysTheChosenRounds()
    {
        Play("Start_Game", "Custom_Match");
        Shows("Custom_Matches_i=1", "[LeftArrow]", "[RightArrow]", "[_Start]");
        // The round count stays between 1 and 20. Left at 1 stays at 1, and 21 right taps from 1
        // stop at 20.
        Run("LeftArrow");
        Shows("Custom_Matches_i=1");
        for (int tap = 0; tap < 21; tap++)
            Run("RightArrow");
        Shows("Custom_Matches_i=20");

        // With two rounds and one win each, the game ends in a draw.
        Run("Custom_Matches_i=2", "_Start");
        Assert.Contains("Player 1 Won the round", Round("Touch1"));
        Round("Touch2");
        Shows("GameDecision: Game Draw", "[_Restart]");

        // Restarting a custom match goes back to the round chooser, with the count set back to 1.
        Run("_Restart");
        Shows("Custom_Matches_i=1", "[_Start]");
        Run("_Start", "Back_");
        Shows("Custom_Matches_i=1", "[_Start]");
        Run("Back_");
        Shows("[Quick_Match]", "Player1Name_i=");
    }

    [Fact]
    public void MusicStartsAgainUnlessTheFightersAreInTheCentre()
    {
        Assert.Contains("playing GameBG", Play());
        AudioSource music = MusicPlayer.mp.aS[0];

        // Once a round has been decided and a second has passed, music is still silent; going back
        // to the menu plays GameBG again.
        Run("Start_Game", "Quick_Match", "Touch1", "Touch2", "wait 1", "Touch1", "wait 1");
        Assert.False(music.isPlaying);
        Assert.Contains("playing GameBG", Run("_Menu"));
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void AnInterstitialWalksTheNetworksUntilTheTimerMarksFullFailed()
    {
        // With no real networks, AdMob fails and then Chartboost fails, so the request falls
        // through to Appodeal, the third network asked.
        Assert.Matches(new Regex("asking AdChannelAdMob for AdTypeFull\n.*admob fullscreen ad failed.*\n" +
            "Neocortex: asking AdChannelChartboost for AdTypeFull\n.*chartboost didFailToLoadInterstitial\n" +
            "Neocortex: asking AdChannelAppodeal for AdTypeFull\n"), Play());
        Assert.Equal(2, FallBack.getLastFullFallBackOrder());
        Assert.False(FallBack.getIsFullFallBackFailed());

        // Within four more seconds the Appodeal timer runs out; with no network left, the
        // full-screen fallback is marked failed.
        Assert.Contains("AppodealFullscreenTimer timeout\nNeocortex: no network left for AdTypeFull", Run("wait 4"));
        Assert.True(FallBack.getIsFullFallBackFailed());
    }

    [Fact]
    public void MoreAppsAsksChartboostForAMoreAppsAd()
    {
        string more = Play("_MoreApps");
        // A More Apps request tries only Chartboost. When that fails, the request is marked failed
        // before the More Apps text prints.
        Assert.Contains("Neocortex: asking AdChannelChartboost for AdTypeMore\nNeocortex: no network left for AdTypeMore\nMore Apps", more);
        Assert.True(FallBack.getIsMoreFallBackFailed());
    }

    [Fact]
    public void NetworkCallbacksReportToTheMediatorByName()
    {
        Play();
        // A loaded report records the ad without asking any network again.
        string loaded = Callback("onFullScreenAdLoaded", "MLSelf");
        Assert.Contains("Neocortex: AdChannelMLSelf has an ad of AdTypeFull", loaded);
        Assert.DoesNotContain("asking", loaded);
        // Network names are matched with case, so "mlself" is not reported.
        Assert.DoesNotContain("has an ad", Callback("onFullScreenAdLoaded", "mlself"));
        Assert.Contains("Neocortex: AdChannelNordaro has an ad of AdTypeBanner", Callback("onBannerAdLoaded", "Nordaro"));

        // AppLovin reports through a single handler, and its event string chooses between loaded
        // and failed.
        Assert.Contains("Neocortex: AdChannelAppLovin has an ad of AdTypeFull", Callback("onAppLovinEventReceived", "LOADEDINTER"));
        Assert.False(FallBack.getIsFullFallBackFailed());
        Assert.Contains("no network left for AdTypeFull", Callback("onAppLovinEventReceived", "LOADINTERFAILED"));
        Assert.True(FallBack.getIsFullFallBackFailed());

        // A failed ad report on this handler marks the banner fallback failed.
        Callback("didFailedToLoadAd", "no ad");
        Assert.True(FallBack.getIsBannerFallBackFailed());
    }

    [Fact]
    public void TheFlurrySessionEndsOnPauseAndQuitAndStartsOnLaunchAndResume()
    {
        // The session starts on launch only when online, but it ends on every pause.
        Assert.Equal(Online, Play().Contains("Flurry: session started"));
        Assert.Contains("Flurry: session ended", Run("pause"));
        Assert.Equal(Online, Run("resume").Contains("Flurry: session started"));

        // Exit_ ends the session and stops the engine.
        Assert.Contains("Flurry: session ended", Run("Exit_"));
        Assert.False(Engine.isRunning);
    }
}
