/*
 * Runs the menu scene of a game with three vehicle modes (car, jeep, boat), each with four models
 * shown on showcase objects. UI buttons call Buttons with a string name, or call the other public
 * methods, to move between panels by toggling SetActive. Shared actions such as back, Buy and
 * leftRight decide what to do by checking which panel is active. Coins, owned models, unlocked
 * levels and the sound setting live in PlayerPrefs. The chosen mode, model, level and colour go
 * into static fields, which survive the load of scene 2 and are read back in Start when the menu
 * reopens. Many steps also ask AdsManager.Instance to show or destroy ad views while the
 * "removeads" preference is 0.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class mainmenu : MonoBehaviour {
    public GameObject playButton;

    /// <summary>
    /// One play button and one buy button per mode. leftRight and Buy keep exactly one of each pair
    /// visible: play when the model at the current index is owned, buy when it is not.
    /// </summary>
    public GameObject playButtonCar, playButtonJeep, playButtonBoat;
    public GameObject BuyButtonCar, BuyButtonJeep, BuyButtonBoat;
    /// <summary>
    /// All three texts show the same "coins" value. Start and every successful purchase refresh
    /// them together so they never disagree.
    /// </summary>
    public Text CarScoreText, JeepScoreText, BoatScoreText;
    /// <summary>
    /// ColorButton and ColorBackButton swap each vehicle panel with its colour panel. They choose
    /// the pair by currentmode: 1 car, 2 jeep, 3 boat.
    /// </summary>
    public GameObject mainPanel, ColorPanelboat, ColorPaneljeep, ColorPanelcars, boatpanel, jeeppanel, carpanel;
    /// <summary>
    /// Buttons("back") tests these panels in a fixed order, so when several are active the first
    /// one in that order decides where back leads.
    /// </summary>
    public GameObject ModeSelectionPanel, JeepSelectionPanel, BoatSelectionPanel, CarSelectionPanel;
    public GameObject CarsLevelSelectionPanel, JeepLevelSelectionPanel, BoatLevelSelectionPanel, quitPanel, settingPanel, notEnoughCoinsPanel;
    /// <summary>
    /// When MainCamera is inactive, Update rotates the three showcase cameras. When it is active,
    /// Update forces all three off on every frame.
    /// </summary>
    public GameObject LoadingScreenPanel, MainCamera, carCam, jeepCam, boatCam, soundBtn;
    /// <summary>
    /// Filled from the same "coins" key as the three score texts. It is set only in Start, so a
    /// purchase leaves it showing the old amount until the scene reloads.
    /// </summary>
    public Text TotalCoins;

    /// <summary>
    /// Read as CarPrices[indexcar], JeepPrices[indexjeep] and BoatPrices[indexboat] when Buy is
    /// pressed. Each list needs an entry for every index 0 to 3 that can reach the buy button, or
    /// the indexer throws ArgumentOutOfRangeException.
    /// </summary>
    public List<int> CarPrices;
    public List<int> JeepPrices;
    public List<int> BoatPrices;

    /// <summary>
    /// Static, so these keep their values when scene 2 loads and this object is destroyed.
    /// currentmode is 1, 2 or 3 for car, jeep or boat, as the mode buttons set it. indexcar,
    /// indexjeep and indexboat run 0 to 3 over the showcase children. currentCar takes the index of
    /// whichever model was confirmed last in any mode.
    /// </summary>
    public static int
        currentlevelcar = 1, currentleveljeep = 1, currentlevelboat = 1,
        currentmode = 1,
        currentCar = 1,
        indexcar, indexjeep, indexboat;

    public GameObject car1, car2, car3, car4;
    public GameObject rightButtoncar, LeftButtoncar;

    public GameObject jeep1, jeep2, jeep3, jeep4;
    public GameObject rightButtonjeep, LeftButtonjeep;

    public GameObject boat1, boat2, boat3, boat4;
    public GameObject rightButtonboat, LeftButtonboat;

    /// <summary>
    /// True means sound on. The "sound" key is stored inverted: 0 is on and 1 is off. A missing key
    /// reads as 0, so a new install starts with sound on.
    /// </summary>
    public static bool isSound;
    public AudioSource audio;
    public AudioClip Buttonaudiclip;
    /// <summary>
    /// Only soundONOff is indexed here: element 0 is the "on" sprite and element 1 the "off"
    /// sprite, so the array needs at least two entries.
    /// </summary>
    public Sprite[]
        musicONOff,
        soundONOff;

    /// <summary>
    /// Each of these is a parent whose children are level buttons in level order. Start enables
    /// children 0 up to the saved level number of that mode.
    /// </summary>
    public GameObject carlvls, jeeplvls, boatlvls;

    /// <summary>
    /// Lock overlays for car models 1 to 3, hidden once "Car1" to "Car3" hold 1. Model 0 has no
    /// overlay, because Start marks "Car0" as owned on every run.
    /// </summary>
    public GameObject lockButton1,
        lockButton2,
        lockButton3;

    public GameObject jeeplockButton1,
                      jeeplockButton2,
                      jeeplockButton3;

    public GameObject boatlockButton1,
                      boatlockButton2,
                      boatlockButton3;
    /// <summary>
    /// Two parallel showcases per mode, each with one child per model in index order. leftRight
    /// keeps only the child at the current index active in both. The colour methods paint only the
    /// children of the "1" objects (cars1, jeeps1, boats1).
    /// </summary>
    public GameObject cars, cars1, jeeps, jeeps1, boats, boats1;
    /// <summary>
    /// If this is true when Start runs, the menu opens straight on the level list of currentmode
    /// instead of the main panel. Start then clears it, so it applies to a single entry only.
    /// </summary>
    public static bool levleselect;
    /// <summary>
    /// Set by the colour methods: 1 red, 2 blue, 3 green, 4 yellow. It is a static, so the choice
    /// outlives the scene load.
    /// </summary>
    public static int materialvalue;
    /// <summary>
    /// Four colours for each of the four car models. The colour methods pick a material by
    /// indexcar: index 0 uses the names ending 12 to 15, index 1 those ending 22 to 25, index 2
    /// those ending 32 to 35, and index 3 those ending 42 to 45.
    /// </summary>
    public Material RedmaterialCar12,
                    BluematerialCar13,
                    GreenmaterialCar14,
                    YellowmaterialCar15,
                    RedmaterialCar22,
                    BluematerialCar23,
                    GreenmaterialCar24,
                    YellowmaterialCar25,
                    RedmaterialCar32,
                    BluematerialCar33,
                    GreenmaterialCar34,
                    YellowmaterialCar35,

                    RedmaterialCar42,
                    BluematerialCar43,
                    GreenmaterialCar44,
                    YellowmaterialCar45;

    /// <summary>
    /// This set replaces the whole material of jeep 0. The _2_, _3_ and _4_ sets each replace a
    /// single slot of the materials array on jeeps 1, 2 and 3.
    /// </summary>
    public Material BlueJeepMAterial, RedJeepMAterial, GreenJeepMAterial, YellowJeepMAterial;
    /// <summary>
    /// The boat materials, one per colour, are shared by all four boats. Each goes into slot 1 of
    /// the boat renderer's materials array.
    /// </summary>
    public Material RedBoatMaterial;

    public Material BlueJeep_2_MAterial, RedJeep_2_MAterial, GreenJeep_2_MAterial, YellowJeep_2_MAterial;
    public Material BlueJeep_3_MAterial, RedJeep_3_MAterial, GreenJeep_3_MAterial, YellowJeep_3_MAterial;
    public Material BlueJeep_4_MAterial, RedJeep_4_MAterial, GreenJeep_4_MAterial, YellowJeep_4_MAterial;
    public Material YellowBoatMaterial;
    public Material GreenBoatMaterial;
    public Material BlueBoatMaterial;

    /// <summary>
    /// Groups 1, 2 and 3 belong to cars, jeeps and boats. For the chosen colour, the colour methods
    /// hide the plain button and show its animated twin; for the other three colours they do the
    /// reverse.
    /// </summary>
    public GameObject AnimatedColorButtonBLue1, AnimatedColorButtonRed1, AnimatedColorButtonYellow1, AnimatedColorButtonGreen1;
    public GameObject AnimatedColorButtonBLue2, AnimatedColorButtonRed2, AnimatedColorButtonYellow2, AnimatedColorButtonGreen2;
    public GameObject AnimatedColorButtonBLue3, AnimatedColorButtonRed3, AnimatedColorButtonYellow3, AnimatedColorButtonGreen3;

    public GameObject BlueButton1, greenButton1, redButton1, YellowButton1;
    public GameObject BlueButton2, greenButton2, redButton2, YellowButton2;
    public GameObject BlueButton3, greenButton3, redButton3, YellowButton3;

    /// <summary>
    /// Restores the menu state on entry: normal or returning from a level. It then syncs the lock
    /// overlays, coin texts, the sound state and the level buttons with PlayerPrefs.
    /// </summary>
    private void Start() {
        // WaitForSeconds (used by crossLoading and loadLevel) and Invoke (used by Update) both run
        // on scaled time. With a time scale of 0 the loading panel would never hide and the
        // showcase cameras would never switch.
        Time.timeScale = 1;
        // The screen stays on while the menu is open.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // levleselect together with currentmode reopens the level list of the mode that was
        // played. The three branches differ only in the panels they touch. MainCamera goes on and
        // the showcase cameras go off, which also makes Update keep them off.
        if (levleselect && currentmode == 1) {
            mainPanel.SetActive(false);
            CarSelectionPanel.SetActive(false);
            CarsLevelSelectionPanel.SetActive(true);
            MainCamera.SetActive(true);
            carCam.SetActive(false);
            jeepCam.SetActive(false);
            boatCam.SetActive(false);

            // Swaps the medium ad view for the large one that the level-list screens use elsewhere
            // in this class.
            if (PlayerPrefs.GetInt("removeads") == 0) {
                AdsManager.Instance.Nativeamediumdestroy();
                AdsManager.Instance.nativeaddLarge();
            }
            // Started by name, so the string must match the coroutine's method name exactly. The
            // loading panel stays up for 2 seconds before it is hidden.
            StartCoroutine("crossLoading");
        } else if (levleselect && currentmode == 2) {
            mainPanel.SetActive(false);
            JeepSelectionPanel.SetActive(false);
            JeepLevelSelectionPanel.SetActive(true);
            MainCamera.SetActive(true);
            carCam.SetActive(false);
            jeepCam.SetActive(false);
            boatCam.SetActive(false);

            if (PlayerPrefs.GetInt("removeads") == 0) {
                AdsManager.Instance.Nativeamediumdestroy();
                AdsManager.Instance.nativeaddLarge();
            }
            StartCoroutine("crossLoading");
        } else if (levleselect && currentmode == 3) {
            mainPanel.SetActive(false);
            BoatSelectionPanel.SetActive(false);
            BoatLevelSelectionPanel.SetActive(true);
            MainCamera.SetActive(true);
            carCam.SetActive(false);
            jeepCam.SetActive(false);
            boatCam.SetActive(false);
            if (PlayerPrefs.GetInt("removeads") == 0) {
                AdsManager.Instance.Nativeamediumdestroy();
                AdsManager.Instance.nativeaddLarge();
            }
            StartCoroutine("crossLoading");
        } else {
            mainPanel.SetActive(true);
            if (PlayerPrefs.GetInt("removeads") == 0) {
                AdsManager.Instance.nativeaddmedium();
                AdsManager.Instance.nativeaddsmall();
                AdsManager.Instance.Nativealargedestroy();
            }
        }

        // Every entry starts browsing at model 0 of each mode, whatever model was shown before the
        // level was played.
        indexcar = 0;
        indexboat = 0;
        indexjeep = 0;

        // Only hides overlays for models already bought. Overlays of unbought models keep the
        // active state they have in the scene.
        if (PlayerPrefs.GetInt("Car1") == 1) {
            lockButton1.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Car2") == 1) {
            lockButton2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Car3") == 1) {
            lockButton3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Jeep1") == 1) {
            jeeplockButton1.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Jeep2") == 1) {
            jeeplockButton2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Jeep3") == 1) {
            jeeplockButton3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Boat1") == 1) {
            boatlockButton1.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Boat2") == 1) {
            boatlockButton2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Boat3") == 1) {
            boatlockButton3.SetActive(false);
        }

        // GetInt returns 0 for a missing key, so these three lines give the same result as the
        // explicit default of 0 used for TotalCoins.
        CarScoreText.text = PlayerPrefs.GetInt("coins").ToString();
        JeepScoreText.text = PlayerPrefs.GetInt("coins").ToString();
        BoatScoreText.text = PlayerPrefs.GetInt("coins").ToString();
        TotalCoins.text = PlayerPrefs.GetInt("coins", 0).ToString();

        // Maps the stored 0 to sound on. The button sprite and the global listener pause are set
        // from the same value, so they start out in step.
        isSound = PlayerPrefs.GetInt("sound", 0) == 0;
        if (isSound) {
            soundBtn.GetComponent<Image>().sprite = soundONOff[0];
        } else {
            soundBtn.GetComponent<Image>().sprite = soundONOff[1];
            print("sound off");
        }
        // AudioListener.pause mutes every source heard through the listener, so PlayOneShot calls
        // made while sound is off play silently.
        AudioListener.pause = !isSound;
        // Written on every start so the first model of each mode counts as owned. As a result,
        // leftRight always shows the play button, not buy, at index 0.
        PlayerPrefs.SetInt("Car0", 1);
        PlayerPrefs.SetInt("Jeep0", 1);
        PlayerPrefs.SetInt("Boat0", 1);
        // Cleared after the branch above has used it, so the next Start opens the main panel
        // unless something sets it again.
        levleselect = false;
        // The loop bound is inclusive. A saved "levelcar" of 2 enables children 0, 1 and 2, which
        // is three levels, and a missing key enables only child 0. GetChild throws if the saved
        // value reaches the child count. The key is read again on every pass, and the message is
        // printed once per enabled button.
        for (int i = 0; i <= PlayerPrefs.GetInt("levelcar"); i++) {
            carlvls.transform.GetChild(i).GetComponent<Button>().interactable = true;
            print(PlayerPrefs.GetInt("levelcar") + "level unlocked");
        }

        // Same inclusive unlock for jeep levels, driven by "leveljeep". jeeplvls needs more
        // children than the saved value.
        for (int i = 0; i <= PlayerPrefs.GetInt("leveljeep"); i++) {
            jeeplvls.transform.GetChild(i).GetComponent<Button>().interactable = true;
        }

        // Same inclusive unlock for boat levels, driven by "levelboat".
        for (int i = 0; i <= PlayerPrefs.GetInt("levelboat"); i++) {
            boatlvls.transform.GetChild(i).GetComponent<Button>().interactable = true;
        }

        // Runs after the entry branches, so any small ad view requested there is destroyed before
        // the first frame.
        if (PlayerPrefs.GetInt("removeads") == 0) {
            AdsManager.Instance.NativeaSmalldestroy();
        }
    }
    /// <summary>
    /// Hides the loading panel after 2 seconds of scaled time. Start launches it when reopening a
    /// level list after a level.
    /// </summary>
    public IEnumerator crossLoading() {
        yield return new WaitForSeconds(2f);
        LoadingScreenPanel.SetActive(false);
    }
    /// <summary>
    /// Hands the showcase from the car camera to the jeep camera. The check matters because the
    /// call runs 4 seconds after it is scheduled, and by then the menu may have switched to
    /// MainCamera. Without it the showcase camera would come back on.
    /// </summary>
    void jeepCamFunc() {
        if (MainCamera.activeSelf == false) {
            carCam.SetActive(false);
            jeepCam.SetActive(true);
        }
    }
    /// <summary>
    /// Hands the showcase from the jeep camera to the boat camera, under the same MainCamera guard.
    /// </summary>
    void BoatCamFunc() {
        if (MainCamera.activeSelf == false) {
            jeepCam.SetActive(false);
            boatCam.SetActive(true);
        }
    }
    /// <summary>
    /// Closes the cycle by handing the showcase from the boat camera back to the car camera, under
    /// the same MainCamera guard.
    /// </summary>
    void CarCamFunc() {
        if (MainCamera.activeSelf == false) {
            boatCam.SetActive(false);
            carCam.SetActive(true);
        }
    }
    /// <summary>
    /// While MainCamera is off, the active showcase camera schedules the next one 4 seconds ahead,
    /// in the order car, jeep, boat, car. Invoke takes method names as strings, so renaming those
    /// methods breaks the cycle without a compile error. Invoke is issued on every frame that the
    /// condition holds, not once per camera.
    /// </summary>
    private void Update() {
        if (MainCamera.activeSelf == false) {
            if (carCam.activeSelf) {
                Invoke("jeepCamFunc", 4);
            } else if (jeepCam.activeSelf) {
                Invoke("BoatCamFunc", 4);
            } else if (boatCam.activeSelf) {
                Invoke("CarCamFunc", 4);
            }
        } else {
            // While MainCamera is on, all showcase cameras are switched off every frame.
            // Re-enabling carCam therefore only restarts the cycle after MainCamera is turned off,
            // as the back step from mode selection does.
            print("try again");
            jeepCam.SetActive(false);
            boatCam.SetActive(false);
            carCam.SetActive(false);
        }
    }
    /// <summary>
    /// Central handler for named UI buttons. The first four checks are separate ifs. From "back"
    /// onward the checks form one else-if chain. A name that matches nothing does nothing.
    /// </summary>
    public void Buttons(string btn_name) {
        // Leaves the animated main screen for mode selection. MainCamera goes on, which makes
        // Update hold the showcase cameras off.
        if (btn_name == "play") {
            MainCamera.SetActive(true);
            carCam.SetActive(false);
            jeepCam.SetActive(false);
            boatCam.SetActive(false);
            GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1f);
            ModeSelectionPanel.SetActive(true);
            mainPanel.SetActive(false);
            if (PlayerPrefs.GetInt("removeads") == 0) {
                AdsManager.Instance.nativeaddsmall();
                AdsManager.Instance.nativeaddLarge();
                AdsManager.Instance.Nativeamediumdestroy();
            }
        }
        // The mode buttons set currentmode, which the colour methods and ColorButton read. Each
        // also shows the matching showcase object so leftRight has something to display.
        if (btn_name == "CarMode") {
            GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1f);
            CarSelectionPanel.SetActive(true);
            cars1.SetActive(true);
            ModeSelectionPanel.SetActive(false);
            currentmode = 1;
            if (PlayerPrefs.GetInt("removeads") == 0) {
                AdsManager.Instance.nativeaddsmall();
                AdsManager.Instance.Nativealargedestroy();
            }
        }
        if (btn_name == "JeepMode") {
            GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1f);
            JeepSelectionPanel.SetActive(true);
            jeeps1.SetActive(true);
            ModeSelectionPanel.SetActive(false);
            currentmode = 2;
            if (PlayerPrefs.GetInt("removeads") == 0) {
                AdsManager.Instance.nativeaddsmall();

                AdsManager.Instance.Nativealargedestroy();
            }
        }
        if (btn_name == "BoatMode") {
            GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1f);
            BoatSelectionPanel.SetActive(true);
            boats1.SetActive(true);
            ModeSelectionPanel.SetActive(false);
            currentmode = 3;

            if (PlayerPrefs.GetInt("removeads") == 0) {
                AdsManager.Instance.nativeaddsmall();
                AdsManager.Instance.Nativealargedestroy();
            }
        }
        // Steps back one screen, choosing the step by the first active panel in this order: main,
        // car select, mode select, boat select, jeep select, the three level lists, and settings.
        // On the main panel, back opens the quit prompt rather than leaving.
        if (btn_name == "back") {
            GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1f);

            if (mainPanel.activeSelf == true) {
                mainPanel.SetActive(false);
                quitPanel.SetActive(true);
                if (PlayerPrefs.GetInt("removeads") == 0) {
                    AdsManager.Instance.ShowAppLovin();
                    AdsManager.Instance.Nativeamediumdestroy();
                    AdsManager.Instance.nativeaddLarge();
                }
            } else if (CarSelectionPanel.activeSelf == true) {
                CarSelectionPanel.SetActive(false);
                ModeSelectionPanel.SetActive(true);
                cars1.SetActive(false);
                quitPanel.SetActive(false);
                if (PlayerPrefs.GetInt("removeads") == 0) {
                    AdsManager.Instance.nativeaddLarge();
                }
            } else if (ModeSelectionPanel.activeSelf == true) {
                MainCamera.SetActive(false);
                carCam.SetActive(true);
                CarSelectionPanel.SetActive(false);
                mainPanel.SetActive(true);
                ModeSelectionPanel.SetActive(false);
                if (PlayerPrefs.GetInt("removeads") == 0) {
                    AdsManager.Instance.Nativealargedestroy();
                    AdsManager.Instance.nativeaddmedium();
                    AdsManager.Instance.ShowStartappSplash();
                }
            } else if (BoatSelectionPanel.activeSelf == true) {
                ModeSelectionPanel.SetActive(true);
                BoatSelectionPanel.SetActive(false);
                boats1.SetActive(false);

                if (PlayerPrefs.GetInt("removeads") == 0) {
                    AdsManager.Instance.nativeaddLarge();
                }
            } else if (JeepSelectionPanel.activeSelf == true) {
                ModeSelectionPanel.SetActive(true);
                JeepSelectionPanel.SetActive(false);
                jeeps1.SetActive(false);

                if (PlayerPrefs.GetInt("removeads") == 0) {
                    AdsManager.Instance.nativeaddLarge();
                }
            } else if (CarsLevelSelectionPanel.activeSelf == true) {
                CarsLevelSelectionPanel.SetActive(false);
                ModeSelectionPanel.SetActive(true);
                cars1.SetActive(false);
                quitPanel.SetActive(false);
                if (PlayerPrefs.GetInt("removeads") == 0) {
                    AdsManager.Instance.Nativealargedestroy();
                    AdsManager.Instance.nativeaddsmall();
                }
            } else if (JeepLevelSelectionPanel.activeSelf == true) {
                JeepLevelSelectionPanel.SetActive(false);
                ModeSelectionPanel.SetActive(true);
                jeeps1.SetActive(false);
                quitPanel.SetActive(false);
                if (PlayerPrefs.GetInt("removeads") == 0) {
                    AdsManager.Instance.Nativealargedestroy();
                    AdsManager.Instance.nativeaddsmall();
                }
            } else if (BoatLevelSelectionPanel.activeSelf == true) {
                BoatLevelSelectionPanel.SetActive(false);
                ModeSelectionPanel.SetActive(true);
                boats1.SetActive(false);
                quitPanel.SetActive(false);
                if (PlayerPrefs.GetInt("removeads") == 0) {
                    AdsManager.Instance.Nativealargedestroy();
                    AdsManager.Instance.nativeaddsmall();
                }
            } else if (settingPanel.activeSelf == true) {
                settingPanel.SetActive(false);
                mainPanel.SetActive(true);
            }

        } else if (btn_name == "quitYes") {
            GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1f);
            Application.Quit();
        } else if (btn_name == "quitNo") {
            GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1f);
            quitPanel.SetActive(false);
            mainPanel.SetActive(true);
            AdsManager.Instance.Nativealargedestroy();
            AdsManager.Instance.nativeaddmedium();
        } else if (btn_name == "Ok") {
            audio.PlayOneShot(Buttonaudiclip, 1f);
            notEnoughCoinsPanel.SetActive(false);
            print("not enough coins closed");
        } else if (btn_name == "Buy") {
            audio.PlayOneShot(Buttonaudiclip, 1f);
            print("Buy Button should be active");
            if (CarSelectionPanel.activeSelf == true) {
                if (PlayerPrefs.GetInt("coins") >= CarPrices[indexcar]) {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - CarPrices[indexcar]);
                    // Builds the same key shape that Start and leftRight read, for example "Car" +
                    // 2 gives "Car2".
                    PlayerPrefs.SetInt("Car" + indexcar, 1);

                    // TotalCoins is not updated here, only the three per-mode texts.
                    CarScoreText.text = PlayerPrefs.GetInt("coins").ToString();
                    JeepScoreText.text = PlayerPrefs.GetInt("coins").ToString();
                    BoatScoreText.text = PlayerPrefs.GetInt("coins").ToString();

                    // All three lock keys are checked again rather than only the bought one.
                    // Hiding an overlay that is already hidden changes nothing.
                    if (PlayerPrefs.GetInt("Car1") == 1) {
                        lockButton1.SetActive(false);
                    }
                    if (PlayerPrefs.GetInt("Car2") == 1) {
                        lockButton2.SetActive(false);
                    }
                    if (PlayerPrefs.GetInt("Car3") == 1) {
                        lockButton3.SetActive(false);
                    }
                    // Flips the pair straight away, so the model just bought can be played without
                    // pressing left or right again.
                    playButtonCar.SetActive(true);
                    BuyButtonCar.SetActive(false);
                } else {
                    notEnoughCoinsPanel.SetActive(true);
                    print("not enough coins pannel");
                }

            } else if (JeepSelectionPanel.activeSelf == true) {
                // Jeep purchase, the same steps as for cars, using JeepPrices, the "Jeep" keys and
                // the jeep overlays.
                if (PlayerPrefs.GetInt("coins") >= JeepPrices[indexjeep]) {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - JeepPrices[indexjeep]);
                    PlayerPrefs.SetInt("Jeep" + indexjeep, 1);

                    CarScoreText.text = PlayerPrefs.GetInt("coins").ToString();
                    JeepScoreText.text = PlayerPrefs.GetInt("coins").ToString();
                    BoatScoreText.text = PlayerPrefs.GetInt("coins").ToString();

                    if (PlayerPrefs.GetInt("Jeep1") == 1) {
                        jeeplockButton1.SetActive(false);
                    }
                    if (PlayerPrefs.GetInt("Jeep2") == 1) {
                        jeeplockButton2.SetActive(false);
                    }
                    if (PlayerPrefs.GetInt("Jeep3") == 1) {
                        jeeplockButton3.SetActive(false);
                    }
                    playButtonJeep.SetActive(true);
                    BuyButtonJeep.SetActive(false);
                } else {
                    notEnoughCoinsPanel.SetActive(true);
                    print("not enough coins pannel");
                }

            } else if (BoatSelectionPanel.activeSelf == true) {
                // Boat purchase, the same steps again, using BoatPrices, the "Boat" keys and the
                // boat overlays.
                if (PlayerPrefs.GetInt("coins") >= BoatPrices[indexboat]) {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - BoatPrices[indexboat]);
                    PlayerPrefs.SetInt("Boat" + indexboat, 1);

                    CarScoreText.text = PlayerPrefs.GetInt("coins").ToString();
                    JeepScoreText.text = PlayerPrefs.GetInt("coins").ToString();
                    BoatScoreText.text = PlayerPrefs.GetInt("coins").ToString();

                    if (PlayerPrefs.GetInt("Boat1") == 1) {
                        boatlockButton1.SetActive(false);
                    }
                    if (PlayerPrefs.GetInt("Boat2") == 1) {
                        boatlockButton2.SetActive(false);
                    }
                    if (PlayerPrefs.GetInt("Boat3") == 1) {
                        boatlockButton3.SetActive(false);
                    }
                    playButtonBoat.SetActive(true);
                    BuyButtonBoat.SetActive(false);
                } else {
                    notEnoughCoinsPanel.SetActive(true);
                    print("not enough coins pannel");
                }
            }
        } else if (btn_name == "rateUs") {
            GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1f);
            print("RateButton Pressed");
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.valmevan.water.car.games.free.racing.car");
        } else if (btn_name == "more") {
            GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1f);
            print("MoreButton Pressed");
        } else if (btn_name == "sound") {

            GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1f);
            isSound = !isSound;

            if (isSound) {

                PlayerPrefs.SetInt("sound", 0);
                soundBtn.GetComponent<Image>().sprite = soundONOff[0];
            } else {
                PlayerPrefs.SetInt("sound", 1);
                soundBtn.GetComponent<Image>().sprite = soundONOff[1];
                print("sound off");
            }
            AudioListener.pause = !isSound;

        }
    }
    /// <summary>
    /// Called by a car level button with that button's level number. It stores the level and the
    /// chosen model in statics, shows the loading panel and starts loadLevel.
    /// </summary>
    public void levelselection(int levelcar) {
        currentlevelcar = levelcar;
        // active.cs paints with indexcar, which Start resets on a return from a level.
        indexcar = currentCar;

        // The loading panel is shown before the scene switch starts, so it covers the change.
        GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1f);
        LoadingScreenPanel.SetActive(true);
        StartCoroutine("loadLevel");
        print(currentlevelcar + "car level  loaded");

        if (PlayerPrefs.GetInt("removeads") == 0) {
            AdsManager.Instance.ShowInterstitial();
            AdsManager.Instance.nativeaddsmall();
        }

    }
    /// <summary>
    /// Jeep counterpart of levelselection: it stores the level and copies currentCar into indexjeep
    /// before loading.
    /// </summary>
    public void levelselectionjeep(int leveljeep) {
        currentleveljeep = leveljeep;
        indexjeep = currentCar;

        GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1f);
        LoadingScreenPanel.SetActive(true);
        StartCoroutine("loadLevel");
        print(currentleveljeep + "jeep level  loaded");

        if (PlayerPrefs.GetInt("removeads") == 0) {
            AdsManager.Instance.ShowInterstitial();
            AdsManager.Instance.nativeaddsmall();
        }
    }
    /// <summary>
    /// Boat counterpart. Unlike the car and jeep versions, it leaves indexboat as it is instead of
    /// copying currentCar into it.
    /// </summary>
    public void levelselectionboat(int levelboat) {
        currentlevelboat = levelboat;

        GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1f);
        LoadingScreenPanel.SetActive(true);
        StartCoroutine("loadLevel");
        print(currentlevelboat + "boat level  loaded");

        if (PlayerPrefs.GetInt("removeads") == 0) {
            AdsManager.Instance.ShowInterstitial();
            AdsManager.Instance.nativeaddsmall();
        }
    }
    /// <summary>
    /// Loads the scene at build index 2 for every mode. Instance fields die with this scene, so
    /// only the static mode, level, index and colour fields carry the choice over. The line after
    /// the wait runs only if this object still exists when 3 seconds have passed.
    /// </summary>
    public IEnumerator loadLevel() {
        Application.LoadLevel(2);
        yield return new WaitForSeconds(3f);

        LoadingScreenPanel.SetActive(false);
    }

    /// <summary>
    /// Sets currentmode from a number the button supplies, without changing any panel, unlike the
    /// CarMode, JeepMode and BoatMode names in Buttons.
    /// </summary>
    public void modeselection(int mode) {
        audio.PlayOneShot(Buttonaudiclip, 1f);
        currentmode = mode;
        print(currentmode);
    }

    /// <summary>
    /// Confirms the car shown on the showcase: indexcar is copied into the shared currentCar and
    /// the car level list opens. currentCar holds whichever mode was confirmed last, which
    /// levelselection then copies back.
    /// </summary>
    public void Carselection() {
        audio.PlayOneShot(Buttonaudiclip, 1f);
        currentCar = indexcar;
        CarsLevelSelectionPanel.SetActive(true);
        CarSelectionPanel.SetActive(false);
        if (PlayerPrefs.GetInt("removeads") == 0) {
            AdsManager.Instance.nativeaddLarge();
            AdsManager.Instance.NativeaSmalldestroy();
        }
        print(currentCar);
    }
    /// <summary>
    /// Confirms the jeep shown on the showcase in the same way, writing indexjeep into the shared
    /// currentCar.
    /// </summary>
    public void Jeepselection() {
        audio.PlayOneShot(Buttonaudiclip, 1f);
        currentCar = indexjeep;
        JeepLevelSelectionPanel.SetActive(true);
        JeepSelectionPanel.SetActive(false);
        if (PlayerPrefs.GetInt("removeads") == 0) {
            AdsManager.Instance.nativeaddLarge();
            AdsManager.Instance.NativeaSmalldestroy();
        }
        print(currentCar);
    }

    /// <summary>
    /// Opens the colour panel of the current mode in place of its vehicle panel. currentmode holds
    /// one value, so at most one branch runs, and a value outside 1 to 3 changes nothing.
    /// </summary>
    public void ColorButton() {
        if (currentmode == 3) {
            boatpanel.SetActive(false);
            ColorPanelboat.SetActive(true);
        }
        if (currentmode == 2) {
            jeeppanel.SetActive(false);
            ColorPaneljeep.SetActive(true);
        }
        if (currentmode == 1) {
            carpanel.SetActive(false);
            ColorPanelcars.SetActive(true);
        }

    }
    /// <summary>
    /// Reverses ColorButton for the current mode, bringing back the vehicle panel.
    /// </summary>
    public void ColorBackButton() {
        if (currentmode == 3) {
            boatpanel.SetActive(true);
            ColorPanelboat.SetActive(false);
        }
        if (currentmode == 2) {
            jeeppanel.SetActive(true);
            ColorPaneljeep.SetActive(false);
        }
        if (currentmode == 1) {
            carpanel.SetActive(true);
            ColorPanelcars.SetActive(false);
        }

    }

    /// <summary>
    /// Confirms the boat shown on the showcase in the same way, writing indexboat into the shared
    /// currentCar.
    /// </summary>
    public void Boatselection() {
        audio.PlayOneShot(Buttonaudiclip, 1f);
        currentCar = indexboat;
        BoatLevelSelectionPanel.SetActive(true);
        BoatSelectionPanel.SetActive(false);
        if (PlayerPrefs.GetInt("removeads") == 0) {
            AdsManager.Instance.nativeaddLarge();
            AdsManager.Instance.NativeaSmalldestroy();
        }
        print(currentCar);
    }

    /// <summary>
    /// Steps the shown model left or right with wraparound, redraws both showcases and picks play
    /// or buy by ownership. Each mode block runs when its panel is active. A string other than
    /// "right" or "left" moves nothing but still redraws.
    /// </summary>
    public void leftRight(string indx) {
        if (CarSelectionPanel.activeSelf == true) {
            if (indx == "right") {
                this.audio.PlayOneShot(Buttonaudiclip, 1f);
                indexcar++;
            } else if (indx == "left") {
                this.audio.PlayOneShot(Buttonaudiclip, 1f);
                indexcar--;
            }

            // Wraps the index inside 0 to 3. For example, 3 then right gives 4, which becomes 0,
            // and 0 then left gives -1, which becomes 3. The showcases therefore need at least
            // four children each.
            if (indexcar > 3) {
                indexcar = 0;
            } else if (indexcar < 0) {
                indexcar = 3;
            }


            // Hides every model first, then shows one, so exactly one child of each showcase stays
            // active whatever was visible before.
            foreach (Transform t in cars.transform) {
                t.gameObject.SetActive(false);
            }
            foreach (Transform t in cars1.transform) {
                t.gameObject.SetActive(false);
            }



            cars.transform.GetChild(indexcar).gameObject.SetActive(true);
            cars1.transform.GetChild(indexcar).gameObject.SetActive(true);


            // A missing key reads as 0, so unbought models show the buy button. Index 0 always
            // reads 1 because Start writes "Car0".
            if (PlayerPrefs.GetInt("Car" + indexcar) == 1) {
                playButtonCar.SetActive(true);
                BuyButtonCar.SetActive(false);
            } else {
                BuyButtonCar.SetActive(true);
                playButtonCar.SetActive(false);
            }

        }
        if (JeepSelectionPanel.activeSelf == true) {
            if (indx == "right") {
                this.audio.PlayOneShot(Buttonaudiclip, 1f);
                indexjeep++;
            } else if (indx == "left") {
                this.audio.PlayOneShot(Buttonaudiclip, 1f);
                indexjeep--;
            }

            // Same 0 to 3 wraparound for jeeps. jeeps and jeeps1 must have at least four children
            // each.
            if (indexjeep > 3) {
                indexjeep = 0;
            } else if (indexjeep < 0) {
                indexjeep = 3;
            }

            foreach (Transform t in jeeps.transform) {
                t.gameObject.SetActive(false);
            }
            foreach (Transform t in jeeps1.transform) {
                t.gameObject.SetActive(false);
            }



            jeeps.transform.GetChild(indexjeep).gameObject.SetActive(true);
            jeeps1.transform.GetChild(indexjeep).gameObject.SetActive(true);


            if (PlayerPrefs.GetInt("Jeep" + indexjeep) == 1) {
                playButtonJeep.SetActive(true);
                BuyButtonJeep.SetActive(false);
            } else {
                BuyButtonJeep.SetActive(true);
                playButtonJeep.SetActive(false);
            }

        }
        if (BoatSelectionPanel.activeSelf == true) {

            if (indx == "right") {
                this.audio.PlayOneShot(Buttonaudiclip, 1f);
                indexboat++;
            } else if (indx == "left") {
                this.audio.PlayOneShot(Buttonaudiclip, 1f);
                indexboat--;
            }

            // Same 0 to 3 wraparound for boats, over boats and boats1.
            if (indexboat > 3) {
                indexboat = 0;
            } else if (indexboat < 0) {
                indexboat = 3;
            }

            foreach (Transform t in boats.transform) {
                t.gameObject.SetActive(false);
            }
            foreach (Transform t in boats1.transform) {
                t.gameObject.SetActive(false);
            }


            boats.transform.GetChild(indexboat).gameObject.SetActive(true);
            boats1.transform.GetChild(indexboat).gameObject.SetActive(true);

            if (PlayerPrefs.GetInt("Boat" + indexboat) == 1) {
                playButtonBoat.SetActive(true);
                BuyButtonBoat.SetActive(false);
            } else {
                BuyButtonBoat.SetActive(true);
                playButtonBoat.SetActive(false);
            }
        }


    }

    /// <summary>
    /// Plays the click sound and opens another store page through the system URL handler.
    /// </summary>
    public void CarParkingGIF() {
        audio.PlayOneShot(Buttonaudiclip, 1f);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.valmevan.free.car.truck.prado.bus.parking.game");
    }


    //cars materials........
    public void RedColor() {
        // Records red as colour 1, then paints the model shown in the current mode and marks red
        // as the selected colour button.
        materialvalue = 1;
        // Resets the car buttons to plain. The index branch below then marks red. If indexcar is
        // outside 0 to 3, the buttons are reset but no car is painted.
        if (currentmode == 1) {
            redButton1.SetActive(true);
            greenButton1.SetActive(true);
            YellowButton1.SetActive(true);
            BlueButton1.SetActive(true);
            AnimatedColorButtonRed1.SetActive(false);
            AnimatedColorButtonBLue1.SetActive(false);
            AnimatedColorButtonYellow1.SetActive(false);
            AnimatedColorButtonGreen1.SetActive(false);
            if (indexcar == 0) {
                print(indexcar);
                // Assigning .material replaces the renderer's single material on the
                // GetChild(1).GetChild(0) descendant of the shown car. The other car models use
                // the same path.
                cars1.transform.GetChild(indexcar).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = RedmaterialCar12;
                redButton1.SetActive(false);
                greenButton1.SetActive(true);
                YellowButton1.SetActive(true);
                BlueButton1.SetActive(true);
                AnimatedColorButtonRed1.SetActive(true);
                AnimatedColorButtonBLue1.SetActive(false);
                AnimatedColorButtonYellow1.SetActive(false);
                AnimatedColorButtonGreen1.SetActive(false);

            } else if (indexcar == 1) {
                print(indexcar);
                cars1.transform.GetChild(indexcar).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = RedmaterialCar22;
                redButton1.SetActive(false);
                greenButton1.SetActive(true);
                YellowButton1.SetActive(true);
                BlueButton1.SetActive(true);
                AnimatedColorButtonRed1.SetActive(true);
                AnimatedColorButtonBLue1.SetActive(false);
                AnimatedColorButtonYellow1.SetActive(false);
                AnimatedColorButtonGreen1.SetActive(false);

            } else if (indexcar == 2) {
                print(indexcar);
                cars1.transform.GetChild(indexcar).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = RedmaterialCar32;
                redButton1.SetActive(false);
                greenButton1.SetActive(true);
                YellowButton1.SetActive(true);
                BlueButton1.SetActive(true);
                AnimatedColorButtonRed1.SetActive(true);
                AnimatedColorButtonBLue1.SetActive(false);
                AnimatedColorButtonYellow1.SetActive(false);
                AnimatedColorButtonGreen1.SetActive(false);

            } else if (indexcar == 3) {
                print(indexcar);
                cars1.transform.GetChild(indexcar).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = RedmaterialCar42;
                redButton1.SetActive(false);
                greenButton1.SetActive(true);
                YellowButton1.SetActive(true);
                BlueButton1.SetActive(true);
                AnimatedColorButtonRed1.SetActive(true);
                AnimatedColorButtonBLue1.SetActive(false);
                AnimatedColorButtonYellow1.SetActive(false);
                AnimatedColorButtonGreen1.SetActive(false);

            }
        }
        //Update jeeps materrials....
        if (currentmode == 2) {
            redButton1.SetActive(true);
            greenButton1.SetActive(true);
            YellowButton1.SetActive(true);
            BlueButton1.SetActive(true);
            AnimatedColorButtonRed1.SetActive(false);
            AnimatedColorButtonBLue1.SetActive(false);
            AnimatedColorButtonYellow1.SetActive(false);
            AnimatedColorButtonGreen1.SetActive(false);

            if (indexjeep == 0) {
                print(indexjeep);

                // Jeep 0 takes its colour on the root renderer of the showcase child itself,
                // replacing its whole material.
                jeeps1.transform.GetChild(indexjeep).gameObject.GetComponent<MeshRenderer>().material = RedJeepMAterial;
                redButton2.SetActive(false);
                greenButton2.SetActive(true);
                YellowButton2.SetActive(true);
                BlueButton2.SetActive(true);
                AnimatedColorButtonRed2.SetActive(true);
                AnimatedColorButtonBLue2.SetActive(false);
                AnimatedColorButtonYellow2.SetActive(false);
                AnimatedColorButtonGreen2.SetActive(false);

            }
            if (indexjeep == 1) {
                print(indexjeep);

                // Renderer.materials returns a copy of the array. The slot is changed on that copy
                // and the array is assigned back; editing the copy alone would not change the
                // jeep.
                var mats = jeeps1.transform.GetChild(indexjeep).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[0] = RedJeep_2_MAterial;
                print("BODY COLOR CHANGE OF    " + jeeps1.transform.GetChild(indexjeep).GetChild(1).GetChild(0));
                jeeps1.transform.GetChild(indexjeep).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                redButton2.SetActive(false);
                greenButton2.SetActive(true);
                YellowButton2.SetActive(true);
                BlueButton2.SetActive(true);
                AnimatedColorButtonRed2.SetActive(true);
                AnimatedColorButtonBLue2.SetActive(false);
                AnimatedColorButtonYellow2.SetActive(false);
                AnimatedColorButtonGreen2.SetActive(false);

            }
            if (indexjeep == 2) {
                print(indexjeep);
                // Jeep 2 keeps its body in slot 2 of a renderer three levels down (GetChild(3),
                // then 0, then 0). That renderer needs at least three materials.
                var mats = jeeps1.transform.GetChild(indexjeep).GetChild(3).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[2] = RedJeep_3_MAterial;
                jeeps1.transform.GetChild(indexjeep).GetChild(3).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                redButton2.SetActive(false);
                greenButton2.SetActive(true);
                YellowButton2.SetActive(true);
                BlueButton2.SetActive(true);
                AnimatedColorButtonRed2.SetActive(true);
                AnimatedColorButtonBLue2.SetActive(false);
                AnimatedColorButtonYellow2.SetActive(false);
                AnimatedColorButtonGreen2.SetActive(false);

            }
            if (indexjeep == 3) {
                print(indexjeep);

                // Jeep 3 paints slot 0 of the renderer at GetChild(3).GetChild(1). The same read,
                // change and reassign is needed because materials returns a copy.
                var mats = jeeps1.transform.GetChild(indexjeep).GetChild(3).GetChild(1).gameObject.GetComponent<MeshRenderer>().materials;
                mats[0] = RedJeep_4_MAterial;
                print("BODY COLOR CHANGE OF    " + jeeps1.transform.GetChild(indexjeep).GetChild(1).GetChild(1));
                jeeps1.transform.GetChild(indexjeep).GetChild(3).GetChild(1).gameObject.GetComponent<MeshRenderer>().materials = mats;
                redButton2.SetActive(false);
                greenButton2.SetActive(true);
                YellowButton2.SetActive(true);
                BlueButton2.SetActive(true);
                AnimatedColorButtonRed2.SetActive(true);
                AnimatedColorButtonBLue2.SetActive(false);
                AnimatedColorButtonYellow2.SetActive(false);
                AnimatedColorButtonGreen2.SetActive(false);

            }
        }
        //Boat
        if (currentmode == 3) {
            redButton1.SetActive(true);
            greenButton1.SetActive(true);
            YellowButton1.SetActive(true);
            BlueButton1.SetActive(true);
            AnimatedColorButtonRed1.SetActive(false);
            AnimatedColorButtonBLue1.SetActive(false);
            AnimatedColorButtonYellow1.SetActive(false);
            AnimatedColorButtonGreen1.SetActive(false);

            if (indexboat == 0) {

                // The materials array is copied, changed in slot 1 and assigned back, so that
                // renderer needs at least two materials.
                var mats = boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[1] = RedBoatMaterial;
                boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                redButton3.SetActive(false);
                greenButton3.SetActive(true);
                YellowButton3.SetActive(true);
                BlueButton3.SetActive(true);
                AnimatedColorButtonRed3.SetActive(true);
                AnimatedColorButtonBLue3.SetActive(false);
                AnimatedColorButtonYellow3.SetActive(false);
                AnimatedColorButtonGreen3.SetActive(false);

            }
            if (indexboat == 1) {


                var mats = boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[1] = RedBoatMaterial;
                boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                redButton3.SetActive(false);
                greenButton3.SetActive(true);
                YellowButton3.SetActive(true);
                BlueButton3.SetActive(true);
                AnimatedColorButtonRed3.SetActive(true);
                AnimatedColorButtonBLue3.SetActive(false);
                AnimatedColorButtonYellow3.SetActive(false);
                AnimatedColorButtonGreen3.SetActive(false);

            }
            if (indexboat == 2) {

                var mats = boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[1] = RedBoatMaterial;
                boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                redButton3.SetActive(false);
                greenButton3.SetActive(true);
                YellowButton3.SetActive(true);
                BlueButton3.SetActive(true);
                AnimatedColorButtonRed3.SetActive(true);
                AnimatedColorButtonBLue3.SetActive(false);
                AnimatedColorButtonYellow3.SetActive(false);
                AnimatedColorButtonGreen3.SetActive(false);

            }
            if (indexboat == 3) {

                var mats = boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[1] = RedBoatMaterial;
                boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                redButton3.SetActive(false);
                redButton3.SetActive(false);
                greenButton3.SetActive(true);
                YellowButton3.SetActive(true);
                BlueButton3.SetActive(true);
                AnimatedColorButtonRed3.SetActive(true);
                AnimatedColorButtonBLue3.SetActive(false);
                AnimatedColorButtonYellow3.SetActive(false);
                AnimatedColorButtonGreen3.SetActive(false);

            }
        }



    }
    public void BlueColor() {
        // Records blue as colour 2. The structure matches RedColor: reset the button group, then
        // paint by mode and index using the blue materials, with blue marked as selected.
        materialvalue = 2;
        if (currentmode == 1) {
            redButton1.SetActive(true);
            greenButton1.SetActive(true);
            YellowButton1.SetActive(true);
            BlueButton1.SetActive(true);
            AnimatedColorButtonRed1.SetActive(false);
            AnimatedColorButtonBLue1.SetActive(false);
            AnimatedColorButtonYellow1.SetActive(false);
            AnimatedColorButtonGreen1.SetActive(false);
            // Blue for each car index, in the same order as RedColor: the names ending 13, 23, 33
            // and 43 go with indexcar 0 to 3.
            if (indexcar == 0) {
                cars1.transform.GetChild(indexcar).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = BluematerialCar13;
                BlueButton1.SetActive(false);
                greenButton1.SetActive(true);
                YellowButton1.SetActive(true);
                redButton1.SetActive(true);
                AnimatedColorButtonBLue1.SetActive(true);
                AnimatedColorButtonRed1.SetActive(false);
                AnimatedColorButtonYellow1.SetActive(false);
                AnimatedColorButtonGreen1.SetActive(false);

            } else if (indexcar == 1) {
                cars1.transform.GetChild(indexcar).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = BluematerialCar23;
                BlueButton1.SetActive(false);
                greenButton1.SetActive(true);
                YellowButton1.SetActive(true);
                redButton1.SetActive(true);
                AnimatedColorButtonBLue1.SetActive(true);
                AnimatedColorButtonRed1.SetActive(false);
                AnimatedColorButtonYellow1.SetActive(false);
                AnimatedColorButtonGreen1.SetActive(false);

            } else if (indexcar == 2) {
                cars1.transform.GetChild(indexcar).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = BluematerialCar33;
                BlueButton1.SetActive(false);
                greenButton1.SetActive(true);
                YellowButton1.SetActive(true);
                redButton1.SetActive(true);
                AnimatedColorButtonBLue1.SetActive(true);
                AnimatedColorButtonRed1.SetActive(false);
                AnimatedColorButtonYellow1.SetActive(false);
                AnimatedColorButtonGreen1.SetActive(false);

            } else if (indexcar == 3) {
                cars1.transform.GetChild(indexcar).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = BluematerialCar43;
                BlueButton1.SetActive(false);
                greenButton1.SetActive(true);
                YellowButton1.SetActive(true);
                redButton1.SetActive(true);
                AnimatedColorButtonBLue1.SetActive(true);
                AnimatedColorButtonRed1.SetActive(false);
                AnimatedColorButtonYellow1.SetActive(false);
                AnimatedColorButtonGreen1.SetActive(false);

            }
        }

        //Update jeeps materrials....
        if (currentmode == 2) {
            redButton1.SetActive(true);
            greenButton1.SetActive(true);
            YellowButton1.SetActive(true);
            BlueButton1.SetActive(true);
            AnimatedColorButtonRed1.SetActive(false);
            AnimatedColorButtonBLue1.SetActive(false);
            AnimatedColorButtonYellow1.SetActive(false);
            AnimatedColorButtonGreen1.SetActive(false);
            if (indexjeep == 0) {
                print(indexjeep);
                // Jeep 0 again replaces the whole material on the root renderer. Jeeps 1 to 3
                // below each replace one slot through a copied materials array.
                jeeps1.transform.GetChild(indexjeep).gameObject.GetComponent<MeshRenderer>().material = BlueJeepMAterial;
                BlueButton2.SetActive(false);
                greenButton2.SetActive(true);
                YellowButton2.SetActive(true);
                redButton2.SetActive(true);
                AnimatedColorButtonBLue2.SetActive(true);
                AnimatedColorButtonRed2.SetActive(false);
                AnimatedColorButtonYellow2.SetActive(false);
                AnimatedColorButtonGreen2.SetActive(false);
            }
            if (indexjeep == 1) {
                print(indexjeep);

                var mats = jeeps1.transform.GetChild(indexjeep).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[0] = BlueJeep_2_MAterial;
                print("BODY COLOR CHANGE OF    " + jeeps1.transform.GetChild(indexjeep).GetChild(1).GetChild(0));
                jeeps1.transform.GetChild(indexjeep).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                BlueButton2.SetActive(false);
                greenButton2.SetActive(true);
                YellowButton2.SetActive(true);
                redButton2.SetActive(true);
                AnimatedColorButtonBLue2.SetActive(true);
                AnimatedColorButtonRed2.SetActive(false);
                AnimatedColorButtonYellow2.SetActive(false);
                AnimatedColorButtonGreen2.SetActive(false);

            }
            if (indexjeep == 2) {
                print(indexjeep);
                var mats = jeeps1.transform.GetChild(indexjeep).GetChild(3).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[2] = BlueJeep_3_MAterial;
                jeeps1.transform.GetChild(indexjeep).GetChild(3).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                BlueButton2.SetActive(false);
                greenButton2.SetActive(true);
                YellowButton2.SetActive(true);
                redButton2.SetActive(true);
                AnimatedColorButtonBLue2.SetActive(true);
                AnimatedColorButtonRed2.SetActive(false);
                AnimatedColorButtonYellow2.SetActive(false);
                AnimatedColorButtonGreen2.SetActive(false);

            }
            if (indexjeep == 3) {
                print(indexjeep);

                var mats = jeeps1.transform.GetChild(indexjeep).GetChild(3).GetChild(1).gameObject.GetComponent<MeshRenderer>().materials;
                mats[0] = BlueJeep_4_MAterial;
                print("BODY COLOR CHANGE OF    " + jeeps1.transform.GetChild(indexjeep).GetChild(1).GetChild(1));
                jeeps1.transform.GetChild(indexjeep).GetChild(3).GetChild(1).gameObject.GetComponent<MeshRenderer>().materials = mats;
                BlueButton2.SetActive(false);
                greenButton2.SetActive(true);
                YellowButton2.SetActive(true);
                redButton2.SetActive(true);
                AnimatedColorButtonBLue2.SetActive(true);
                AnimatedColorButtonRed2.SetActive(false);
                AnimatedColorButtonYellow2.SetActive(false);
                AnimatedColorButtonGreen2.SetActive(false);
            }
        }
        if (currentmode == 3) {
            redButton1.SetActive(true);
            greenButton1.SetActive(true);
            YellowButton1.SetActive(true);
            BlueButton1.SetActive(true);
            AnimatedColorButtonRed1.SetActive(false);
            AnimatedColorButtonBLue1.SetActive(false);
            AnimatedColorButtonYellow1.SetActive(false);
            AnimatedColorButtonGreen1.SetActive(false);

            if (indexboat == 0) {

                // Every boat takes BlueBoatMaterial in slot 1 of the same descendant renderer. The
                // boat button group then shows blue as selected.
                var mats = boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[1] = BlueBoatMaterial;
                boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                redButton3.SetActive(true);
                greenButton3.SetActive(true);
                YellowButton3.SetActive(true);
                BlueButton3.SetActive(false);
                AnimatedColorButtonRed3.SetActive(false);
                AnimatedColorButtonBLue3.SetActive(true);
                AnimatedColorButtonYellow3.SetActive(false);
                AnimatedColorButtonGreen3.SetActive(false);

            }
            if (indexboat == 1) {


                var mats = boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[1] = BlueBoatMaterial;
                boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                redButton3.SetActive(true);
                greenButton3.SetActive(true);
                YellowButton3.SetActive(true);
                BlueButton3.SetActive(false);
                AnimatedColorButtonRed3.SetActive(false);
                AnimatedColorButtonBLue3.SetActive(true);
                AnimatedColorButtonYellow3.SetActive(false);
                AnimatedColorButtonGreen3.SetActive(false);

            }
            if (indexboat == 2) {

                var mats = boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[1] = BlueBoatMaterial;
                boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                redButton3.SetActive(true);
                greenButton3.SetActive(true);
                YellowButton3.SetActive(true);
                BlueButton3.SetActive(false);
                AnimatedColorButtonRed3.SetActive(false);
                AnimatedColorButtonBLue3.SetActive(true);
                AnimatedColorButtonYellow3.SetActive(false);
                AnimatedColorButtonGreen3.SetActive(false);

            }
            if (indexboat == 3) {

                var mats = boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[1] = BlueBoatMaterial;
                boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                redButton3.SetActive(false);
                redButton3.SetActive(true);
                greenButton3.SetActive(true);
                YellowButton3.SetActive(true);
                BlueButton3.SetActive(false);
                AnimatedColorButtonRed3.SetActive(false);
                AnimatedColorButtonBLue3.SetActive(true);
                AnimatedColorButtonYellow3.SetActive(false);
                AnimatedColorButtonGreen3.SetActive(false);

            }
        }
    }
    public void GreenColor() {
        // Records green as colour 3. The structure matches RedColor, with the green materials and
        // the green buttons marked as selected.
        materialvalue = 3;

        if (currentmode == 1) {
            redButton1.SetActive(true);
            greenButton1.SetActive(true);
            YellowButton1.SetActive(true);
            BlueButton1.SetActive(true);
            AnimatedColorButtonRed1.SetActive(false);
            AnimatedColorButtonBLue1.SetActive(false);
            AnimatedColorButtonYellow1.SetActive(false);
            AnimatedColorButtonGreen1.SetActive(false);
            // Green for each car index: the names ending 14, 24, 34 and 44 go with indexcar 0 to
            // 3.
            if (indexcar == 0) {
                cars1.transform.GetChild(indexcar).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = GreenmaterialCar14;
                greenButton1.SetActive(false);
                BlueButton1.SetActive(true);
                YellowButton1.SetActive(true);
                redButton1.SetActive(true);
                AnimatedColorButtonGreen1.SetActive(true);
                AnimatedColorButtonRed1.SetActive(false);
                AnimatedColorButtonYellow1.SetActive(false);
                AnimatedColorButtonBLue1.SetActive(false);

            } else if (indexcar == 1) {
                cars1.transform.GetChild(indexcar).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = GreenmaterialCar24;
                greenButton1.SetActive(false);
                BlueButton1.SetActive(true);
                YellowButton1.SetActive(true);
                redButton1.SetActive(true);
                AnimatedColorButtonGreen1.SetActive(true);
                AnimatedColorButtonRed1.SetActive(false);
                AnimatedColorButtonYellow1.SetActive(false);
                AnimatedColorButtonBLue1.SetActive(false);

            } else if (indexcar == 2) {
                cars1.transform.GetChild(indexcar).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = GreenmaterialCar34;
                greenButton1.SetActive(false);
                BlueButton1.SetActive(true);
                YellowButton1.SetActive(true);
                redButton1.SetActive(true);
                AnimatedColorButtonGreen1.SetActive(true);
                AnimatedColorButtonRed1.SetActive(false);
                AnimatedColorButtonYellow1.SetActive(false);
                AnimatedColorButtonBLue1.SetActive(false);


            } else if (indexcar == 3) {
                cars1.transform.GetChild(indexcar).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = GreenmaterialCar44;
                greenButton1.SetActive(false);
                BlueButton1.SetActive(true);
                YellowButton1.SetActive(true);
                redButton1.SetActive(true);
                AnimatedColorButtonGreen1.SetActive(true);
                AnimatedColorButtonRed1.SetActive(false);
                AnimatedColorButtonYellow1.SetActive(false);
                AnimatedColorButtonBLue1.SetActive(false);

            }
        }
        if (currentmode == 2) {
            redButton1.SetActive(true);
            greenButton1.SetActive(true);
            YellowButton1.SetActive(true);
            BlueButton1.SetActive(true);
            AnimatedColorButtonRed1.SetActive(false);
            AnimatedColorButtonBLue1.SetActive(false);
            AnimatedColorButtonYellow1.SetActive(false);
            AnimatedColorButtonGreen1.SetActive(false);
            if (indexjeep == 0) {
                print(indexjeep);
                // Jeep 0 replaces its whole material with the green one. The index branches below
                // use the same renderer paths and slots as in RedColor.
                jeeps1.transform.GetChild(indexjeep).gameObject.GetComponent<MeshRenderer>().material = GreenJeepMAterial;
                greenButton2.SetActive(false);
                BlueButton2.SetActive(true);
                YellowButton2.SetActive(true);
                redButton2.SetActive(true);
                AnimatedColorButtonGreen2.SetActive(true);
                AnimatedColorButtonRed2.SetActive(false);
                AnimatedColorButtonYellow2.SetActive(false);
                AnimatedColorButtonBLue2.SetActive(false);

            }
            if (indexjeep == 1) {
                print(indexjeep);

                var mats = jeeps1.transform.GetChild(indexjeep).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[0] = GreenJeep_2_MAterial;
                print("BODY COLOR CHANGE OF    " + jeeps1.transform.GetChild(indexjeep).GetChild(1).GetChild(0));
                jeeps1.transform.GetChild(indexjeep).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                greenButton2.SetActive(false);
                BlueButton2.SetActive(true);
                YellowButton2.SetActive(true);
                redButton2.SetActive(true);
                AnimatedColorButtonGreen2.SetActive(true);
                AnimatedColorButtonRed2.SetActive(false);
                AnimatedColorButtonYellow2.SetActive(false);
                AnimatedColorButtonBLue2.SetActive(false);

            }
            if (indexjeep == 2) {
                print(indexjeep);
                var mats = jeeps1.transform.GetChild(indexjeep).GetChild(3).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[2] = GreenJeep_3_MAterial;
                jeeps1.transform.GetChild(indexjeep).GetChild(3).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                greenButton2.SetActive(false);
                BlueButton2.SetActive(true);
                YellowButton2.SetActive(true);
                redButton2.SetActive(true);
                AnimatedColorButtonGreen2.SetActive(true);
                AnimatedColorButtonRed2.SetActive(false);
                AnimatedColorButtonYellow2.SetActive(false);
                AnimatedColorButtonBLue2.SetActive(false);

            }
            if (indexjeep == 3) {
                print(indexjeep);

                var mats = jeeps1.transform.GetChild(indexjeep).GetChild(3).GetChild(1).gameObject.GetComponent<MeshRenderer>().materials;
                mats[0] = GreenJeep_4_MAterial;
                print("BODY COLOR CHANGE OF    " + jeeps1.transform.GetChild(indexjeep).GetChild(1).GetChild(1));
                jeeps1.transform.GetChild(indexjeep).GetChild(3).GetChild(1).gameObject.GetComponent<MeshRenderer>().materials = mats;
                greenButton2.SetActive(false);
                BlueButton2.SetActive(true);
                YellowButton2.SetActive(true);
                redButton2.SetActive(true);
                AnimatedColorButtonGreen2.SetActive(true);
                AnimatedColorButtonRed2.SetActive(false);
                AnimatedColorButtonYellow2.SetActive(false);
                AnimatedColorButtonBLue2.SetActive(false);
            }
        }
        if (currentmode == 3) {
            redButton1.SetActive(true);
            greenButton1.SetActive(true);
            YellowButton1.SetActive(true);
            BlueButton1.SetActive(true);
            AnimatedColorButtonRed1.SetActive(false);
            AnimatedColorButtonBLue1.SetActive(false);
            AnimatedColorButtonYellow1.SetActive(false);
            AnimatedColorButtonGreen1.SetActive(false);
            if (indexboat == 0) {

                // Every boat takes GreenBoatMaterial in slot 1, the same path and slot as the
                // other colours.
                var mats = boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[1] = GreenBoatMaterial;
                boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                redButton3.SetActive(true);
                greenButton3.SetActive(false);
                YellowButton3.SetActive(true);
                BlueButton3.SetActive(true);
                AnimatedColorButtonRed3.SetActive(false);
                AnimatedColorButtonBLue3.SetActive(false);
                AnimatedColorButtonYellow3.SetActive(false);
                AnimatedColorButtonGreen3.SetActive(true);


            }
            if (indexboat == 1) {


                var mats = boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[1] = GreenBoatMaterial;
                boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                redButton3.SetActive(true);
                greenButton3.SetActive(false);
                YellowButton3.SetActive(true);
                BlueButton3.SetActive(true);
                AnimatedColorButtonRed3.SetActive(false);
                AnimatedColorButtonBLue3.SetActive(false);
                AnimatedColorButtonYellow3.SetActive(false);
                AnimatedColorButtonGreen3.SetActive(true);

            }
            if (indexboat == 2) {

                var mats = boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[1] = GreenBoatMaterial;
                boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                redButton3.SetActive(true);
                greenButton3.SetActive(false);
                YellowButton3.SetActive(true);
                BlueButton3.SetActive(true);
                AnimatedColorButtonRed3.SetActive(false);
                AnimatedColorButtonBLue3.SetActive(false);
                AnimatedColorButtonYellow3.SetActive(false);
                AnimatedColorButtonGreen3.SetActive(true);

            }
            if (indexboat == 3) {

                var mats = boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[1] = GreenBoatMaterial;
                boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                redButton3.SetActive(false);
                redButton3.SetActive(true);
                greenButton3.SetActive(false);
                YellowButton3.SetActive(true);
                BlueButton3.SetActive(true);
                AnimatedColorButtonRed3.SetActive(false);
                AnimatedColorButtonBLue3.SetActive(false);
                AnimatedColorButtonYellow3.SetActive(false);
                AnimatedColorButtonGreen3.SetActive(true);

            }
        }




    }
    public void YellowColor() {
        // Records yellow as colour 4. The structure matches RedColor, with the yellow materials
        // and the yellow buttons marked as selected.
        materialvalue = 4;

        if (currentmode == 1) {
            redButton1.SetActive(true);
            greenButton1.SetActive(true);
            YellowButton1.SetActive(true);
            BlueButton1.SetActive(true);
            AnimatedColorButtonRed1.SetActive(false);
            AnimatedColorButtonBLue1.SetActive(false);
            AnimatedColorButtonYellow1.SetActive(false);
            AnimatedColorButtonGreen1.SetActive(false);
            // Yellow for each car index: the names ending 15, 25, 35 and 45 go with indexcar 0 to
            // 3.
            if (indexcar == 0) {
                cars1.transform.GetChild(indexcar).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = YellowmaterialCar15;

                YellowButton1.SetActive(false);
                BlueButton1.SetActive(true);
                greenButton1.SetActive(true);
                redButton1.SetActive(true);

                AnimatedColorButtonYellow1.SetActive(true);
                AnimatedColorButtonRed1.SetActive(false);
                AnimatedColorButtonGreen1.SetActive(false);
                AnimatedColorButtonBLue1.SetActive(false);

            } else if (indexcar == 1) {
                cars1.transform.GetChild(indexcar).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = YellowmaterialCar25;
                YellowButton1.SetActive(false);

                BlueButton1.SetActive(true);
                greenButton1.SetActive(true);
                redButton1.SetActive(true);

                AnimatedColorButtonYellow1.SetActive(true);
                AnimatedColorButtonRed1.SetActive(false);
                AnimatedColorButtonGreen1.SetActive(false);
                AnimatedColorButtonBLue1.SetActive(false);


            } else if (indexcar == 2) {
                cars1.transform.GetChild(indexcar).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = YellowmaterialCar35;
                YellowButton1.SetActive(false);

                BlueButton1.SetActive(true);
                greenButton1.SetActive(true);
                redButton1.SetActive(true);

                AnimatedColorButtonYellow1.SetActive(true);
                AnimatedColorButtonRed1.SetActive(false);
                AnimatedColorButtonGreen1.SetActive(false);
                AnimatedColorButtonBLue1.SetActive(false);

            } else if (indexcar == 3) {
                cars1.transform.GetChild(indexcar).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().material = YellowmaterialCar45;
                YellowButton1.SetActive(false);

                BlueButton1.SetActive(true);
                greenButton1.SetActive(true);
                redButton1.SetActive(true);

                AnimatedColorButtonYellow1.SetActive(true);
                AnimatedColorButtonRed1.SetActive(false);
                AnimatedColorButtonGreen1.SetActive(false);
                AnimatedColorButtonBLue1.SetActive(false);

            }
        }
        if (currentmode == 2) {
            redButton1.SetActive(true);
            greenButton1.SetActive(true);
            YellowButton1.SetActive(true);
            BlueButton1.SetActive(true);
            AnimatedColorButtonRed1.SetActive(false);
            AnimatedColorButtonBLue1.SetActive(false);
            AnimatedColorButtonYellow1.SetActive(false);
            AnimatedColorButtonGreen1.SetActive(false);
            if (indexjeep == 0) {
                print(indexjeep);
                // Jeep 0 replaces its whole material with the yellow one. Jeeps 1 to 3 follow with
                // one slot each through a copied materials array.
                jeeps1.transform.GetChild(indexjeep).gameObject.GetComponent<MeshRenderer>().material = YellowJeepMAterial;
                YellowButton2.SetActive(false);
                BlueButton2.SetActive(true);
                greenButton2.SetActive(true);
                redButton2.SetActive(true);
                AnimatedColorButtonYellow2.SetActive(true);
                AnimatedColorButtonRed2.SetActive(false);
                AnimatedColorButtonGreen2.SetActive(false);
                AnimatedColorButtonBLue2.SetActive(false);

            }
            if (indexjeep == 1) {
                print(indexjeep);

                var mats = jeeps1.transform.GetChild(indexjeep).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[0] = YellowJeep_2_MAterial;
                print("BODY COLOR CHANGE OF    " + jeeps1.transform.GetChild(indexjeep).GetChild(1).GetChild(0));
                jeeps1.transform.GetChild(indexjeep).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                YellowButton2.SetActive(false);
                BlueButton2.SetActive(true);
                greenButton2.SetActive(true);
                redButton2.SetActive(true);
                AnimatedColorButtonYellow2.SetActive(true);
                AnimatedColorButtonRed2.SetActive(false);
                AnimatedColorButtonGreen2.SetActive(false);
                AnimatedColorButtonBLue2.SetActive(false);

            }
            if (indexjeep == 2) {
                print(indexjeep);
                var mats = jeeps1.transform.GetChild(indexjeep).GetChild(3).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[2] = YellowJeep_3_MAterial;
                jeeps1.transform.GetChild(indexjeep).GetChild(3).GetChild(0).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                YellowButton2.SetActive(false);
                BlueButton2.SetActive(true);
                greenButton2.SetActive(true);
                redButton2.SetActive(true);
                AnimatedColorButtonYellow2.SetActive(true);
                AnimatedColorButtonRed2.SetActive(false);
                AnimatedColorButtonGreen2.SetActive(false);
                AnimatedColorButtonBLue2.SetActive(false);

            }
            if (indexjeep == 3) {
                print(indexjeep);

                var mats = jeeps1.transform.GetChild(indexjeep).GetChild(3).GetChild(1).gameObject.GetComponent<MeshRenderer>().materials;
                mats[0] = YellowJeep_4_MAterial;
                print("BODY COLOR CHANGE OF    " + jeeps1.transform.GetChild(indexjeep).GetChild(1).GetChild(1));
                jeeps1.transform.GetChild(indexjeep).GetChild(3).GetChild(1).gameObject.GetComponent<MeshRenderer>().materials = mats;
                YellowButton2.SetActive(false);
                BlueButton2.SetActive(true);
                greenButton2.SetActive(true);
                redButton2.SetActive(true);
                AnimatedColorButtonYellow2.SetActive(true);
                AnimatedColorButtonRed2.SetActive(false);
                AnimatedColorButtonGreen2.SetActive(false);
                AnimatedColorButtonBLue2.SetActive(false);
            }

        }
        if (currentmode == 3) {
            redButton1.SetActive(true);
            greenButton1.SetActive(true);
            YellowButton1.SetActive(true);
            BlueButton1.SetActive(true);
            AnimatedColorButtonRed1.SetActive(false);
            AnimatedColorButtonBLue1.SetActive(false);
            AnimatedColorButtonYellow1.SetActive(false);
            AnimatedColorButtonGreen1.SetActive(false);

            if (indexboat == 0) {

                // Every boat takes YellowBoatMaterial in slot 1 of its descendant renderer. The
                // boat button group then shows yellow as selected.
                var mats = boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[1] = YellowBoatMaterial;
                boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                redButton3.SetActive(true);
                greenButton3.SetActive(true);
                YellowButton3.SetActive(false);
                BlueButton3.SetActive(true);
                AnimatedColorButtonRed3.SetActive(false);
                AnimatedColorButtonBLue3.SetActive(false);
                AnimatedColorButtonYellow3.SetActive(true);
                AnimatedColorButtonGreen3.SetActive(false);

            }
            if (indexboat == 1) {


                var mats = boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[1] = YellowBoatMaterial;
                boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                redButton3.SetActive(true);
                greenButton3.SetActive(true);
                YellowButton3.SetActive(false);
                BlueButton3.SetActive(true);
                AnimatedColorButtonRed3.SetActive(false);
                AnimatedColorButtonBLue3.SetActive(false);
                AnimatedColorButtonYellow3.SetActive(true);
                AnimatedColorButtonGreen3.SetActive(false);

            }
            if (indexboat == 2) {

                var mats = boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[1] = YellowBoatMaterial;
                boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                redButton3.SetActive(true);
                greenButton3.SetActive(true);
                YellowButton3.SetActive(false);
                BlueButton3.SetActive(true);
                AnimatedColorButtonRed3.SetActive(false);
                AnimatedColorButtonBLue3.SetActive(false);
                AnimatedColorButtonYellow3.SetActive(true);
                AnimatedColorButtonGreen3.SetActive(false);

            }
            if (indexboat == 3) {

                var mats = boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials;
                mats[1] = YellowBoatMaterial;
                boats1.transform.GetChild(indexboat).GetChild(1).GetChild(0).gameObject.GetComponent<MeshRenderer>().materials = mats;
                redButton3.SetActive(false);
                redButton3.SetActive(true);
                greenButton3.SetActive(true);
                YellowButton3.SetActive(false);
                BlueButton3.SetActive(true);
                AnimatedColorButtonRed3.SetActive(false);
                AnimatedColorButtonBLue3.SetActive(false);
                AnimatedColorButtonYellow3.SetActive(true);
                AnimatedColorButtonGreen3.SetActive(false);

            }
        }



    }

}
