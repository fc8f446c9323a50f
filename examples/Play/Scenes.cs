// Lays out the game's two scenes in place of the engine's scene files, which are not written: the
// objects that the scripts' public fields and lookups name, in the hierarchy that their code and
// comments give, with the first active flags that they expect. Each empty public field gets an
// object named after it, by reflection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>The checkpoints of each level, as gameplay.cs counts them.</summary>
    static readonly int[] Checkpoints = { 3, 5, 7, 8, 7, 6, 9, 15, 19, 10, 10, 11, 11, 9, 8, 10, 13, 9, 15, 4, 6, 7, 9, 8 };

    /// <summary>The menu: scene 0, and scene 1 after a level, which opens with the loading overlay still up.</summary>
    public static void Menu(bool loading)
    {
        var root = Make("mainmenu", null);
        root.AddComponent<AudioSource>();
        var menu = root.AddComponent<mainmenu>();
        menu.CarPrices = new List<int> { 0, 150, 400, 800 };
        menu.JeepPrices = new List<int> { 0, 200, 500, 900 };
        menu.BoatPrices = new List<int> { 0, 250, 600, 1000 };
        Fill(menu);
        Off(menu, "MainCamera jeepCam boatCam ModeSelectionPanel CarSelectionPanel JeepSelectionPanel BoatSelectionPanel"
            + " CarsLevelSelectionPanel JeepLevelSelectionPanel BoatLevelSelectionPanel quitPanel settingPanel notEnoughCoinsPanel"
            + " ColorPanelcars ColorPaneljeep ColorPanelboat cars1 jeeps1 boats1 BuyButtonCar BuyButtonJeep BuyButtonBoat "
            + string.Join(" ", from colour in new[] { "Red", "BLue", "Green", "Yellow" } from set in "123" select "AnimatedColorButton" + colour + set));
        menu.LoadingScreenPanel.SetActive(loading);
        menu.soundBtn.AddComponent<Image>();
        foreach (var levels in new[] { menu.carlvls, menu.jeeplvls, menu.boatlvls })
        {
            for (int i = 1; i <= 24; i++)
            {
                Make("level " + i, levels.transform).AddComponent<Button>().interactable = false;
            }
        }
        // Four slots in each showcase group, slot 0 shown. Bodies as mainmenu.cs paints them.
        foreach (var group in new[] { menu.cars, menu.cars1, menu.jeeps, menu.jeeps1, menu.boats, menu.boats1 })
        {
            for (int i = 0; i < 4; i++)
            {
                Make(group.name + " " + i, group.transform, i == 0);
            }
        }
        for (int i = 0; i < 4; i++)
        {
            Paint(Node(menu.cars1, i, 1, 0), 1);
            Paint(Node(menu.boats1, i, 1, 0), 2);
        }
        Paint(Node(menu.jeeps1, 0), 1);
        Paint(Node(menu.jeeps1, 1, 1, 0), 1);
        Paint(Node(menu.jeeps1, 2, 3, 0, 0), 3);
        Paint(Node(menu.jeeps1, 3, 3, 1), 1);
        Node(menu.jeeps1, 3, 1, 1);
    }

    /// <summary>The gameplay scene (2): the 24 levels of every mode, the vehicles, camera and HUD.</summary>
    public static void Gameplay()
    {
        var root = Make("gameManager", null);
        root.AddComponent<AudioSource>();
        var game = root.AddComponent<gameManager>();
        game.positions = new GameObject[24];
        Fill(game, "players checkPointParent MovingCarParent BuildingPointParent");
        Off(game, "rateUsPanel completePannel FailPannel PausePannel StartPanel raceStartPanel controlPanel");
        game.threetwooneTxt.gameObject.SetActive(false);
        game.threetwooneTxt.gameObject.AddComponent<countdown>();
        foreach (var button in new[] { game.AccelerometeButton, game.SteerButton, game.TiltButton })
        {
            button.AddComponent<Button>();
        }
        var score = Make("ScoreText", root.transform).AddComponent<Text>();
        var count = Make("CheckPointText", root.transform).AddComponent<Text>();
        for (int level = 0; level < 24; level++)
        {
            string name = "level " + (level + 1);
            var checkpoints = Make(name, game.checkPointLevel.transform, false);
            for (int i = 0; i < Checkpoints[level]; i++)
            {
                Body("checkpoint " + (i + 1), "CheckPoint", checkpoints.transform, i == 0).transform.position = new Vector3(20 * (i % 2), 0, 40 * (i + 1));
            }
            var cars = Make(name, game.MovingCarsLevel.transform, false);
            if ((level >= 5 && level <= 8) || level >= 20)
            {
                Driver(Body("racer", "racer", cars.transform, false), score, count);
            }
            Body("traffic", "Enemy", cars.transform, true);
            Body("building", "Building", Make(name, game.BuildingsLevel.transform, false).transform, true);
            var start = game.positions[level] = Make("start " + (level + 1), root.transform);
            start.transform.position = new Vector3(0, 0, -10 * level);
            start.transform.rotation = Quaternion.Euler(0, 15 * level, 0);
        }
        var vehicles = Make("active", null).AddComponent<active>();
        Fill(vehicles);
        vehicles.carplayer = Vehicles("car", score, count, (i, car) => Paint(Node(car, 1, 0), 1));
        vehicles.jeepplayer = Vehicles("jeep", score, count, (i, jeep) =>
            Paint(i == 0 ? jeep : i == 1 ? Node(jeep, 1, 0) : i == 2 ? Node(jeep, 1, 0, 0) : Node(jeep, 2, 1), i == 2 ? 3 : 1));
        vehicles.boatplayer = Vehicles("boat", score, count, (i, boat) => Paint(Node(boat, 1, 0), 2));
        var camera = Make("Camera", null);
        camera.tag = "Cam";
        camera.AddComponent<RCCCarCamera>();
        camera.AddComponent<RCCCamManager>();
        Make("arrow", null).AddComponent<lookscript>();
        Body("EnemyCarDetector", "Untagged", null, true).AddComponent<EnemyCarDetector>();
    }

    static GameObject Make(string name, Transform parent, bool on = true)
    {
        var o = new GameObject(name);
        o.transform.parent = parent;
        o.SetActive(on);
        return o;
    }

    /// <summary>A tagged object with a collider, as the contacts need.</summary>
    static GameObject Body(string name, string tag, Transform parent, bool on)
    {
        var o = Make(name, parent, on);
        o.tag = tag;
        o.AddComponent<BoxCollider>();
        return o;
    }

    /// <summary>A car that drives a level: each of the player's vehicles, and the racers.</summary>
    static GameObject Driver(GameObject car, Text score, Text count)
    {
        var script = car.AddComponent<gameplay>();
        script.ScoreText = score;
        script.CheckPointText = count;
        car.AddComponent<RCCCarControllerV2>();
        return car;
    }

    /// <summary>The player's four vehicles of a kind, off, each with a child 0 and its painted body.</summary>
    static GameObject[] Vehicles(string kind, Text score, Text count, Action<int, GameObject> paint) =>
        Enumerable.Range(0, 4).Select(i =>
        {
            var vehicle = Driver(Body(kind + " " + i, "cars", null, false), score, count);
            Node(vehicle, 0);
            paint(i, vehicle);
            return vehicle;
        }).ToArray();

    /// <summary>The object at this child path below root, made with the siblings before it on the way.</summary>
    static GameObject Node(GameObject root, params int[] path)
    {
        var t = root.transform;
        foreach (int i in path)
        {
            while (t.childCount <= i)
            {
                Make(t.childCount.ToString(), t);
            }
            t = t.GetChild(i);
        }
        return t.gameObject;
    }

    static void Paint(GameObject o, int slots) =>
        o.AddComponent<MeshRenderer>().materials = Enumerable.Range(0, slots).Select(i => new Material("stock " + i)).ToArray();

    static void Fill(MonoBehaviour script, string skip = "")
    {
        foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.GetValue(script) != null || skip.Split(' ').Contains(field.Name))
            {
                continue;
            }
            var type = field.FieldType;
            field.SetValue(script,
                type == typeof(GameObject) ? Make(field.Name, script.transform)
                : type == typeof(Text) ? Make(field.Name, script.transform).AddComponent<Text>()
                : type == typeof(Material) ? new Material(field.Name)
                : type == typeof(AudioClip) ? new AudioClip { name = field.Name }
                : type == typeof(AudioSource) ? script.GetComponent<AudioSource>()
                : type == typeof(Sprite[]) ? new[] { new Sprite { name = field.Name + " 0" }, new Sprite { name = field.Name + " 1" } }
                : (object)null);
        }
    }

    static void Off(MonoBehaviour script, string fields)
    {
        foreach (var field in fields.Split(' '))
        {
            ((GameObject)script.GetType().GetField(field).GetValue(script)).SetActive(false);
        }
    }
}
