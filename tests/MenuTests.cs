/*
 * Checks the menu scene by opening it through Game.Open with chosen PlayerPrefs, or reloading it
 * as scene 1 with mainmenu.levleselect set, then tapping objects by name through Game.Do.
 * Assertions read mainmenu's panels, texts and static fields, the saved PlayerPrefs and the
 * captured log. Most taps give an object name plus an argument, such as "Buttons play" or
 * "levelselection 3", and the order of taps in each test follows the path a player takes from the
 * main panel through mode, vehicle and level choice.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu scene's jobs M1-M10, through mainmenu and the host's menu scene.</summary>
public class MenuTests
{
    /// <summary>
    /// Reads interactable from the first count children of a level grid, so index i is the button
    /// for level i + 1.
    /// </summary>
    static bool[] Unlocked(GameObject levels, int count) =>
        Enumerable.Range(0, count).Select(i => levels.transform.GetChild(i).GetComponent<Button>().interactable).ToArray();

    [Fact]
    public void M1_OpenMenu_ShowsSavedCoinsSoundProgressAndOwnership()
    {
        // Each seeded key maps to one assertion: 120 coins, car progress 2, Car2 owned and sound
        // 1.
        Game.Open(("coins", 120), ("levelcar", 2), ("Car2", 1), ("sound", 1));
        var menu = Game.Menu;

        Assert.True(menu.mainPanel.activeSelf);
        // The same saved total appears in all four coin texts.
        Assert.All(new[] { menu.CarScoreText, menu.JeepScoreText, menu.BoatScoreText, menu.TotalCoins }, t => Assert.Equal("120", t.text));
        Assert.Equal("soundONOff 1", menu.soundBtn.GetComponent<Image>().sprite.name);
        // The saved level counts inclusively; a missing key still opens the first button.
        Assert.Equal(new[] { true, true, true, false }, Unlocked(menu.carlvls, 4));
        Assert.Equal(new[] { true, false }, Unlocked(menu.jeeplvls, 2));
        // Opening the menu writes Car0, Jeep0 and Boat0 as 1, so the first vehicle of each mode
        // counts as owned even with empty prefs.
        Assert.All(new[] { "Car0", "Jeep0", "Boat0" }, key => Assert.Equal(1, PlayerPrefs.GetInt(key)));
        // Car2 is saved as owned, so its lock overlay is hidden; Car1 has no key and keeps its
        // lock.
        Assert.False(menu.lockButton2.activeSelf);
        Assert.True(menu.lockButton1.activeSelf);
    }

    [Theory]
    [InlineData(1, "CarsLevelSelectionPanel")]
    [InlineData(2, "JeepLevelSelectionPanel")]
    [InlineData(3, "BoatLevelSelectionPanel")]
    public void M1_ReturnFromLevel_OpensThatModesLevelPanel_AndHidesTheLoadingOverlayAfterTwoSeconds(int mode, string panel)
    {
        Game.Open();
        mainmenu.currentmode = mode;
        // Setting currentmode and levleselect before loading scene 1 copies how a return from a
        // level arrives; the menu must open that mode's level panel and clear the flag.
        mainmenu.levleselect = true;
        Host.Load(1);
        var menu = Game.Menu;

        Assert.True(Game.On(panel));
        Assert.False(menu.mainPanel.activeSelf);
        Assert.True(menu.MainCamera.activeSelf);
        Assert.False(mainmenu.levleselect);
        // The loading overlay is still on at 1.9 seconds and gone by 2.1.
        Game.Do("wait 1.9");
        Assert.True(menu.LoadingScreenPanel.activeSelf);
        Game.Do("wait 0.2");
        Assert.False(menu.LoadingScreenPanel.activeSelf);
    }

    [Fact]
    public void M2_ShowcaseCamerasTakeTurns_WhileMainCameraIsOff()
    {
        Game.Open();
        var menu = Game.Menu;
        string Shown() => string.Join(",", new[] { menu.carCam, menu.jeepCam, menu.boatCam }.Where(c => c.activeSelf).Select(c => c.name));

        Assert.Equal("carCam", Shown());
        // Each 4.1-second wait moves the showcase one camera along, car to jeep to boat and back
        // to car. Once play turns MainCamera on, none comes back even after 5 seconds.
        Game.Do("wait 4.1");
        Assert.Equal("jeepCam", Shown());
        Game.Do("wait 4.1");
        Assert.Equal("boatCam", Shown());
        Game.Do("wait 4.1");
        Assert.Equal("carCam", Shown());
        Game.Do("tap Buttons play", "wait 5");
        Assert.Equal("", Shown());
    }

    [Fact]
    public void M3_Navigate_ThroughTheModesAndBack_ThenQuit()
    {
        Game.Open();
        var menu = Game.Menu;

        Game.Do("tap Buttons play");
        Assert.True(menu.ModeSelectionPanel.activeSelf && menu.MainCamera.activeSelf);
        Assert.False(menu.mainPanel.activeSelf);
        // For each mode, its button opens the selection panel and showcase group and sets
        // currentmode to 1, 2 or 3. Back from the selection panel, and back from the level panel,
        // both return to mode selection with the showcase hidden.
        foreach (var (button, choose, panel, levels, showcase, mode) in new[]
        {
            ("CarMode", "Carselection", menu.CarSelectionPanel, menu.CarsLevelSelectionPanel, menu.cars1, 1),
            ("JeepMode", "Jeepselection", menu.JeepSelectionPanel, menu.JeepLevelSelectionPanel, menu.jeeps1, 2),
            ("BoatMode", "Boatselection", menu.BoatSelectionPanel, menu.BoatLevelSelectionPanel, menu.boats1, 3),
        })
        {
            Game.Do("tap Buttons " + button);
            Assert.True(panel.activeSelf && showcase.activeSelf);
            Assert.False(menu.ModeSelectionPanel.activeSelf);
            Assert.Equal(mode, mainmenu.currentmode);
            Game.Do("tap Buttons back");
            Assert.False(panel.activeSelf || showcase.activeSelf);
            Assert.True(menu.ModeSelectionPanel.activeSelf);
            Game.Do("tap Buttons " + button, "tap " + choose, "tap Buttons back");
            Assert.False(levels.activeSelf || showcase.activeSelf);
            Assert.True(menu.ModeSelectionPanel.activeSelf);
        }
        // modeselection with argument 2 sets currentmode directly, without opening a panel.
        Game.Do("tap modeselection 2");
        Assert.Equal(2, mainmenu.currentmode);

        Game.Do("tap Buttons back");
        Assert.True(menu.mainPanel.activeSelf && menu.carCam.activeSelf);
        Assert.False(menu.MainCamera.activeSelf);
        // on and off set objects directly, reaching the settings panel without its button; back
        // must then close it and reopen the main panel.
        Game.Do("on settingPanel", "off mainPanel", "tap Buttons back");
        Assert.True(menu.mainPanel.activeSelf);
        Assert.False(menu.settingPanel.activeSelf);
        // Back on the main panel opens the quit panel; quitNo closes it, and quitYes sets
        // Application.quitting.
        Game.Do("tap Buttons back");
        Assert.True(menu.quitPanel.activeSelf);
        Game.Do("tap Buttons quitNo");
        Assert.True(menu.mainPanel.activeSelf);
        Assert.False(menu.quitPanel.activeSelf);
        Game.Do("tap Buttons back", "tap Buttons quitYes");
        Assert.True(Application.quitting);
    }

    [Theory]
    [InlineData("CarMode", "cars", "cars1", "playButtonCar", "BuyButtonCar")]
    [InlineData("JeepMode", "jeeps", "jeeps1", "playButtonJeep", "BuyButtonJeep")]
    [InlineData("BoatMode", "boats", "boats1", "playButtonBoat", "BuyButtonBoat")]
    public void M4_Browse_WrapsBothWays_ShowingOnlyThatVehicle_WithPlayOrBuy(string mode, string group, string models, string play, string buy)
    {
        Game.Open();
        Game.Do("tap Buttons play", "tap Buttons " + mode);

        // Left from vehicle 0 wraps to 3 and right from 3 wraps to 0. Vehicle 3 is unowned, so Buy
        // shows; vehicle 0 is owned from the start (see M1), so Play shows.
        Game.Do("tap leftRight left");
        Assert.Equal(group + " 3", Game.Shown(Game.Find(group)));
        Assert.Equal(models + " 3", Game.Shown(Game.Find(models)));
        Assert.True(Game.On(buy));
        Assert.False(Game.On(play));
        Game.Do("tap leftRight right");
        Assert.Equal(group + " 0", Game.Shown(Game.Find(group)));
        Assert.True(Game.On(play));
        Assert.False(Game.On(buy));
    }

    [Theory]
    [InlineData("CarMode", 150, "Car1", "lockButton1", "playButtonCar", "BuyButtonCar")]
    [InlineData("JeepMode", 200, "Jeep1", "jeeplockButton1", "playButtonJeep", "BuyButtonJeep")]
    [InlineData("BoatMode", 250, "Boat1", "boatlockButton1", "playButtonBoat", "BuyButtonBoat")]
    public void M5_Buy_RefusesTooFewCoins_AndTakesExactlyThePrice(string mode, int price, string key, string lockOverlay, string play, string buy)
    {
        // One right tap shows vehicle 1. With one coin short nothing is spent or saved; with
        // exactly the price, the total drops to 0, the vehicle key is saved as 1 and all three
        // mode coin texts show the new total.
        Game.Open(("coins", price - 1));
        var menu = Game.Menu;
        Game.Do("tap Buttons play", "tap Buttons " + mode, "tap leftRight right");

        Game.Do("tap Buttons Buy");
        Assert.True(menu.notEnoughCoinsPanel.activeSelf);
        Assert.Equal(price - 1, PlayerPrefs.GetInt("coins"));
        Assert.Equal(0, PlayerPrefs.GetInt(key));
        Game.Do("tap Buttons Ok");
        Assert.False(menu.notEnoughCoinsPanel.activeSelf);

        PlayerPrefs.SetInt("coins", price);
        Game.Do("tap Buttons Buy");
        Assert.Equal(0, PlayerPrefs.GetInt("coins"));
        Assert.Equal(1, PlayerPrefs.GetInt(key));
        Assert.All(new[] { menu.CarScoreText, menu.JeepScoreText, menu.BoatScoreText }, t => Assert.Equal("0", t.text));
        Assert.False(Game.On(lockOverlay) || Game.On(buy));
        Assert.True(Game.On(play));
    }

    [Fact]
    public void M6_Sound_FlipsSavesSwapsTheSpriteAndPausesTheListener_AndIsReadBackOnTheNextLoad()
    {
        // Sound starts at 0 with empty prefs; one tap saves 1 and pauses the listener.
        Game.Open();
        Game.Do("tap Buttons sound");
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.True(AudioListener.pause);

        // Reloading scene 0 must read the saved 1 back into the sprite and listener; a second tap
        // saves 0 and reverses both.
        Host.Load(0);
        Assert.Equal("soundONOff 1", Game.Menu.soundBtn.GetComponent<Image>().sprite.name);
        Assert.True(AudioListener.pause);
        Game.Do("tap Buttons sound");
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
        Assert.Equal("soundONOff 0", Game.Menu.soundBtn.GetComponent<Image>().sprite.name);
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void M7_Links_OpenTwoStorePages_AndMoreLogs()
    {
        Game.Open();
        var log = Game.Do("tap Buttons rateUs", "tap CarParkingGIF", "tap Buttons more");

        // Distinct removes repeated lines, so rateUs and CarParkingGIF must open two different
        // store pages; more only logs a line.
        var urls = log.Split('\n').Where(l => l.StartsWith("url: https://play.google.com/store/apps/details?id=")).Distinct();
        Assert.Equal(2, urls.Count());
        Assert.Contains("MoreButton Pressed", log);
    }

    [Theory]
    [InlineData("CarMode", "carpanel", "ColorPanelcars", "cars1", new[] { 2, 1, 0 }, 0, "1", new[] { "RedmaterialCar32", "BluematerialCar33", "GreenmaterialCar34", "YellowmaterialCar35" })]
    [InlineData("JeepMode", "jeeppanel", "ColorPaneljeep", "jeeps1", new[] { 2, 3, 0, 0 }, 2, "2", new[] { "RedJeep_3_MAterial", "BlueJeep_3_MAterial", "GreenJeep_3_MAterial", "YellowJeep_3_MAterial" })]
    [InlineData("BoatMode", "boatpanel", "ColorPanelboat", "boats1", new[] { 2, 1, 0 }, 1, "3", new[] { "RedBoatMaterial", "BlueBoatMaterial", "GreenBoatMaterial", "YellowBoatMaterial" })]
    public void M8_Recolour_PaintsTheShownVehicle_AndHighlightsThatColour(string mode, string panel, string colourPanel, string models, int[] body, int slot, string set, string[] materials)
    {
        Game.Open();
        // Two right taps show vehicle 2, and ColorButton swaps the vehicle panel for the colour
        // panel.
        Game.Do("tap Buttons play", "tap Buttons " + mode, "tap leftRight right", "tap leftRight right", "tap ColorButton");
        Assert.True(Game.On(colourPanel));
        Assert.False(Game.On(panel));
        var renderer = Game.Child(models, body).GetComponent<MeshRenderer>();
        var colours = new[] { ("RedColor", "redButton", "Red"), ("BlueColor", "BlueButton", "BLue"), ("GreenColor", "greenButton", "Green"), ("YellowColor", "YellowButton", "Yellow") };

        // Tapping colour c sets materialvalue to c + 1 and paints the slot with the matching
        // material. Its plain button hides while its animated button shows, and the set suffix 1,
        // 2 or 3 picks the car, jeep or boat copy of those buttons.
        for (int c = 0; c < 4; c++)
        {
            Game.Do("tap " + colours[c].Item1);
            Assert.Equal(c + 1, mainmenu.materialvalue);
            Assert.Equal(materials[c], renderer.materials[slot].name);
            for (int k = 0; k < 4; k++)
            {
                Assert.Equal(k != c, Game.On(colours[k].Item2 + set));
                Assert.Equal(k == c, Game.On("AnimatedColorButton" + colours[k].Item3 + set));
            }
        }
        Game.Do("tap ColorBackButton");
        Assert.True(Game.On(panel));
        Assert.False(Game.On(colourPanel));
    }

    [Theory]
    [InlineData("CarMode", "Carselection", "CarSelectionPanel", "CarsLevelSelectionPanel")]
    [InlineData("JeepMode", "Jeepselection", "JeepSelectionPanel", "JeepLevelSelectionPanel")]
    [InlineData("BoatMode", "Boatselection", "BoatSelectionPanel", "BoatLevelSelectionPanel")]
    public void M9_ChooseAVehicle_SetsCurrentCarAndOpensTheLevelPanel(string mode, string choose, string panel, string levels)
    {
        Game.Open();
        // Left wraps to vehicle 3, so choosing it sets currentCar to 3 and opens the level panel.
        Game.Do("tap Buttons play", "tap Buttons " + mode, "tap leftRight left", "tap " + choose);

        Assert.Equal(3, mainmenu.currentCar);
        Assert.True(Game.On(levels));
        Assert.False(Game.On(panel));
    }

    [Theory]
    [InlineData("CarMode", "Carselection", "levelselection")]
    [InlineData("JeepMode", "Jeepselection", "levelselectionjeep")]
    [InlineData("BoatMode", "Boatselection", "levelselectionboat")]
    public void M10_StartALevel_ShowsTheInterstitialAndLoadsTheGameplaySceneAtThatLevel(string mode, string choose, string start)
    {
        Game.Open();
        Game.Do("tap Buttons play", "tap Buttons " + mode, "tap " + choose);
        var loading = Game.Menu.LoadingScreenPanel;

        // Starting level 3 shows the loading overlay, logs the interstitial line and loads scene 2
        // with "level 3" as the active checkpoint group. Carriage returns are removed so the
        // line-end match works with either line ending.
        var log = Game.Do("tap " + start + " 3");
        Assert.True(loading.activeSelf);
        Assert.Contains("ad: interstitial\n", log.Replace("\r", ""));
        Assert.Equal(2, Game.Scene);
        Assert.Equal("level 3", gameManager.instance.checkPointParent.name);
        Assert.True(gameManager.instance.checkPointParent.activeSelf);
    }

    [Fact]
    public void RemoveAds_AtOne_SkipsTheMenusAds()
    {
        Game.Open(("removeads", 1));
        // Do clears the log first, so Game.Log is read beforehand to keep lines written while Open
        // started the menu.
        var log = Game.Log + Game.Do("tap Buttons play", "tap Buttons CarMode", "tap Buttons back", "tap Buttons JeepMode", "tap Jeepselection", "tap levelselectionjeep 1");

        // The gameplay scene's Start closes the medium native ad whatever the flag says.
        Assert.Equal(2, Game.Scene);
        Assert.Equal(new[] { "ad: native medium closed" }, log.Split('\n').Where(l => l.StartsWith("ad: ")).Distinct());
    }
}
