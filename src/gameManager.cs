/*
 * Runs one level of the game. It reads the mode (1, 2 or 3) and that mode's 1-based level number
 * from static fields on mainmenu. Awake turns on the matching checkpoint, moving-car and building
 * groups, and Start moves the object tagged "cars" to the level's spawn point and chooses the
 * opening panel. Each frame a countdown runs while the gameplay panel is active and takes the fail
 * path once it reaches zero. UI buttons call the public methods to switch panels, freeze or resume
 * time through Time.timeScale, change steering input, save progress in PlayerPrefs on a win and
 * request ads from AdsManager unless the "removeads" key is nonzero.
 */
using UnityEngine;
using UnityEngine.UI;

public class gameManager : MonoBehaviour {


    /// <summary>
    /// Start replaces any Inspector value with the object found by the "cars" tag.
    /// </summary>
    public GameObject players;
    [SerializeField]
    public GameObject checkPointParent;
    [SerializeField]
    public GameObject MovingCarParent;
    [SerializeField]
    public GameObject BuildingPointParent;
    /// <summary>
    /// Containers whose children are ordered by zero-based level index; each needs at least as many
    /// children as the highest level played, or GetChild throws.
    /// </summary>
    public GameObject checkPointLevel;
    public GameObject MovingCarsLevel;
    public GameObject BuildingsLevel;
    public Text timeText;
    /// <summary>
    /// Seconds left in the level, set in the Inspector; Update counts it down and shows it as
    /// minutes and seconds.
    /// </summary>
    public float timer;
    public GameObject rateUsPanel;
    /// <summary>
    /// Spawn points indexed by level minus one, shared by all three modes.
    /// </summary>
    public GameObject[] positions;
    public Text threetwooneTxt;
    /// <summary>
    /// Stepped through 0, 1, 2 and back to 0 by Escape and by the "cam" button.
    /// </summary>
    public int indexForCam;
    public GameObject completePannel, GamePlayPannel, FailPannel, PausePannel, StartPanel, raceStartPanel;
    public AudioSource audio;
    public AudioClip Buttonaudiclip, completeaudiclip, failaudiclip, CheckPointaudiclip;
    /// <summary>
    /// Makes the timeout call GameFailPanel only once; nothing in this class sets it back to true.
    /// </summary>
    public bool timebool = true;


    private void Awake()
    {

        // Level counters are 1-based, so level 3 selects child 2 in each container. Only the
        // branch for the current mode runs, and only the selected child is activated.
        if (mainmenu.currentmode == 1)
        {
            checkPointParent = checkPointLevel.transform.GetChild(mainmenu.currentlevelcar - 1).gameObject;
            checkPointParent.SetActive(true);
            MovingCarParent = MovingCarsLevel.transform.GetChild(mainmenu.currentlevelcar - 1).gameObject;
            MovingCarParent.SetActive(true);
            BuildingPointParent = BuildingsLevel.transform.GetChild(mainmenu.currentlevelcar - 1).gameObject;
            BuildingPointParent.SetActive(true);
        }
        if (mainmenu.currentmode == 2)
        {
            checkPointParent = checkPointLevel.transform.GetChild(mainmenu.currentleveljeep - 1).gameObject;
            checkPointParent.SetActive(true);
            MovingCarParent = MovingCarsLevel.transform.GetChild(mainmenu.currentleveljeep - 1).gameObject;
            MovingCarParent.SetActive(true);
            BuildingPointParent = BuildingsLevel.transform.GetChild(mainmenu.currentleveljeep - 1).gameObject;
            BuildingPointParent.SetActive(true);
        }
        if (mainmenu.currentmode == 3)
        {
            checkPointParent = checkPointLevel.transform.GetChild(mainmenu.currentlevelboat - 1).gameObject;
            checkPointParent.SetActive(true);
            MovingCarParent = MovingCarsLevel.transform.GetChild(mainmenu.currentlevelboat - 1).gameObject;
            MovingCarParent.SetActive(true);
            BuildingPointParent = BuildingsLevel.transform.GetChild(mainmenu.currentlevelboat - 1).gameObject;
            BuildingPointParent.SetActive(true);
        }

    }

    /// <summary>
    /// Current steering scheme: 0 is wheel steering, 1 is accelerometer, 2 is tilt. Being static,
    /// it outlives scene reloads, which is why Start clears it.
    /// </summary>
    public static int controlindex = 0;
    public GameObject cntrlButton;
    public GameObject controlPanel;
    public GameObject AccelerometeButton, SteerButton, TiltButton;
    // Use this for initialization
    void Start()
    {
        // Resets the scheme to wheel steering on each load, so it can disagree with the car's own
        // flags until the player picks a scheme again.
        controlindex = 0;
        // Needs an active object tagged "cars" in the scene; later methods find the same car by
        // this tag again instead of using this field.
        players = GameObject.FindGameObjectWithTag("cars");
        if (mainmenu.currentmode == 1)
        {
            players.transform.position = positions[mainmenu.currentlevelcar - 1].transform.position;
            players.transform.rotation = positions[mainmenu.currentlevelcar - 1].transform.rotation;

            // Zero-based levels 5 to 8 and 20 to 23 open the race start panel with time frozen;
            // RAceQuitButton moves on from it. For example, car level 6 gives index 5 and takes
            // this branch.
            if (mainmenu.currentlevelcar - 1 == 5 || (mainmenu.currentlevelcar - 1) == 6 || (mainmenu.currentlevelcar - 1) == 7 || (mainmenu.currentlevelcar - 1) == 8
                || (mainmenu.currentlevelcar - 1) == 20 || (mainmenu.currentlevelcar - 1) == 21 || (mainmenu.currentlevelcar - 1) == 22 || (mainmenu.currentlevelcar - 1) == 23)
            {
                GamePlayPannel.SetActive(false);
                raceStartPanel.SetActive(true);
                Time.timeScale = 0;
            }
            else if (mainmenu.currentlevelcar - 1 == 0)
            {
                // The first level (index 0) opens StartPanel with time frozen until QuitButton
                // closes it.
                GamePlayPannel.SetActive(false);
                StartPanel.SetActive(true);
                Time.timeScale = 0;
            }
            else
            {
                // Every other level starts play at once at normal speed.
                GamePlayPannel.SetActive(true);
                Time.timeScale = 1;
            }
        }
        else if (mainmenu.currentmode == 2)
        {
            players.transform.position = positions[mainmenu.currentleveljeep - 1].transform.position;
            players.transform.rotation = positions[mainmenu.currentleveljeep - 1].transform.rotation;

            if (mainmenu.currentleveljeep - 1 == 5 || (mainmenu.currentleveljeep - 1) == 6 || (mainmenu.currentleveljeep - 1) == 7 || (mainmenu.currentleveljeep - 1) == 8
                || (mainmenu.currentleveljeep - 1) == 20 || (mainmenu.currentleveljeep - 1) == 21 || (mainmenu.currentleveljeep - 1) == 22 || (mainmenu.currentleveljeep - 1) == 23)
            {
                GamePlayPannel.SetActive(false);
                raceStartPanel.SetActive(true);
                Time.timeScale = 0;
            }
            else if (mainmenu.currentleveljeep - 1 == 0)
            {
                GamePlayPannel.SetActive(false);
                StartPanel.SetActive(true);
                Time.timeScale = 0;
            }
            else
            {
                GamePlayPannel.SetActive(true);
                Time.timeScale = 1;
            }
        }
        else if (mainmenu.currentmode == 3)
        {
            players.transform.position = positions[mainmenu.currentlevelboat - 1].transform.position;
            players.transform.rotation = positions[mainmenu.currentlevelboat - 1].transform.rotation;

            if (mainmenu.currentlevelboat - 1 == 5 || (mainmenu.currentlevelboat - 1) == 6 || (mainmenu.currentlevelboat - 1) == 7 || (mainmenu.currentlevelboat - 1) == 8
                || (mainmenu.currentlevelboat - 1) == 20 || (mainmenu.currentlevelboat - 1) == 21 || (mainmenu.currentlevelboat - 1) == 22 || (mainmenu.currentlevelboat - 1) == 23)
            {
                GamePlayPannel.SetActive(false);
                raceStartPanel.SetActive(true);
                Time.timeScale = 0;
            }
            else if (mainmenu.currentlevelboat - 1 == 0)
            {
                GamePlayPannel.SetActive(false);
                StartPanel.SetActive(true);
                Time.timeScale = 0;
            }
            else
            {
                GamePlayPannel.SetActive(true);
                Time.timeScale = 1;
            }
        }


        // The static instance is set only here, at the end of Start. Update uses it, which works
        // because Unity runs Start before the first Update.
        instance = this;
        AdsManager.Instance.Nativeamediumdestroy();
    }

    public static gameManager instance = null;
    // Update is called once per frame
    void Update()
    {

        // Escape steps the camera index the same way as buttonsArgs("cam").
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            indexForCam++;
            if (indexForCam > 2)
            {
                indexForCam = 0;
            }
            else if (indexForCam < 0)
            {
                indexForCam = 2;
            }
        }

        //seconds calculation

        int minutes = Mathf.FloorToInt(timer / 60F);
        // Splits the remaining seconds for display: 125.7 gives minutes 2 and seconds 5, shown as
        // "02:05".
        int seconds = Mathf.FloorToInt(timer - minutes * 60);
        timeText.text = string.Format("{00:00}:{01:00}", minutes, seconds);

        //time cal over

        if (instance.GamePlayPannel.activeSelf)
        {
            // Time.deltaTime is scaled by timeScale, so the countdown also stops during pause,
            // fail and the frozen start panels.
            timer -= Time.deltaTime;
        }
        else
        {
            print("game play is not active");
        }

        // On timeout the fail panel opens once through timebool. After that every frame forces
        // timeScale back to 0, so resumeButton can no longer restart time.
        if (timer <= 0)
        {
            if (timebool)
            {
                instance.GameFailPanel();
                print("time over");
                timebool = false;
            }
            print("Game over ");
            Time.timeScale = 0;

        }
    }


    /// <summary>
    /// Only the "cam" name has an effect; any other string is ignored.
    /// </summary>
    public void buttonsArgs(string btnName)
    {
        if (btnName == "cam")
        {
            indexForCam++;
            if (indexForCam > 2)
            {
                indexForCam = 0;
            }
            else if (indexForCam < 0)
            {
                indexForCam = 2;
            }
        }
    }

    public void Restart()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so ad cleanup runs until "removeads" has
        // been set to something other than 0.
        if (PlayerPrefs.GetInt("removeads") == 0)
        {
            AdsManager.Instance.Nativealargedestroy();
            AdsManager.Instance.Nativeamediumdestroy();
            AdsManager.Instance.NativeaSmalldestroy();
        }
        audio.PlayOneShot(Buttonaudiclip, 1f);
        // Reloads the current scene, which runs Awake and Start again and resets controlindex and
        // the timer.
        Application.LoadLevel(Application.loadedLevel);
    }
    public void MainMenu()
    {
        audio.PlayOneShot(Buttonaudiclip, 1f);
        if (PlayerPrefs.GetInt("removeads") == 0)
        {
            AdsManager.Instance.nativeadddestroy();
            AdsManager.Instance.Nativealargedestroy();
        }
        // Scene 0 is loaded after the button sound starts playing.
        Application.LoadLevel(0);
    }
    /// <summary>
    /// Closes the level-zero StartPanel and starts time at normal speed.
    /// </summary>
    public void QuitButton()
    {
        GamePlayPannel.SetActive(true);
        StartPanel.SetActive(false);
        Time.timeScale = 1;
    }

    /// <summary>
    /// Used on the race start panel: it shows gameplay, activates the first child of the level's
    /// moving-car group and shows the countdown text. It sets timeScale to 0, so time stays frozen
    /// after this call.
    /// </summary>
    public void RAceQuitButton()
    {
        GamePlayPannel.SetActive(true);
        raceStartPanel.SetActive(false);

        if (mainmenu.currentmode == 1)
        {
            MovingCarsLevel.transform.GetChild(mainmenu.currentlevelcar - 1).GetChild(0).gameObject.SetActive(true);
        }
        if (mainmenu.currentmode == 2)
        {
            MovingCarsLevel.transform.GetChild(mainmenu.currentleveljeep - 1).GetChild(0).gameObject.SetActive(true);
        }
        if (mainmenu.currentmode == 3)
        {
            MovingCarsLevel.transform.GetChild(mainmenu.currentlevelboat - 1).GetChild(0).gameObject.SetActive(true);
        }
        threetwooneTxt.gameObject.SetActive(true);
        Time.timeScale = 0;
    }

    /// <summary>
    /// In modes 1 to 3 it sets mainmenu.levleselect and loads scene 1; in any other mode it only
    /// plays the sound.
    /// </summary>
    public void NextButton()
    {
        audio.PlayOneShot(Buttonaudiclip, 1f);
        if (mainmenu.currentmode == 1)
        {
            mainmenu.levleselect = true;
            print("level car mode");
            Application.LoadLevel(1);
        }
        else if (mainmenu.currentmode == 2)
        {
            mainmenu.levleselect = true;
            print("level jeep mode");
            Application.LoadLevel(1);
        }
        else if (mainmenu.currentmode == 3)
        {
            mainmenu.levleselect = true;
            print("level boat mode");
            Application.LoadLevel(1);
        }
    }

    public void GameWinPanel()
    {
        audio.PlayOneShot(completeaudiclip, 1f);
        // Saves progress only if the finished level is at least the stored value. With 4 stored,
        // finishing level 4 stores 4 again and finishing level 3 stores nothing. The mode test in
        // each branch stops another mode's counter from being saved.
        if ((mainmenu.currentlevelcar >= PlayerPrefs.GetInt("levelcar")) && mainmenu.currentmode == 1)
        {
            PlayerPrefs.SetInt("levelcar", mainmenu.currentlevelcar);
            print(PlayerPrefs.GetInt("levelcar") + "ye unlock hua h ya nai");
        }
        else if ((mainmenu.currentleveljeep >= PlayerPrefs.GetInt("leveljeep")) && mainmenu.currentmode == 2)
        {
            PlayerPrefs.SetInt("leveljeep", mainmenu.currentleveljeep);
            print(PlayerPrefs.GetInt("leveljeep") + "ye unlock hua h ya nai");
        }
        else if ((mainmenu.currentlevelboat >= PlayerPrefs.GetInt("levelboat")) && mainmenu.currentmode == 3)
        {
            PlayerPrefs.SetInt("levelboat", mainmenu.currentlevelboat);
            print(PlayerPrefs.GetInt("levelboat") + "ye unlock hua h ya nai");
        }
        else
        {
            print("no level");
        }

        // The rate panel appears after zero-based level 2 or 5. Clicking Later or Yes on it then
        // opens the complete panel. Only the current mode's level counter is checked.
        if ((mainmenu.currentmode == 1 && (mainmenu.currentlevelcar - 1 == 2 || mainmenu.currentlevelcar - 1 == 5)) || (mainmenu.currentmode == 2 && (mainmenu.currentleveljeep - 1 == 2 || mainmenu.currentleveljeep - 1 == 5)) || (mainmenu.currentmode == 3 && (mainmenu.currentlevelboat - 1 == 2 || mainmenu.currentlevelboat - 1 == 5)))
        {
            rateUsPanel.SetActive(true);
            GamePlayPannel.SetActive(false);
        }
        else
        {
            completePannel.SetActive(true);
            GamePlayPannel.SetActive(false);
        }
        print("Level Complete");
        // Stops the camera from following the car and turns off the camera scripts. Each line runs
        // its own tag search.
        GameObject.FindGameObjectWithTag("Cam").GetComponent<RCCCarCamera>().playerCar = null;
        GameObject.FindGameObjectWithTag("Cam").GetComponent<RCCCarCamera>().enabled = false;
        GameObject.FindGameObjectWithTag("Cam").GetComponent<RCCCamManager>().enabled = false;
        // Hides the car's first child, then sets the sound volume and pitch values to zero and
        // turns off the controller so the car stops responding.
        GameObject.FindGameObjectWithTag("cars").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().speed = 0;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().maxCrashSoundVolume = 0;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().maxBrakeSoundVolume = 0;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().minEngineSoundVolume = 0;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().minEngineSoundPitch = 0;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().maxEngineSoundPitch = 0;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().maxWindSoundVolume = 0;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().engineStartClip = null;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().enabled = false;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().engineClipOn = null;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().engineClipOff = null;

        // Ad tiers by zero-based level: index 3 and above gets one set of calls, index 1 another,
        // and indices 0 and 2 get none. All of them are skipped when "removeads" is nonzero.
        // Unlike GameFailPanel, this method does not change timeScale.
        if ((mainmenu.currentmode == 1 && mainmenu.currentlevelcar - 1 >= 3) || (mainmenu.currentmode == 2 && mainmenu.currentleveljeep - 1 >= 3) || (mainmenu.currentmode == 3 && mainmenu.currentlevelboat - 1 >= 3))
        {
            if (PlayerPrefs.GetInt("removeads") == 0)
            {
                AdsManager.Instance.nativeaddLarge();
                AdsManager.Instance.nativeaddsmall();
                AdsManager.Instance.ShowUnityAdmobStartapp();
            }
        }
        else if ((mainmenu.currentmode == 1 && mainmenu.currentlevelcar - 1 == 1) || (mainmenu.currentmode == 2 && mainmenu.currentleveljeep - 1 == 1) || (mainmenu.currentmode == 3 && mainmenu.currentlevelboat - 1 == 1))
        {
            if (PlayerPrefs.GetInt("removeads") == 0)
            {
                AdsManager.Instance.nativeaddLarge();
                AdsManager.Instance.nativeaddsmall();
                AdsManager.Instance.ShowUnityAdd();
            }
        }
        else
        {
            print("no ad");
        }
    }

    /// <summary>
    /// Called by Update when the timer runs out, and it is public for other callers. It silences
    /// the car, also clearing the crash clips and skid volume, but it leaves the controller and
    /// camera enabled. It opens the fail panel, applies the same level-index ad tiers as a win and
    /// then freezes time.
    /// </summary>
    public void GameFailPanel()
    {
        audio.PlayOneShot(failaudiclip, 1f);
        print("levle fail");
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().speed = 0;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().maxEngineSoundVolume = 0;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().maxCrashSoundVolume = 0;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().maxBrakeSoundVolume = 0;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().minEngineSoundVolume = 0;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().minEngineSoundPitch = 0;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().maxEngineSoundPitch = 0;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().maxWindSoundVolume = 0;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().engineStartClip = null;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().crashClips = null;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().maxSkidSoundVolume = 0;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().engineClipOn = null;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().engineClipOff = null;
        FailPannel.SetActive(true);
        GamePlayPannel.SetActive(false);
        if ((mainmenu.currentmode == 1 && mainmenu.currentlevelcar - 1 >= 3) || (mainmenu.currentmode == 2 && mainmenu.currentleveljeep - 1 >= 3) || (mainmenu.currentmode == 3 && mainmenu.currentlevelboat - 1 >= 3))
        {
            if (PlayerPrefs.GetInt("removeads") == 0)
            {
                AdsManager.Instance.nativeaddLarge();
                AdsManager.Instance.nativeaddsmall();
                AdsManager.Instance.ShowHeyzappAmobStartapp();
            }
        }
        else if ((mainmenu.currentmode == 1 && mainmenu.currentlevelcar - 1 == 1) || (mainmenu.currentmode == 2 && mainmenu.currentleveljeep - 1 == 1) || (mainmenu.currentmode == 3 && mainmenu.currentlevelboat - 1 == 1))
        {
            if (PlayerPrefs.GetInt("removeads") == 0)
            {
                AdsManager.Instance.nativeaddLarge();
                AdsManager.Instance.nativeaddsmall();
                AdsManager.Instance.ShowHeyzappadd();
            }
        }
        else
        {
            print("no ad");
        }
        Time.timeScale = 0;
    }




    /// <summary>
    /// Opening the pause panel hides gameplay, so the countdown also stops through its active
    /// check, and timeScale is set to 0.
    /// </summary>
    public void GamePauseButton()
    {
        audio.PlayOneShot(Buttonaudiclip, 1f);
        print("pause button");
        PausePannel.SetActive(true);
        GamePlayPannel.SetActive(false);
        if (PlayerPrefs.GetInt("removeads") == 0)
        {
            AdsManager.Instance.nativeaddLarge();
            AdsManager.Instance.nativeaddsmall();
            AdsManager.Instance.ShowUnityHeyzappapplovinStartappadmob();
        }
        Time.timeScale = 0;
    }
    /// <summary>
    /// Restores gameplay and normal speed, and removes the native ads the pause may have shown. If
    /// the timer has already run out, Update sets timeScale back to 0 on the next frame.
    /// </summary>
    public void resumeButton()
    {
        print("resumme button");
        GamePlayPannel.SetActive(true);
        PausePannel.SetActive(false);
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("removeads") == 0)
        {
            AdsManager.Instance.Nativealargedestroy();
            AdsManager.Instance.Nativeamediumdestroy();
            AdsManager.Instance.NativeaSmalldestroy();
        }
    }




    /// <summary>
    /// Each of the three scheme buttons sets controlindex, sets the car's two steering flags,
    /// closes the scheme panel and shows the control button again.
    /// </summary>
    public void tilt()
    {
        controlindex = 2;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = true;
        controlPanel.SetActive(false);
        cntrlButton.SetActive(true);
    }

    /// <summary>
    /// Wheel steering: steeringWheelControl is on and the accelerometer flag is off.
    /// </summary>
    public void Steer()
    {
        controlindex = 0;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
        controlPanel.SetActive(false);
        cntrlButton.SetActive(true);
    }

    /// <summary>
    /// Sets both steering flags to false, leaving the car controller to use whatever input it has
    /// with neither option on.
    /// </summary>
    public void Accelerometer()
    {
        controlindex = 1;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
        GameObject.FindGameObjectWithTag("cars").GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
        controlPanel.SetActive(false);
        cntrlButton.SetActive(true);
    }



    /// <summary>
    /// Opens the scheme panel and disables the button for the scheme already chosen, so only the
    /// other two can be picked. Any controlindex other than 0 to 2 leaves all three buttons as they
    /// were.
    /// </summary>
    public void controlButton()
    {
        controlPanel.SetActive(true);
        if (controlindex == 0)
        {
            TiltButton.GetComponent<Button>().interactable = true;
            SteerButton.GetComponent<Button>().interactable = false;
            AccelerometeButton.GetComponent<Button>().interactable = true;

        }
        if (controlindex == 1)
        {
            TiltButton.GetComponent<Button>().interactable = true;
            SteerButton.GetComponent<Button>().interactable = true;
            AccelerometeButton.GetComponent<Button>().interactable = false;

        }
        if (controlindex == 2)
        {
            TiltButton.GetComponent<Button>().interactable = false;
            SteerButton.GetComponent<Button>().interactable = true;
            AccelerometeButton.GetComponent<Button>().interactable = true;

        }
        cntrlButton.SetActive(false);
    }


    /// <summary>
    /// Closes the rating panel that GameWinPanel shows after zero-based levels 2 and 5, then shows
    /// the complete panel.
    /// </summary>
    public void LaterButton()
    {
        completePannel.SetActive(true);
        rateUsPanel.SetActive(false);
    }

    public void YesButton()
    {
        completePannel.SetActive(true);
        rateUsPanel.SetActive(false);
        // Application.OpenURL hands the address to the platform after the panels switch; the panel
        // state does not depend on the link opening.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.valmevan.water.car.games.free.racing.car");
    }

    /// <summary>
    /// Opens the same address without changing any panel.
    /// </summary>
    public void RateCompButton()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.valmevan.water.car.games.free.racing.car");
    }
}
