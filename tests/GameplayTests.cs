/*
 * Checks the gameplay scene by reaching it through Game.Play, which empties PlayerPrefs, resets
 * the menu's static fields and loads scene 2, or through real menu taps, then driving it with
 * typed commands and asserting on objects, components, PlayerPrefs, Time.timeScale and the
 * captured log. Because Play always calls Open first, a test that plays twice starts its second
 * scene with empty PlayerPrefs unless prefs are passed again. The string returned by Game.Do holds
 * only what those commands wrote, since Do clears the shared writer before running them.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The gameplay scene's jobs G1-G15, through the scripts in the host's gameplay scene.</summary>
public class GameplayTests
{
    /// <summary>
    /// Finds the player's vehicle by its "cars" tag instead of by name, so it works whichever model
    /// the mode and vehicle index switched on.
    /// </summary>
    static GameObject Player => GameObject.FindGameObjectWithTag("cars");

    /// <summary>
    /// Counts whole lines equal to the text: ^ and $ in Multiline mode anchor each line, and the
    /// optional \r lets Windows line ends match. For example, "levle fail" inside a longer line is
    /// not counted, while two separate "time over" lines give 2.
    /// </summary>
    static int Count(string log, string line) => Regex.Matches(log, "^" + Regex.Escape(line) + "\r?$", RegexOptions.Multiline).Count;

    /// <summary>
    /// Sends the same trigger command the given number of times in a single Do, so the returned log
    /// covers every pass; who names the tagged object that enters, "cars" for the player or
    /// "racer".
    /// </summary>
    static string Pass(int checkpoints, string who = "cars") =>
        Game.Do(Enumerable.Repeat("trigger " + who + " CheckPoint", checkpoints).ToArray());

    /// <summary>
    /// Each row gives mode, vehicle index, colour value, the expected object name, the child path
    /// to the painted mesh, the material slot, the material name and the camera's distance and
    /// height. Colour values 1 to 4 are red, blue, green and yellow, in the same order the menu's
    /// colour buttons set them in M8.
    /// </summary>
    [Theory]
    [InlineData(1, 2, 1, "car 2", new[] { 1, 0 }, 0, "RedmaterialCar32", 6f, 3f)]
    [InlineData(2, 2, 2, "jeep 2", new[] { 1, 0, 0 }, 2, "BlueJeep_3_MAterial", 6f, 4f)]
    [InlineData(2, 3, 3, "jeep 3", new[] { 2, 1 }, 0, "GreenJeep_4_MAterial", 6f, 4f)]
    [InlineData(3, 3, 4, "boat 3", new[] { 1, 0 }, 1, "YellowBoatMaterial", 8f, 4f)]
    public void G1_TheChosenVehicleIsOnPaintedAndFollowedByTheModesCamera(int mode, int vehicle, int colour, string name, int[] body, int slot, string material, float distance, float height)
    {
        Game.Play(mode, 2, vehicle, colour);

        Assert.Equal(name, Player.name);
        // The slot is read instead of the first material because the painted one is not always
        // first: the jeep row paints slot 2 and the boat row slot 1.
        Assert.Equal(material, Game.Child(name, body).GetComponent<MeshRenderer>().materials[slot].name);
        var camera = Game.Find("Camera").GetComponent<RCCCarCamera>();
        Assert.Equal((distance, height), (camera.distance, camera.height));
    }

    /// <summary>
    /// Unlike Play, this reaches the level through real taps: left wraps from vehicle 0 to 3,
    /// RedColor sets the colour and the selection tap picks the vehicle.
    /// </summary>
    [Theory]
    [InlineData("CarMode", "Carselection", "levelselection", "car 3", new[] { 1, 0 }, "RedmaterialCar42")]
    [InlineData("JeepMode", "Jeepselection", "levelselectionjeep", "jeep 3", new[] { 2, 1 }, "RedJeep_4_MAterial")]
    public void G1_AfterAReturnFromALevel_TheChosenVehicleIsStillPaintedAndStarts(string mode, string choose, string start, string name, int[] body, string material)
    {
        Game.Open();
        Game.Do("tap Buttons play", "tap Buttons " + mode, "tap leftRight left", "tap RedColor", "tap " + choose);
        mainmenu.levleselect = true;
        // Reloading scene 1 with levleselect true opens the mode's level panel directly, as after
        // returning from a level, so the test checks that the choice survives that reload.
        Host.Load(1);

        var log = Game.Do("tap " + start + " 2");
        // An exception on the start path after the reload would appear in the log, so its absence
        // is checked before the vehicle and paint.
        Assert.DoesNotContain("Exception", log);
        Assert.Equal(name, Player.name);
        Assert.Equal(material, Game.Child(name, body).GetComponent<MeshRenderer>().material.name);
    }

    /// <summary>
    /// Rows cover a normal level opening the play panel with time running, level 1 opening
    /// StartPanel, and race levels 6 and 21 opening raceStartPanel; each start panel holds
    /// Time.timeScale at 0.
    /// </summary>
    [Theory]
    [InlineData(1, 2, "GamePlayPannel", 1f)]
    [InlineData(2, 1, "StartPanel", 0f)]
    [InlineData(3, 6, "raceStartPanel", 0f)]
    [InlineData(1, 21, "raceStartPanel", 0f)]
    public void G2_OnlyTheLevelsObjectsAreOn_TheVehicleIsAtItsStart_AndTheRightPanelOpens(int mode, int level, string panel, float timeScale)
    {
        var game = Game.Play(mode, level);

        // Each of the three level groups must show exactly one active child, named "level N";
        // Shown joins the active children with commas, so a second active child would break the
        // equality.
        foreach (var group in new[] { game.checkPointLevel, game.MovingCarsLevel, game.BuildingsLevel })
        {
            Assert.Equal("level " + level, Game.Shown(group));
        }
        // positions is indexed from zero, so level N takes its start from positions[N - 1].
        Assert.Equal(game.positions[level - 1].transform.position, Player.transform.position);
        Assert.Equal(game.positions[level - 1].transform.rotation, Player.transform.rotation);
        Assert.True(Game.On(panel));
        // activeSelf is checked here, so GamePlayPannel must itself be switched off behind either
        // start panel.
        Assert.Equal(panel == "GamePlayPannel", game.GamePlayPannel.activeSelf);
        Assert.Equal(timeScale, Time.timeScale);
    }

    /// <summary>
    /// Timer and checkpoint count depend on the level: level 2 gives 110 seconds and 5 checkpoints,
    /// level 8 200 and 15, level 24 200 and 8.
    /// </summary>
    [Theory]
    [InlineData(1, 2, 110f, "5")]
    [InlineData(2, 8, 200f, "15")]
    [InlineData(3, 24, 200f, "8")]
    public void G3_TheLevelsTimeAndCheckpointCount_AndScoreZero(int mode, int level, float timer, string checkpoints)
    {
        var game = Game.Play(mode, level);

        Assert.Equal(timer, game.timer);
        Assert.Equal(checkpoints, Game.Find("CheckPointText").GetComponent<Text>().text);
        Assert.Equal("0", Game.Find("ScoreText").GetComponent<Text>().text);
    }

    [Fact]
    public void G4_TheClockCountsDownAsMinutesAndSeconds()
    {
        var game = Game.Play(1, 2);

        // 110 seconds minus the 10 waited leaves 100, shown as 01:40.
        Game.Do("wait 10");
        Assert.Equal("01:40", game.timeText.text);
    }

    [Fact]
    public void G4_AtZero_TheFailPanelOpensOnce_AndTimeStaysFrozen()
    {
        var game = Game.Play(1, 5);

        // Level 5's time must lie above 69.9 and at most 74.9 seconds for both waits to hold. The
        // counts of exactly 1 show the fail runs once, not on every frame after zero.
        var log = Game.Do("wait 69.9");
        Assert.False(game.FailPannel.activeSelf);
        log = Game.Do("wait 5");
        Assert.True(game.FailPannel.activeSelf);
        Assert.Equal(1, Count(log, "levle fail"));
        Assert.Equal(1, Count(log, "time over"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("00:00", game.timeText.text);
    }

    [Fact]
    public void G5_PassingACheckpoint_HidesItShowsTheNext_DropsTheCount_AndSavesFiftyCoins()
    {
        // Starting with 30 saved coins separates the two totals: the saved value grows to 80 while
        // ScoreText shows only the 50 earned this run.
        var game = Game.Play(1, 2, prefs: ("coins", 30));

        Game.Do("trigger cars CheckPoint");
        // After the first pass, checkpoint 2 is the only active child of checkPointParent and the
        // counter drops from 5 to 4.
        Assert.Equal("checkpoint 2", Game.Shown(game.checkPointParent));
        Assert.Equal("4", Game.Find("CheckPointText").GetComponent<Text>().text);
        Assert.Equal("50", Game.Find("ScoreText").GetComponent<Text>().text);
        Assert.Equal(80, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void G6_WinningTheFirstLevel_SavesProgressAndCoins_StopsCameraAndCar_AndNextOpensLevelTwo()
    {
        Game.Open();
        // Level 1 opens StartPanel (see G2), so QuitButton is tapped to start play before any
        // checkpoint.
        Game.Do("tap Buttons play", "tap Buttons CarMode", "tap Carselection", "tap levelselection 1", "tap QuitButton");
        var game = gameManager.instance;
        var car = Player;

        // Level 1 has three checkpoints, so three passes win it.
        var log = Pass(3);
        Assert.True(game.completePannel.activeSelf);
        Assert.False(game.GamePlayPannel.activeSelf);
        // From empty prefs the win saves levelcar 1 and 150 coins, that is 50 for each of the
        // three checkpoints.
        Assert.Equal((1, 150), (PlayerPrefs.GetInt("levelcar"), PlayerPrefs.GetInt("coins")));
        var camera = Game.Find("Camera");
        Assert.False(camera.GetComponent<RCCCarCamera>().enabled || camera.GetComponent<RCCCamManager>().enabled);
        Assert.False(car.GetComponent<RCCCarControllerV2>().enabled || car.transform.GetChild(0).gameObject.activeSelf);
        Assert.Contains("no ad", log);

        // The saved level counts inclusively, so levelcar 1 unlocks button index 1 (level 2) while
        // index 2 stays locked.
        Game.Do("tap NextButton");
        Assert.True(Game.On("CarsLevelSelectionPanel"));
        Assert.True(Game.Menu.carlvls.transform.GetChild(1).GetComponent<Button>().interactable);
        Assert.False(Game.Menu.carlvls.transform.GetChild(2).GetComponent<Button>().interactable);
    }

    [Fact]
    public void G6_ProgressIsSavedOnlyUpward_AndTheRatePanelFollowsLevelThree()
    {
        // leveljeep starts at 5, above the level being won, so it must stay 5 rather than drop to
        // 2.
        var game = Game.Play(2, 2, prefs: ("leveljeep", 5));
        var log = Pass(5);
        Assert.Equal(5, PlayerPrefs.GetInt("leveljeep"));
        Assert.True(game.completePannel.activeSelf);
        Assert.Contains("ad: video (Unity)", log);

        // Winning boat level 3 with its 7 checkpoints saves levelboat 3 but opens rateUsPanel
        // instead of completePannel; G13 shows the rating buttons leading on to completePannel.
        game = Game.Play(3, 3);
        Pass(7);
        Assert.Equal(3, PlayerPrefs.GetInt("levelboat"));
        Assert.True(game.rateUsPanel.activeSelf);
        Assert.False(game.completePannel.activeSelf);
    }

    [Fact]
    public void G7_AnEnemyFailsTheLevel_AndEverySecondBuildingHitDoes()
    {
        var game = Game.Play(1, 2);
        // A single building hit does not fail the level; the second one does.
        Game.Do("collide cars Building");
        Assert.False(game.FailPannel.activeSelf);
        Game.Do("collide cars Building");
        Assert.True(game.FailPannel.activeSelf);

        game = Game.Play(1, 4);
        Game.Do("collide cars Enemy");
        Assert.True(game.FailPannel.activeSelf);
        Assert.Equal(0, Time.timeScale);

        game = Game.Play(1, 7);
        // After the race countdown, racer hits on buildings and enemies never fail the player, and
        // one player building hit stays below the two that fail.
        Game.Do("tap RAceQuitButton", "wait 3", "collide racer Building", "collide racer Building", "collide racer Enemy", "collide cars Building");
        Assert.False(game.FailPannel.activeSelf);
    }

    [Fact]
    public void AfterTheWin_NoCrashFails_AndTheDisabledLastCheckpointMakesNoSecondWin()
    {
        var game = Game.Play(1, 2);
        // Winning level 2 takes its 5 checkpoints; after that, crashes must not fail, and the last
        // checkpoint's collider is off, so a further trigger reports no contact instead of a
        // second win.
        Pass(5);

        var log = Game.Do("collide cars Enemy", "collide cars Building", "collide cars Building", "trigger cars CheckPoint");
        Assert.False(game.FailPannel.activeSelf);
        Assert.Contains("no contact: the collider of checkpoint 5 is off", log);
        Assert.DoesNotContain("Level Complete", log);
    }

    [Fact]
    public void G8_PauseFreezesTheClock_AndResumeGoesOn()
    {
        var game = Game.Play(1, 2);

        Assert.Contains("pause button", Game.Do("tap GamePauseButton"));
        Assert.True(game.PausePannel.activeSelf);
        Assert.False(game.GamePlayPannel.activeSelf);
        // While paused the clock does not advance, so 5 waited seconds leave the timer at 110;
        // after resume one second brings it to 109.
        Game.Do("wait 5");
        Assert.Equal(110f, game.timer);
        Game.Do("tap resumeButton", "wait 1");
        Assert.Equal(1, Time.timeScale);
        Assert.True(game.GamePlayPannel.activeSelf);
        Assert.False(game.PausePannel.activeSelf);
        Assert.Equal(109f, game.timer);
    }

    [Fact]
    public void G9_ControlsGreyOutTheMethodInUse_AndSetTheSteeringFlags()
    {
        var game = Game.Play(1, 2);
        var car = Player.GetComponent<RCCCarControllerV2>();
        // Lists the control buttons whose Button is not interactable, so the method in use is the
        // greyed one; steering is greyed when the panel first opens.
        string Greyed() => string.Join(",", new[] { game.SteerButton, game.AccelerometeButton, game.TiltButton }
            .Where(b => !b.GetComponent<Button>().interactable).Select(b => b.name));

        Game.Do("tap controlButton");
        Assert.True(game.controlPanel.activeSelf);
        Assert.False(game.cntrlButton.activeSelf);
        Assert.Equal("SteerButton", Greyed());
        // Each choice sets steeringWheelControl and useAccelerometerForSteer on the car controller
        // and closes the panel; reopening must grey that choice. Accelerometer leaves both flags
        // false.
        foreach (var (choice, wheel, tilt, greyed) in new[]
        {
            ("tilt", false, true, "TiltButton"),
            ("Accelerometer", false, false, "AccelerometeButton"),
            ("Steer", true, false, "SteerButton"),
        })
        {
            Game.Do("tap " + choice);
            Assert.Equal((wheel, tilt), (car.steeringWheelControl, car.useAccelerometerForSteer));
            Assert.False(game.controlPanel.activeSelf);
            Game.Do("tap controlButton");
            Assert.Equal(greyed, Greyed());
        }
    }

    [Fact]
    public void G10_TheCamButtonAndEscapeCycleTheCameraIndex()
    {
        var game = Game.Play(1, 2);

        // Two cam taps move indexForCam from 0 to 2; Escape then wraps it to 0 and next to 1.
        Game.Do("tap buttonsArgs cam", "tap buttonsArgs cam");
        Assert.Equal(2, game.indexForCam);
        Game.Do("key Escape");
        Assert.Equal(0, game.indexForCam);
        Game.Do("key Escape");
        Assert.Equal(1, game.indexForCam);
    }

    [Fact]
    public void G11_TheStartPanelResumesPlay()
    {
        var game = Game.Play(1, 1);

        Game.Do("tap QuitButton");
        Assert.True(game.GamePlayPannel.activeSelf);
        Assert.False(game.StartPanel.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void G11_TheRaceStartsTheRacer_CountsThreeTwoOne_ThenResumesTime_AndCanBeWon()
    {
        var game = Game.Play(1, 7);

        // The countdown steps once per waited second even though Time.timeScale stays 0; only
        // after the third second does time resume and the text hide.
        Game.Do("tap RAceQuitButton");
        Assert.True(Game.On("racer"));
        Assert.False(game.raceStartPanel.activeSelf);
        Assert.Equal(("3", 0f), (game.threetwooneTxt.text, Time.timeScale));
        Game.Do("wait 1");
        Assert.Equal("2", game.threetwooneTxt.text);
        Game.Do("wait 1");
        Assert.Equal(("1", 0f), (game.threetwooneTxt.text, Time.timeScale));
        Game.Do("wait 1");
        Assert.Equal(1, Time.timeScale);
        Assert.False(game.threetwooneTxt.gameObject.activeSelf);

        // Race level 7 has 9 checkpoints; winning it saves levelcar 7.
        Pass(9);
        Assert.True(game.completePannel.activeSelf);
        Assert.Equal(7, PlayerPrefs.GetInt("levelcar"));
    }

    [Fact]
    public void RacerPassingTheLastCheckpoint_FailsTheLevel_AndEarnsNothing()
    {
        var game = Game.Play(2, 21);
        Game.Do("tap RAceQuitButton", "wait 3");

        // When the racer takes all 6 checkpoints of level 21 first, the player fails, and the coin
        // key stays 0, so the racer's passes earn nothing.
        var log = Pass(6, "racer");
        Assert.True(game.FailPannel.activeSelf);
        Assert.False(game.completePannel.activeSelf);
        Assert.Contains("Last check point collected by Racer", log);
        Assert.Equal(0, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void G12_RestartReloadsTheLevel_MainMenuOpensTheMenu_NextOpensTheLevelPanel()
    {
        var game = Game.Play(1, 2);
        // Restart after 5 seconds loads scene 2 again with a new gameManager, and the timer is
        // back at its full 110.
        Game.Do("wait 5", "tap Restart");
        Assert.Equal(2, Game.Scene);
        Assert.NotSame(game, gameManager.instance);
        Assert.Equal(110f, gameManager.instance.timer);

        Game.Do("tap MainMenu");
        Assert.Equal(0, Game.Scene);
        Assert.True(Game.Menu.mainPanel.activeSelf);

        Game.Play(3, 2);
        // For a boat level, NextButton loads the menu, scene 1, on the boat level panel.
        Game.Do("tap NextButton");
        Assert.Equal(1, Game.Scene);
        Assert.True(Game.On("BoatLevelSelectionPanel"));
    }

    [Fact]
    public void G13_RatingLaterOrYesOpensTheCompletePanel_YesAndRateOpenTheStorePage()
    {
        var game = Game.Play(1, 3);
        Pass(7);
        Game.Do("tap LaterButton");
        Assert.True(game.completePannel.activeSelf);
        Assert.False(game.rateUsPanel.activeSelf);

        game = Game.Play(1, 6);
        Game.Do("tap RAceQuitButton", "wait 3");
        Pass(6);
        // Each of the two taps opens a store page, so two matching lines are expected; unlike M7,
        // repeats are not removed here.
        var log = Game.Do("tap YesButton", "tap RateCompButton");
        Assert.True(game.completePannel.activeSelf);
        Assert.False(game.rateUsPanel.activeSelf);
        Assert.Equal(2, log.Split('\n').Count(l => l.StartsWith("url: https://play.google.com/store/apps/details?id=")));
    }

    [Fact]
    public void G14_TheArrowFacesTheCheckpointThatIsOn()
    {
        Game.Play(1, 2);
        var arrow = Game.Find("arrow").transform;

        // The short wait lets the arrow turn toward the active checkpoint. Its y angle is 0 while
        // checkpoint 1 is on and changes once checkpoint 2 takes over.
        Game.Do("wait 0.1");
        Assert.Equal(0f, arrow.rotation.eulerAngles.y);
        Game.Do("trigger cars CheckPoint", "wait 0.1");
        Assert.Equal(14.036f, arrow.rotation.eulerAngles.y, 0.001f);
    }

    [Fact]
    public void G15_TheDetectorLogsARacer_AndNoOtherCar()
    {
        Game.Play(1, 8);
        Game.Do("tap RAceQuitButton");

        // Only the racer entering the detector logs the message; the player's own car, tagged
        // cars, does not.
        Assert.DoesNotContain("enemy car active", Game.Do("trigger cars EnemyCarDetector"));
        Assert.Contains("enemy car active", Game.Do("trigger racer EnemyCarDetector"));
    }
}
