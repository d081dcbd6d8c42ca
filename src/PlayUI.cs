/*
 * Runs one gameplay scene of a garage and driving game, steered by values saved in PlayerPrefs.
 * Start restores the chosen number plate and vinyl, and LevelSelection uses level_number and MNum
 * to enable a level, write its objectives, or start a race or checkpoint drive. Garage levels move
 * through the stages obj1, obj2 and obj3: ToolSelection saves a tool number, TooolPick checks it
 * two seconds later against the stage, and holding the push button sets ispushed so Update fills
 * ReparingBar and moves to the next stage. Completion ends in OnComplete, which after seven
 * seconds raises level_number once and shows the complete panel, while Update fails the level when
 * the draining FuelBar reaches 1. Public static flags and the static pi carry state to and from
 * other scripts, and Invoke calls and coroutines set the timing between steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class PlayUI : MonoBehaviour
{
    /// <summary>
    /// anim plays the mechanic's actions through the triggers "tool", "Paint" and "tyre" and the
    /// bools "Welding", "secrew" and "hammer". toolsrotate's "rotate" bool is switched on only
    /// after a wrong tool pick, and task's "T" bool is set by taskGon and cleared by taskgof.
    /// </summary>
    public Animator anim,toolsrotate, task;
    /// <summary>
    /// LevelSelection writes the same strings into the objective texts and the Task texts.
    /// objective1Completed turns Taskone green and thirdobj turns tasktow green. Levels that write
    /// no third objective leave objectives3 as it was, except level 16, which empties it.
    /// </summary>
    public Text objective1, objective2, objectives3, ToolsMsg,startingtext,Racepoints;
    public Text Taskone, tasktow, taskthree;
    /// <summary>
    /// Gains 3 per second of scaled time while the push button is held. Stages finish at 20, about
    /// 6.7 seconds, or at 25, about 8.3 seconds. OnPushUp sets it back to 0, so progress is lost on
    /// release.
    /// </summary>
    public Slider ReparingBar;
    public Button pPausebtn;
    public GameObject soundOfHammer, RaceCars, InstructionPanel,bigEnvironment,gradge2,rcbtnholder,accidentedCar,cpshow;
    private int hookLayer;
    /// <summary>
    /// Starts each level at 120 and, while fueldecrease is true, loses 1 per second. Update fails
    /// the level once it reaches 1, so a full bar lasts about 119 seconds, or about 89 seconds
    /// after rcobjhide resets it to 90.
    /// </summary>
    public Slider FuelBar;
    public GameObject Machenic, MainCharactor, RccCam, RccCanvas, GradgeCam, charcam, EventSys, PushBTN, GradgePanel, joypad, carLift, basment;
    public GameObject viewCam, LightReparingPointer, shower, PPused, Startingobjpanel,rcccanvbtns;
    public GameObject Mmusic, PausePanel, FailPanel, obhectivePanel,  joystickcontroller;
    public GameObject PanelCanvas, loadingPanel;
    public GameObject Rbar, caarHolder, soundon, sounoff, race2Cars,waypoint1;
    /// <summary>
    /// levels is indexed by level_number, and ReparingCars and MainCars by MNum. GradgeTools and
    /// cahrTools are paired by index: a correct pick hides the garage copy and shows the character
    /// copy. objective1Completed reverses that for indices 0 to 10, so both arrays need at least
    /// eleven elements.
    /// </summary>
    public GameObject[] levels, ReparingCars, MainCars, cahrTools, GradgeTools;
    public GameObject paintImg, secrewDriverImg, veldingImage, HammerImg;
    public GameObject paintImg1, secrewDriverImg1, veldingImage1, HammerImg1, vinaylImg1;
    public GameObject CompletePanel, ToolWarning, todoImg, vinaylImg;
    /// <summary>
    /// The four repairing-car vinyl arrays use indices 1 to 4 for the choices and so need at least
    /// five elements. The MainCar arrays are indexed directly by the saved VNYLNUM. LIGHTS[0] is
    /// switched on when the light repair stage ends.
    /// </summary>
    public GameObject[] Car1vinyal, Car2vinyal, Car3vinayl, car4Vinyal, MainCar1vinyal, MainCar2vinyal, MainCar3vinyal, MainCar4vinyal, Secratch, LIGHTS;
    public GameObject vnyalpanel, Changebtn, weldingFire, painclick;
    public GameObject ToolsPointer, PaintPointer, WeldingPointer, RepairnigPointer, toolsholder, vinyalbtn, vinyalPointer,ThirdPersoon,hammerPointer,settingpanel,oilpointer;
    /// <summary>
    /// Start hides entries 0 to 2 and then shows the saved NumPlates entry, so at least three
    /// entries are needed and the saved value must be a valid index. It reads as 0 when it was
    /// never saved.
    /// </summary>
    public GameObject[] NumPlet;
    public GameObject filterpointer, tyrepointer, loadingcanvas;
    /// <summary>
    /// obj2 and obj3 mark the second and third garage stages. The is* flags choose which action a
    /// push plays and how Update finishes it. ispushed stays true from OnPushDown until release or
    /// the end of the stage. RccResume and race2 mark the driving pause and the second race route.
    /// </summary>
    private bool obj2, obj3, ispushed, isoilchange, isfilerchange, ispaintingAnimation, isweldingAnimation,
        RccResume, islightreparingAnimation, ishammer, istyrecheck,race2;
    /// <summary>
    /// Of these, Start resets only fueldecrease. isnextClick is raised by OnNext just before the
    /// GUI scene loads, iscarselection is cleared by OnHome, and race is set by Racefun and cleared
    /// by CheckPoints.
    /// </summary>
    public static bool fueldecrease, isnextClick, iscarselection, race;
    /// <summary>
    /// CP is true during a checkpoint drive and false in a race. manwork is set once the garage
    /// controls are handed over in joystick or objpanelSwitch2.
    /// </summary>
    public static bool CP, manwork;
    public static PlayUI pi;
    /// <summary>
    /// obj1 starts true, so a garage level begins on its first stage. Unlocklevel lets OnComplete
    /// raise level_number only once per scene load, even if OnComplete runs more than once.
    /// </summary>
    bool obj1 = true, Unlocklevel = true;
    public GameObject accident,Carpickup,fadepanel, rccpanel,parkingpickup,ReparingNewCar,EnginStand,gradgetrigger,EnginePointer;
    public Animator fader,Cbont;
    public GameObject Instructionpanel2, taskpanel2, NewCAr,camera21, carliftstand2;
    /// <summary>
    /// adsfalse lets only the first of the fail and win paths call into AdsScript in a scene load.
    /// RccFuel holds the fuel-drain state across the driving pause.
    /// </summary>
    bool adsfalse = false, RccFuel;
    public static bool changeColor = false;
    void Start()
    {
        // GetInt returns 0 for a missing key, so this block runs only while D1 has never been set
        // and grants the starting 10000 "doller".
        if(PlayerPrefs.GetInt("D1") == 0)
        {
            PlayerPrefs.SetInt("D1", 1);
            PlayerPrefs.SetInt("doller",10000);
        }
        // The static instance and the static flags outlive scene loads, so Start resets time
        // scale, volume, the timer flag and the fuel drain on every load.
        pi = this;
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Timmer.loseTime = false;
        fueldecrease = false;
        RccCanvas.SetActive(false);
        // All three plates are hidden first, so only the saved one stays visible.
        for (int i = 0; i <= 2; i++)
        {
            NumPlet[i].SetActive(false);
        }
        NumPlet[PlayerPrefs.GetInt("NumPlates")].SetActive(true);
        // The saved vinyl number indexes the selected car's vinyls directly, so 0, the value
        // RemoveVnyl stores, must be a valid element.
        GameObject[][] MainCarvinyals = { MainCar1vinyal, MainCar2vinyal, MainCar3vinyal, MainCar4vinyal };
        // MNum chooses among the four arrays, so it must be 0 to 3. Both keys read as 0 when never
        // saved.
        MainCarvinyals[PlayerPrefs.GetInt("MNum")][PlayerPrefs.GetInt("VNYLNUM")].SetActive(true);

        // LevelSelection runs last, so the resets above are in place before it may start the fuel
        // drain or a race.
        LevelSelection();
    }
    void Awake()
    {
  
    }
    void Update()
    {
        // -1 asks Unity for the platform's default frame rate. The value is written again every
        // frame.
        Application.targetFrameRate = -1;
        // The branches are exclusive and checked in order. While fuel drains, no push progress,
        // garage entry or objective panel is handled in that frame.
        if (fueldecrease)
        {
            // Scaled by Time.deltaTime, so at the paused time scale of 0.001 the bar barely moves.
            // From 120 it reaches 1 after about 119 seconds of play.
            FuelBar.value -= 1 * Time.deltaTime;
            if (FuelBar.value <= 1)
            {
                RccCanvas.SetActive(false);
                MainCars[PlayerPrefs.GetInt("MNum")].SetActive(false);
                PanelCanvas.SetActive(true);
                FailPanel.SetActive(true);
                print("FUEL FAIL_AD");
                if(!adsfalse)
                {
                    adsfalse = true;
                    AdsScript.inst.LosserPanel();
                }
            }


        }
        else if (ispushed)
        {
            // The first stage: while the button is held, the bar must climb from 0 to 20, about
            // 6.7 seconds, before objective1Completed moves to the second stage.
            if (obj1)
            {
                Rbar.SetActive(true);
                ReparingBar.value += 3 * Time.deltaTime;
                if (isweldingAnimation)
                {
                    weldingFire.SetActive(true);
                }
                if (ReparingBar.value >= 20)
                {
                    pPausebtn.interactable = true;
                    ispushed = false;
                    // Only a finished light repair stage turns on LIGHTS[0].
                    if (islightreparingAnimation && !ishammer)
                    {
                        LIGHTS[0].SetActive(true);
                    }
                    ispushed = false;
                    weldingFire.SetActive(false);
                    joypad.SetActive(true);
                    // objective1Completed resets the tools and flags and sets obj2, so the next
                    // push is handled by the branch below.
                    StartCoroutine(objective1Completed());
                }
            }
            else if (obj2)
            {
                // The filter change ends on the first frame of a push, with no bar. Level 9 sets
                // obj3 together with this flag, so that level completes at once. On level 1 obj3
                // is still unset, so thirdobj runs two seconds later and opens the tyre stage.
                if (isfilerchange)
                {
                    PushBTN.SetActive(false);
                    ispushed = false;
                    pPausebtn.interactable = true;
                    if (obj3)
                    {
                        StartCoroutine(OnComplete());
                    }
                    else
                    {
                        Invoke("thirdobj", 2);
                    }
                }
                else if (ishammer)
                {
                    Rbar.SetActive(true);
                    ReparingBar.value += 3 * Time.deltaTime;
                    if (ReparingBar.value >= 20)
                    {
                        Rbar.SetActive(false);
                        ispushed = false;
                        charcam.SetActive(false);
                        viewCam.SetActive(true);
                        StartCoroutine(OnComplete());
                    }
                }
                else
                {
                    Rbar.SetActive(true);
                    ReparingBar.value += 3 * Time.deltaTime;
                    if (ReparingBar.value >= 25)
                    {
                        ispushed = false;
                        charcam.SetActive(false);
                        viewCam.SetActive(true);
                        StartCoroutine(OnComplete());
                    }
                }
            }
            else if (obj3)
            {
                // Only the tyre check acts in the third stage. It finishes on the first frame of a
                // push and reaches OnComplete through paintWait and camswitch, six seconds before
                // the seven-second completion wait starts.
                if (istyrecheck)
                {
                    ispushed = false;
                    StartCoroutine(paintWait());
                }
            }

        }
        else if (singlegameplay.GaradgeMode)
        {
            StartCoroutine(ReparingTask());
        }
        else if (TextAnmator.ShowPerson)
        {
            TextAnmator.ShowPerson = false;
            PanelCanvas.SetActive(true);
            obhectivePanel.SetActive(true);
            Invoke("objpanelSwitch", 5);
        }
    }
    /// <summary>
    /// Runs five seconds after the objective panel opens. It replaces that panel with the garage
    /// panel and starts the tool stage through joystick.
    /// </summary>
    void objpanelSwitch()
    {
        obhectivePanel.SetActive(false);
        GradgePanel.SetActive(true);
        Machenic.SetActive(false);
        StartCoroutine(joystick());
    }
    /// <summary>
    /// Enables levels[LvlNum] before any branch, so levels needs an element for every level number
    /// reached. It also resets FuelBar to 120 for all levels. Each branch then sets up garage
    /// objectives, a race, a checkpoint drive or the second garage. The "sindex", "CPrace" and "CP"
    /// keys are only written in this class.
    /// </summary>
    public void LevelSelection()
    {
        int LvlNum = PlayerPrefs.GetInt("level_number");
        int CNum = PlayerPrefs.GetInt("MNum");

        levels[LvlNum].SetActive(true);
        FuelBar.value = 120;
        // Level 0 is a race on the first route. race2 keeps its false default here.
        if (LvlNum == 0) //paint&Bump &fuel
        {
            PlayerPrefs.SetInt("sindex", 0);
            PlayerPrefs.SetInt("CPrace", 0);
            Racefun();
        }

        else if (LvlNum == 1) //oilFilter
        {
            PlayerPrefs.SetInt("sindex", 0);
            objective1.text = "1. Change mobiloil of your car ";
            objective2.text = "2. Change filter as it is blocked";
            objectives3.text = "3. Right Front Tyre needs to be Checked  ";
            Taskone.text = "1. Change mobiloil of your car ";
            tasktow.text = "2. Change filter as it is blocked";
            taskthree.text = "3. Right Front Tyre needs to be Checked  ";
            PanelCanvas.SetActive(true);
            InstructionPanel.SetActive(true);
        }

        else if (LvlNum == 2 || LvlNum == 33) //Welding&  &fire &   paint
        {
            PlayerPrefs.SetInt("sindex", 5);
            objective1.text = "1. Lower part of your car needs welding  ";
            objective2.text = "2. Change your Car Paint  ";
            Taskone.text = "1. Lower part of your car needs welding  ";
            tasktow.text = "2. Change your Car Paint  ";
            taskthree.text = " ";
            PanelCanvas.SetActive(true);
            InstructionPanel.SetActive(true);
        }
        else if (LvlNum == 3) // LightReparing&HammerPunch   &fire 
        {
            PlayerPrefs.SetInt("sindex", 10);
            objective1.text = "1. Front Lights are not working properly ";
            objective2.text = "2. Fix Door of your car  ";
            Taskone.text = "1. Front Lights are not working properly ";
            tasktow.text = "2. Fix Door of your car  ";
            taskthree.text = " ";


            PanelCanvas.SetActive(true);
            InstructionPanel.SetActive(true);
        }
        else if (LvlNum == 4)//Race
        {
            MainCars[CNum].transform.position = new Vector3(95, 1, 33);
            MainCars[CNum].transform.rotation = Quaternion.Euler(0, 0, 0);
            PlayerPrefs.SetInt("CP", 0);
            StartCoroutine(CheckPoints());
        }
        else if (LvlNum == 5)
        {
            bigEnvironment.SetActive(false);
            gradge2.SetActive(true);
        }
        else if (LvlNum == 6)
        {
            bigEnvironment.SetActive(false);
            gradge2.SetActive(true);
        }
        else if (LvlNum == 7)
        {
            PlayerPrefs.SetInt("CPrace", 8);
            Race.race2cp = true;
            race2 = true;
            Racefun();
        }
        else if (LvlNum == 8) // Battery //hammer
        {
            PlayerPrefs.SetInt("sindex", 15);
            objective1.text = "Change the battery of Car ";
            objective2.text = " ";
            Taskone.text = "Change the battery of Car ";
            tasktow.text = " ";
            taskthree.text = " ";
            PanelCanvas.SetActive(true);
            InstructionPanel.SetActive(true);
        }

        else if (LvlNum == 9)
        {
            PlayerPrefs.SetInt("sindex", 20);
            objective1.text = "1. Repair Right door ";
            Taskone.text = "1. Repair Right door ";
            objective2.text = "2. Change Shock absorbers";
            tasktow.text = "2. Change Shock absorbers";
            PanelCanvas.SetActive(true);
            InstructionPanel.SetActive(true);
        }
        else if (LvlNum == 10)
        {
            bigEnvironment.SetActive(false);
            gradge2.SetActive(true);
        }
        else if (LvlNum == 11)
        {
            bigEnvironment.SetActive(false);
            gradge2.SetActive(true);
        }
        else if (LvlNum == 12)
        {
            bigEnvironment.SetActive(false);
            gradge2.SetActive(true);
        }
        else if (LvlNum == 13)
        {
            bigEnvironment.SetActive(false);
            gradge2.SetActive(true);
        }
        else if (LvlNum == 14) //Race
        {
            // race2 is cleared explicitly here because Racefun reads it.
            PlayerPrefs.SetInt("CPrace", 0);
            race2 = false;
            Racefun();
        }
        else if (LvlNum == 15)
        {
            print("Enable Text Panel Level 16");
            // GameObject.Find only returns active objects, so AccidentPanel must be active, with
            // an Image on child 0 and a Text on child 1. switch2 runs ten seconds later and leads
            // to stch, which hides them again.
            GameObject.Find("AccidentPanel").gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().enabled = true;
            GameObject.Find("AccidentPanel").gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().enabled = true;
            RccCanvas.SetActive(true);
            rcbtnholder.SetActive(false);
            cpshow.SetActive(false);
            accidentedCar.SetActive(false);
            accident.SetActive(true);
            Carpickup.SetActive(true);
            Invoke("switch2", 10);
        }
        else if(LvlNum == 16)
        {
            // Level 16 skips the tool hints and puts the character straight into the garage with
            // the engine pointer. objpanelSwitch2 hands over control five seconds later.
            objective1.text = "Change Engine of Car";
            Taskone.text = "Change Engine of Car";
            objective2.text = string.Empty;
            objectives3.text = string.Empty;

            ReparingNewCar.SetActive(true);

            Machenic.SetActive(false);
            MainCharactor.SetActive(true);
            charcam.SetActive(true);

            PanelCanvas.SetActive(true);
            obhectivePanel.SetActive(true);
            gradgetrigger.SetActive(false);
            EnginePointer.SetActive(true);

            Invoke("objpanelSwitch2", 5);

        }
        else if (LvlNum == 17 || LvlNum <= 31)
        {
            // The branches above take levels 0 to 16, so this branch covers 17 to 31. Level 33 is
            // caught by the welding branch, and 32 and 34 fall to the branches below.
            print("Level 18 to 31...");
            print("Level 18 to 31 TIMER ENABLED");
            newTimmer.loo = true;
            // A replay skips the menu, so the parts attached so far on this level are taken back.
            PlayerPrefs.SetInt("Ppart", PlayerPrefs.GetInt("Ppart") - PlayerPrefs.GetInt("job"));
            // Clearing job keeps a second load from subtracting again. For example, Ppart 10 and
            // job 3 leave Ppart 7 and job 0.
            PlayerPrefs.SetInt("job", 0);
           
            // Each level from 17 to 31 writes one instruction string into the Text on child 1 of
            // Instructionpanel2. DisableInsPanel hides that panel three seconds later.
            if (LvlNum == 17)
            {
                Instructionpanel2.gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Change Air Filter and Crank Shaft";
            }
            if(LvlNum == 18)
            {
                Instructionpanel2.gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Change Piston and Clutch";
            }
            if (LvlNum == 19)
            {
                Instructionpanel2.gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Change Timing Belt and Gas System";
            }
            if (LvlNum == 20)
            {
                Instructionpanel2.gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Change Intake Mainfold and CamShaft";
            }
            if (LvlNum == 21)
            {
                Instructionpanel2.gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Change Cylinder Block and Exhaust MainFold";
            }
            if (LvlNum == 22)
            {
                Instructionpanel2.gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Change Carburetor and Compressor";
            }
            if (LvlNum == 23)
            {
                Instructionpanel2.gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Change Compressor Pipe and Cylinder Head";
            }
            if (LvlNum == 24)
            {
                Instructionpanel2.gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Change Drive Shaft and Gear Box";
            }
            if (LvlNum == 25)
            {
                Instructionpanel2.gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Change Front Bumper and Roof";
            }
            if (LvlNum == 26)
            {
                Instructionpanel2.gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Change Left Door and Right Door";
            }
            if (LvlNum == 27)
            {
                Instructionpanel2.gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Change Bonnet and Rear Bumper";
            }
            if (LvlNum == 28)
            {
                Instructionpanel2.gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Change Tail and Front Screen";
            }
            if (LvlNum == 29)
            {
                Instructionpanel2.gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Change Tyre Arm and Tyre";
            }
            if (LvlNum == 30)
            {
                Instructionpanel2.gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Change Shock Absorber and Break Disk";
            }
            if (LvlNum == 31)
            {
                Instructionpanel2.gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Change Hub and Calliper";
            }


            bigEnvironment.SetActive(false);
            gradge2.SetActive(true);
            Invoke("DisableInsPanel", 3);
            taskpanel2.SetActive(true);
            // The garage camera switches from Orbit to RCC_CameraOrbit, and the new car replaces
            // the lift stand.
            camera21.GetComponent<Orbit>().enabled = false;
            camera21.GetComponent<RCC_CameraOrbit>().enabled = true;
            carliftstand2.SetActive(false);
            NewCAr.SetActive(true);

        }
        else if (LvlNum == 32)
        {
            // Level 32 repeats level 4's start. CheckPoints then enables levels[4] as well as
            // levels[32], which was enabled at the top of this method.
            MainCars[CNum].transform.position = new Vector3(95, 1, 33);
            MainCars[CNum].transform.rotation = Quaternion.Euler(0, 0, 0);
            PlayerPrefs.SetInt("CP", 0);
            StartCoroutine(CheckPoints());
        }
        else if (LvlNum == 34)
        {
         
            PlayerPrefs.SetInt("CPrace", 8);
            Race.race2cp = true;
            race2 = true;
            Racefun();


        }
    }
    void DisableInsPanel()
    {
        Instructionpanel2.SetActive(false);
    }
    void objpanelSwitch2()
    {
        // The level 16 counterpart of objpanelSwitch. Instead of running joystick, it hands over
        // the controls, music and timer directly and hides the trigger held by GeradgeTrigger.pi2,
        // so no tool hint is written and the car is not moved.
        obhectivePanel.SetActive(false);
        GradgePanel.SetActive(true);
        Machenic.SetActive(false);
        manwork = true;
        GeradgeTrigger.pi2.gtrigger.SetActive(false);
        GradgePanel.SetActive(true);
        joypad.SetActive(true);
        Mmusic.SetActive(true);
        Timmer.loseTime = true;
    }
    IEnumerator TooolPick()
    {
        // Runs two seconds after ToolSelection and reads the tool number it saved. Each level has
        // a table of stage and tool pairs. A match hides the hints, sets the action flag for
        // OnPushDown and Update, moves the tool to the character and usually lowers the car onto
        // the basment. Any other pick shows the warning and spins the tool holder. On levels
        // without a table, the joypad simply comes back.
        yield return new WaitForSeconds(2);
        joypad.SetActive(true);
        int LvlNum = PlayerPrefs.GetInt("level_number");
        int Num = PlayerPrefs.GetInt("ToolNum");
        toolsrotate.SetBool("rotate", false);
        // Level 1 needs tool 7 in the first stage, 8 in the second and 6 in the third. Stages are
        // tested in order, so while obj1 is true, a second- or third-stage tool always falls to
        // the warning.
        if (LvlNum == 1)
        {
            if (obj1 && Num == 7)
            {
                ToolsPointer.SetActive(false);
                ToolWarning.SetActive(false);
                todoImg.SetActive(false);
                oilpointer.SetActive(true);
                isoilchange = true;
                GradgeTools[7].SetActive(false);
                cahrTools[7].SetActive(true);
                carLift.SetActive(false);
                basment.SetActive(true);
                ReparingCars[PlayerPrefs.GetInt("MNum")].transform.position = new Vector3(20, 2, 56);
                pPausebtn.interactable = true;
            }
            else if (obj2 && Num == 8)
            {
                ToolsPointer.SetActive(false);
                ToolWarning.SetActive(false);
                todoImg.SetActive(false);
                isfilerchange = true;
                oilpointer.SetActive(true);
                GradgeTools[8].SetActive(false);
                cahrTools[8].SetActive(true);
                carLift.SetActive(false);
                basment.SetActive(true);
                ReparingCars[PlayerPrefs.GetInt("MNum")].transform.position = new Vector3(20, 2, 56);
                pPausebtn.interactable = true;
            }
            else if (obj3 && Num == 6)
            {
                ToolsPointer.SetActive(false);
                ToolWarning.SetActive(false);
                todoImg.SetActive(false);
                istyrecheck = true;
                tyrepointer.SetActive(true);
                GradgeTools[6].SetActive(false);
                cahrTools[6].SetActive(true);
                basment.SetActive(true);
                ReparingCars[PlayerPrefs.GetInt("MNum")].transform.position = new Vector3(20, 3, 56);
                pPausebtn.interactable = true;
            }

            else
            {
                ToolWarning.SetActive(true);
                toolsholder.SetActive(true);
                toolsrotate.SetBool("rotate", true);
            }
        }
        // Levels 2 and 33: tool 2 welds in the first stage and tool 5 paints in the second. The
        // painting is then run by paint, which does not use the bar.
        if (LvlNum == 2 || LvlNum == 33)
        {
            if (obj1 && Num == 2)
            {
                ToolsPointer.SetActive(false);
                ToolWarning.SetActive(false);
                todoImg.SetActive(false);
                isweldingAnimation = true;
                WeldingPointer.SetActive(true);
                GradgeTools[2].SetActive(false);
                cahrTools[2].SetActive(true);
                pPausebtn.interactable = true;
            }
            else if (obj2 && Num == 5)
            {
                ToolsPointer.SetActive(false);
                ToolWarning.SetActive(false);
                todoImg.SetActive(false);
                ispaintingAnimation = true;
                PaintPointer.SetActive(true);
                GradgeTools[5].SetActive(false);
                cahrTools[5].SetActive(true);
                carLift.SetActive(false);
                basment.SetActive(true);
                ReparingCars[PlayerPrefs.GetInt("MNum")].transform.position = new Vector3(20, 2, 56);
                pPausebtn.interactable = true;
            }
            else
            {
                ToolWarning.SetActive(true);
                toolsholder.SetActive(true);
                toolsrotate.SetBool("rotate", true);
            }
        }
        // Level 3: tool 3 for the light repair, then tool 4 for the hammer. Clearing the light
        // flag matters because OnPushDown tests it before ishammer.
        if (LvlNum == 3)
        {
            if (obj1 && Num == 3)
            {
                ToolsPointer.SetActive(false);
                ToolWarning.SetActive(false);
                todoImg.SetActive(false);
                islightreparingAnimation = true;
                RepairnigPointer.SetActive(true);
                GradgeTools[3].SetActive(false);
                cahrTools[3].SetActive(true);
                carLift.SetActive(false);
                basment.SetActive(true);
                ReparingCars[PlayerPrefs.GetInt("MNum")].transform.position = new Vector3(20, 3, 56);
                pPausebtn.interactable = true;
            }
            else if (obj2 && Num == 4)
            {
                ToolsPointer.SetActive(false);
                ToolWarning.SetActive(false);
                todoImg.SetActive(false);
                islightreparingAnimation = false;
                ishammer = true;
                hammerPointer.SetActive(true);
                GradgeTools[4].SetActive(false);
                cahrTools[4].SetActive(true);
                carLift.SetActive(false);
                basment.SetActive(true);
                ReparingCars[PlayerPrefs.GetInt("MNum")].transform.position = new Vector3(20, 3, 56);
                pPausebtn.interactable = true;
            }
            else
            {

                ToolWarning.SetActive(true);
                toolsholder.SetActive(true);
                toolsrotate.SetBool("rotate", true);
            }
        }
        if (LvlNum == 8)
        {

            // Level 8 expects tool 11 but swaps index 10 of the tool arrays and sets no action
            // flag. OnPushDown handles level 8 itself by starting camswitch.
            if (obj1 && Num == 11)
            {
                ToolsPointer.SetActive(false);
                ToolWarning.SetActive(false);
                todoImg.SetActive(false);
                oilpointer.SetActive(true);
                GradgeTools[10].SetActive(false);
                cahrTools[10].SetActive(true);
                carLift.SetActive(false);
                basment.SetActive(true);
                ReparingCars[PlayerPrefs.GetInt("MNum")].transform.position = new Vector3(20, 2, 56);
                pPausebtn.interactable = true;
            }
            else
            {
               
                ToolWarning.SetActive(true);
                toolsholder.SetActive(true);
                toolsrotate.SetBool("rotate", true);
            }
        }
        // Level 9: tool 4 hammers the door in the first stage. Tool 12, shown as index 11, sets
        // obj3 together with the filter flag, so Update's filter branch completes the level on the
        // first push instead of calling thirdobj.
        if (LvlNum == 9)
        {
            if (obj1 && Num == 4)
            {
                ToolsPointer.SetActive(false);
                ToolWarning.SetActive(false);
                todoImg.SetActive(false);
                ishammer = true;
                hammerPointer.SetActive(true);
                GradgeTools[4].SetActive(false);
                cahrTools[4].SetActive(true);
                carLift.SetActive(false);
                basment.SetActive(true);
                ReparingCars[PlayerPrefs.GetInt("MNum")].transform.position = new Vector3(20, 3, 56);
                pPausebtn.interactable = true;
            }
            else if (obj2 && Num == 12)
            {
                ToolsPointer.SetActive(false);
                ToolWarning.SetActive(false);
                todoImg.SetActive(false);
                obj3 = true;
                ishammer = false;
                GradgeTools[11].SetActive(false);
                cahrTools[11].SetActive(true);
                oilpointer.SetActive(true);
                isfilerchange = true;
                carLift.SetActive(false);
                ReparingCars[PlayerPrefs.GetInt("MNum")].transform.position = new Vector3(20, 2, 56);
                pPausebtn.interactable = true;
            }
            else
            {
                ToolWarning.SetActive(true);
                toolsholder.SetActive(true);
                toolsrotate.SetBool("rotate", true);
            }
        }

    }

    public void ToolSelection(int Num)
    {
        // Places the character at (25, 0, 8) facing 180 degrees, hides the joypad while the pick
        // animation plays and saves Num for TooolPick. A second pick within two seconds starts
        // another TooolPick, and both read the latest saved number.
        ThirdPersoon.transform.position = new Vector3(25, 0, 8);
        ThirdPersoon.transform.rotation = Quaternion.Euler(0, 180, 0);
        ToolWarning.SetActive(false);
        toolsrotate.SetBool("rotate", false);
        joypad.SetActive(false);
        anim.SetTrigger("tool");
        PlayerPrefs.SetInt("ToolNum", Num);
        StartCoroutine(TooolPick());
    }
    void Racefun()
    {
        // Starts a race: fuel drains at once and the timer runs. The Race component is enabled and
        // the collision trigger disabled on MainCars[0], whatever car MNum selects. race2 chooses
        // between the start at (-257, 9, -79) with race2Cars and the start at (445, 0, 720) with
        // RaceCars and waypoint1.
        race = true;
        CP = false;
        RccCam.SetActive(true);
        RccCanvas.SetActive(true);
        fueldecrease = true;
        Timmer.loseTime = true;
        RaceCars.SetActive(true);
        MainCars[0].gameObject.GetComponent<Race>().enabled = true;
        int CNum = PlayerPrefs.GetInt("MNum");
        MainCars[CNum].SetActive(true);
        if (race2)
        {
            MainCars[CNum].transform.position = new Vector3(-257, 9, -79);
            MainCars[CNum].transform.rotation = Quaternion.Euler(0, 0, 0);
            MainCars[0].gameObject.GetComponent<carcollissionTrigger>().enabled = false;
            race2Cars.SetActive(true);
        }
        else
        {
            RaceCars.SetActive(true);
            MainCars[CNum].transform.position = new Vector3(445, 0,720);
            MainCars[CNum].transform.rotation = Quaternion.Euler(0, 0, 0);
            waypoint1.SetActive(true);
            race2Cars.SetActive(false);
            MainCars[0].gameObject.GetComponent<carcollissionTrigger>().enabled = false;
        }
    }
    public void OnPause()
    {
        // A time scale of 0.001 rather than 0 keeps frames running but stretches scaled waits: the
        // seven-second wait in OnComplete would take about 7000 real seconds. OnResume undoes both
        // changes.
        GradgePanel.SetActive(false);
        PausePanel.SetActive(true);
        AudioListener.volume = 0;
        Time.timeScale = 0.001f;
    }
    public void RccPuse()
    {
        PPused.SetActive(true);
        // Fuel draining is also switched off here, after RccFuel keeps whether it was on, and
        // RccResume records that the driving pause panel is the one OnResume has to close.
        Time.timeScale = 0.001f;
        AudioListener.volume = 0;
        RccFuel = fueldecrease;
        fueldecrease = false;
        RccResume = true;
    }
    public void OnResume()
    {
        AudioListener.volume = 1;
        Time.timeScale = 1;
        // RccResume decides which pause was active: the driving pause restores the fuel drain as
        // it was, otherwise the garage panel comes back.
        if (RccResume)
        {
            PPused.SetActive(false);
            RccResume = false;
            fueldecrease = RccFuel;
        }
        else
        {
            GradgePanel.SetActive(true);
            PausePanel.SetActive(false);
        }
    }
    public void Play()
    {
        // LoadScene finishes on the next frame, so the time scale and volume are reset before the
        // new scene starts, and its Start sets them again.
        SceneManager.LoadScene("GamePlay");
        Time.timeScale = 1;
        AudioListener.volume = 1;
    }
    public void OnHome()
    {
        // iscarselection is cleared before the LOADING scene loads because it is static.
        iscarselection = false;
        Application.LoadLevel("LOADING");
    }
    public void onrestart()
    {
        // level_number is left unchanged, so the reload replays the current level.
        AudioListener.volume = 1;
        Time.timeScale = 1;
        MainCars[PlayerPrefs.GetInt("MNum")].SetActive(true);
        Application.LoadLevel("GamePlay");
    }
    public void ONlevelCompleteRestart()
    {
        AudioListener.volume = 1;
        Time.timeScale = 1;
        // Completion has already advanced level_number, so it is put one back to replay the level.
        PlayerPrefs.SetInt("level_number", PlayerPrefs.GetInt("level_number") - 1);
        // For example, finishing level 4 stored 5. This writes 4 back, so LevelSelection opens
        // level 4 again.
        Application.LoadLevel("GamePlay");
    }
    public void OnPushDown()
    {
        // Hides the joypad and blocks pausing while an action runs, and Update uses ispushed to
        // fill the bar. Only the first matching flag in the chain below picks the animation, in
        // the order welding, light repair, hammer, oil, filter, tyre.
        joypad.SetActive(false);
        pPausebtn.interactable = false;
        ispushed = true;

        // Level 8 has no action flag, so its push plays the tool animation and also starts
        // completion through camswitch, one second plus the completion wait.
        if (PlayerPrefs.GetInt("level_number") == 8)
        {
            print("hilllo");
            anim.SetTrigger("tool");
            StartCoroutine(camswitch());
        }



        if (isweldingAnimation)
        {
            anim.SetBool("Welding", true);
        }
        else if (islightreparingAnimation)
        {
            anim.SetBool("secrew", true);
        }
        else if (ishammer)
        {
            anim.SetBool("hammer", true);
            soundOfHammer.SetActive(true);
        }
        else if (isoilchange)
        {
            anim.SetBool("secrew",true);
        }
        else if (isfilerchange)
        {
            print("toolMi");
            anim.SetTrigger("tool");
        }
        else if (istyrecheck)
        {
            anim.SetTrigger("tyre");
            print("tyre");
        }
    }

    public void OnPushUp()
    {
        // Releasing resets the bar to 0 and clears the welding, screwdriver, hammer and paint
        // bools and the hammer sound, so a stage must be held through in one push.
        weldingFire.SetActive(false);
        ispushed = false;
        Rbar.SetActive(false);
        ReparingBar.value = 0;
        anim.SetBool("Paint", false);
        anim.SetBool("Welding", false);
        anim.SetBool("secrew", false);
        anim.SetBool("hammer", false);
        soundOfHammer.SetActive(false);
    }
    public void okbtn()
    {
        // Hands over the garage like objpanelSwitch; joystick hides the objective panel itself.
        Machenic.SetActive(false);
        StartCoroutine(joystick());
    }
    public void settingbtn()
    {
        // The timer stops while settings are open and restarts on exit, whether or not it ran
        // before.
        settingpanel.SetActive(true);
        Timmer.loseTime = false;
    }
    public void oNExitsetting()
    {
        settingpanel.SetActive(false);
        Timmer.loseTime = true;
    }
    public void paint()
    {
        // Painting does not use the bar: paintWait waits 5 seconds, camswitch 1 more and
        // OnComplete 7 more. The complete panel appears about 13 seconds after this call.
        PaintPointer.SetActive(false);
        shower.SetActive(true);
        anim.SetTrigger("Paint");
        joypad.SetActive(false);
        painclick.SetActive(false);
        StartCoroutine(paintWait());
    }
    public void vinyalFunction(int Num)
    {

        // Saves Num as VNYLNUM first, then, for the car chosen by MNum, hides choices 1 to 4 and
        // shows choice Num. A Num outside 1 to 4, or an MNum above 3, is saved but changes nothing
        // on screen. The main car shows the saved vinyl through Start on the next load.
        int CNum = PlayerPrefs.GetInt("MNum");

        PlayerPrefs.SetInt("VNYLNUM", Num);
        if (CNum == 0)
        {
            if (Num==1)
            {
                for (int i = 1; i <= 4; i++)
                {
                    Car1vinyal[i].SetActive(false);
                }
                Car1vinyal[1].SetActive(true);
            }
            else if (Num == 2)
            {
                for (int i = 1; i <= 4; i++)
                {
                    Car1vinyal[i].SetActive(false);
                }
                Car1vinyal[2].SetActive(true);
            }
            else if (Num == 3)
            {
                for (int i = 1; i <= 4; i++)
                {
                    Car1vinyal[i].SetActive(false);
                }
                Car1vinyal[3].SetActive(true);
            }
            else if (Num == 4)
            {
                for (int i = 1; i <= 4; i++)
                {
                    Car1vinyal[i].SetActive(false);
                }
                Car1vinyal[4].SetActive(true);
            }

        }

        else if (CNum == 1)
        {
            if (Num == 1)
            {
                for (int i = 1; i <= 4; i++)
                {
                    Car2vinyal[i].SetActive(false);
                }
                Car2vinyal[1].SetActive(true);
            }
            else if (Num == 2)
            {
                for (int i = 1; i <= 4; i++)
                {
                    Car2vinyal[i].SetActive(false);
                }
                Car2vinyal[2].SetActive(true);
            }
            else if (Num == 3)
            {
                for (int i = 1; i <= 4; i++)
                {
                    Car2vinyal[i].SetActive(false);
                }
                Car2vinyal[3].SetActive(true);
            }
            else if (Num == 4)
            {
                for (int i = 1; i <= 4; i++)
                {
                    Car2vinyal[i].SetActive(false);
                }
                Car2vinyal[4].SetActive(true);
            }

        }
        else if (CNum == 2)
        {
            if (Num == 1)
            {
                for (int i = 1; i <= 4; i++)
                {
                    Car3vinayl[i].SetActive(false);
                }
                Car3vinayl[1].SetActive(true);
            }
            else if (Num == 2)
            {
                for (int i = 1; i <= 4; i++)
                {
                    Car3vinayl[i].SetActive(false);
                }
                Car3vinayl[2].SetActive(true);
            }
            else if (Num == 3)
            {
                for (int i = 1; i <= 4; i++)
                {
                    Car3vinayl[i].SetActive(false);
                }
                Car3vinayl[3].SetActive(true);
            }
            else if (Num == 4)
            {
                for (int i = 1; i <= 4; i++)
                {
                    Car3vinayl[i].SetActive(false);
                }
                Car3vinayl[4].SetActive(true);
            }

        }
        else if (CNum == 3)
        {

            if (Num == 1)
            {
                for (int i = 1; i <= 4; i++)
                {
                    car4Vinyal[i].SetActive(false);
                }
                car4Vinyal[1].SetActive(true);
            }
            else if (Num == 2)
            {
                for (int i = 1; i <= 4; i++)
                {
                    car4Vinyal[i].SetActive(false);
                }
                car4Vinyal[2].SetActive(true);
            }
            else if (Num == 3)
            {
                for (int i = 1; i <= 4; i++)
                {
                    car4Vinyal[i].SetActive(false);
                }
                car4Vinyal[3].SetActive(true);
            }
            else if (Num == 4)
            {
                for (int i = 1; i <= 4; i++)
                {
                    car4Vinyal[i].SetActive(false);
                }
                car4Vinyal[4].SetActive(true);
            }

        }
    }
    public void ApplayVinal()
    {
        // Confirms the vinyl: closes the panel, switches to the view camera and starts completion.
        vnyalpanel.SetActive(false);
        Changebtn.SetActive(false);
        charcam.SetActive(false);
        viewCam.SetActive(true);
        StartCoroutine(OnComplete());
    }
    public void RemoveVnyl()
    {
        // Hides choices 1 to 4 on all four cars, whichever one is selected, and saves 0.
        // Completion follows one second later through camswitch.
        for(int i =1; i<=4; i++)
        {
            Car1vinyal[i].SetActive(false);
            Car2vinyal[i].SetActive(false);
            Car3vinayl[i].SetActive(false);
            car4Vinyal[i].SetActive(false);
        }
        PlayerPrefs.SetInt("VNYLNUM", 0);
        Changebtn.SetActive(false);
        vnyalpanel.SetActive(false);
        StartCoroutine(camswitch());
    }
    public void OnVnyChange()
    {
        vinyalbtn.SetActive(true);
        Changebtn.SetActive(false);
    }
    public void OnNext()
    {
        // isnextClick is set before the GUI scene loads, and because it is static it can be read
        // there.
        isnextClick = true;
        loadingcanvas.SetActive(true);
        SceneManager.LoadScene("GUI");
    }
    public void StartingOKbtn()
    {
        // Closes the starting objective and starts the fuel drain, as rcobjhide does after eight
        // seconds, but without resetting FuelBar.
        Startingobjpanel.SetActive(false);
        fueldecrease = true;
        rcccanvbtns.SetActive(true);
    }
    public void vsoundOn()
    {
        // These two only swap which sound button shows. Start, OnResume, Play and the restarts set
        // the volume back to 1.
        AudioListener.volume = 1;
        soundon.SetActive(false);
        sounoff.SetActive(true);

    }
    public void vsoundoff()
    {
        AudioListener.volume = 0;
        sounoff.SetActive(false);
        soundon.SetActive(true);
    }

    public void servicestationcall()
    {
        // The same garage entry that Update starts when GaradgeMode is raised.
        StartCoroutine(ReparingTask());

    }

    void thirdobj()
    {
        // Runs two seconds after the level 1 filter change. Setting obj3 while clearing obj1 and
        // obj2 makes Update's third-stage branch the active one. Tools 0 to 9 go back to the
        // garage, and the hint text is set only for level 1, where TooolPick expects tool 6 next.
        pPausebtn.interactable = true;
        obj3 = true;
        tasktow.color = new Color(0, 128, 0);
        oilpointer.SetActive(false);
        joypad.SetActive(true);

        isfilerchange = false;
        anim.SetBool("Paint", false);
        anim.SetBool("Welding", false);
        anim.SetBool("secrew", false);
        anim.SetBool("hammer", false);
        soundOfHammer.SetActive(false);
        PushBTN.SetActive(false);
        obj1 = false;
        ReparingBar.value = 0;
        Rbar.SetActive(false);
        isoilchange = false;
        for (int i = 0; i <= 9; i++)
        {
            cahrTools[i].SetActive(false);
            GradgeTools[i].SetActive(true);
        }
        WeldingPointer.SetActive(false);
        PaintPointer.SetActive(false);
        RepairnigPointer.SetActive(false);
        vinyalPointer.SetActive(false);
        hammerPointer.SetActive(false);
        oilpointer.SetActive(false);
        ToolsPointer.SetActive(true);
        obj2 = false;
        int LvlNum = PlayerPrefs.GetInt("level_number");
        todoImg.SetActive(true);
        if (LvlNum == 1)
        {
            ToolsMsg.text = "Pick Wrench Tool";

        }
       
    }
    public void rcobjhide()
    {
        // Invoked eight seconds after CheckPoints starts. It resets FuelBar to 90, so the drive
        // fails after about 89 seconds.
        Startingobjpanel.SetActive(false);
        fueldecrease = true;
        FuelBar.value = 90;
    }
    public void taskGon()
    {
        task.SetBool("T", true);
    }
    public void taskgof()
    {
        task.SetBool("T", false);
    }
    IEnumerator ReparingTask()
    {
        // After a 0.001-second wait, switches from driving to the garage. Clearing GaradgeMode
        // ends Update's garage branch, the repairing car for MNum appears, and the garage camera
        // replaces the driving camera and canvas.
        yield return new WaitForSeconds(0.001f);
        InstructionPanel.SetActive(false);
        singlegameplay.GaradgeMode = false;
        GeradgeTrigger.RotateTyre = true;
        ReparingCars[PlayerPrefs.GetInt("MNum")].SetActive(true);
        RccCanvas.SetActive(false);
        RccCam.SetActive(false);
        GradgeCam.SetActive(true);
    }
    IEnumerator CheckPoints()
    {
        // Marks a checkpoint drive with CP true and race false, then shows the level, the car, its
        // collision trigger, the driving camera and the starting panel. Fuel starts draining only
        // when rcobjhide or StartingOKbtn runs.
        CP = true;
        race = false;
        yield return new WaitForSeconds(0.001f);
        // Level 32 also enables levels[4], the object level 4 uses.
        if (PlayerPrefs.GetInt("level_number") == 32)
        {
            levels[4].SetActive(true);
        }
        else
        {
            levels[PlayerPrefs.GetInt("level_number")].SetActive(true);
        }
        MainCars[PlayerPrefs.GetInt("MNum")].SetActive(true);
        Startingobjpanel.SetActive(true);

        MainCars[0].gameObject.GetComponent<carcollissionTrigger>().enabled = true;
        RccCam.SetActive(true);
        RccCanvas.SetActive(true);
        Invoke("rcobjhide", 8);
    }
    IEnumerator joystick()
    {
        // Starts the first tool stage: hands over the controls, music and timer, raises the
        // repairing car to (20, 5.25, 56) facing 180 degrees, and writes the first hint for the
        // level. Levels without a case keep the previous hint text. TooolPick later lowers the car
        // to a height of 2 or 3.
        yield return new WaitForSeconds(0.001f);
        manwork = true;
        obhectivePanel.SetActive(false);
        GradgePanel.SetActive(true);
        joypad.SetActive(true);
        Mmusic.SetActive(true);
        Timmer.loseTime = true;
        ToolsPointer.SetActive(true);
        ReparingCars[PlayerPrefs.GetInt("MNum")].transform.position = new Vector3(20, 5.25f, 56);
        ReparingCars[PlayerPrefs.GetInt("MNum")].transform.rotation = Quaternion.Euler(0, 180, 0);
        int LvlNum = PlayerPrefs.GetInt("level_number");
        todoImg.SetActive(true);
        if (LvlNum == 1)
        {
            ToolsMsg.text = " Pick oil Cane ";

        }
        else if (LvlNum == 2 || LvlNum == 33)
        {
            ToolsMsg.text = "Pick Welding Tool  ";

        }
        else if (LvlNum == 3)
        {
            ToolsMsg.text = "Pick SecrewDriver ";
        }
        else if (LvlNum == 5)
        {
            ToolsMsg.text = "Pick Welding Tool ";

        }
        else if (LvlNum == 7)
        {
            ToolsMsg.text = "Pick Hammer Tool  ";
        }
        else if (LvlNum == 8)
        {
            ToolsMsg.text = " Pick Battery ";

        }
        else if (LvlNum == 9)
        {
            ToolsMsg.text = "Pick Hammer Tool";
        }
        else if (LvlNum == 12)
        {
            ToolsMsg.text = "Pick Hammer Tool From Table ";
        }
        else if (LvlNum == 14)
        {
            ToolsMsg.text = "Pick Secrew Driver ";
        }
    }
    IEnumerator paintWait()
    {
        // Clearing obj2 and obj3, with obj1 already false, stops any further push from advancing a
        // stage while the camera switch and completion wait run.
        yield return new WaitForSeconds(5);
        changeColor = true;
        shower.SetActive(false);
        obj2 = false;
        obj3 = false;
        StartCoroutine(camswitch());
    }
    IEnumerator camswitch()
    {
        // A shared end step for painting, the tyre check, vinyl removal and level 8. One second
        // later the view camera replaces the character camera and OnComplete starts.
        yield return new WaitForSeconds(1);
        charcam.SetActive(false);
        viewCam.SetActive(true);
        StartCoroutine(OnComplete());
    }
    IEnumerator objective1Completed()
    {
        // Turns the first task green, then clears every action flag, pointer and the bar, returns
        // tools 0 to 10 to the garage and sets obj2, so the next pick and push belong to the
        // second stage. The hint text is set only for the levels listed.
        Taskone.color = new Color(0, 128, 0);
        yield return new WaitForSeconds(0.001f);
        anim.SetBool("Paint", false);
        anim.SetBool("Welding", false);
        anim.SetBool("secrew", false);
        anim.SetBool("hammer", false);
        soundOfHammer.SetActive(false);
        PushBTN.SetActive(false);
        obj1 = false;
        ReparingBar.value = 0;
        Rbar.SetActive(false);
        isoilchange = false;
        for (int i = 0; i <= 10; i++)
        {
            cahrTools[i].SetActive(false);
            GradgeTools[i].SetActive(true);
        }
        islightreparingAnimation = false;
        ishammer = false;
        ispaintingAnimation = false;
        isweldingAnimation = false;
        isfilerchange = false;
        isoilchange = false;
        WeldingPointer.SetActive(false);
        PaintPointer.SetActive(false);
        RepairnigPointer.SetActive(false);
        vinyalPointer.SetActive(false);
        hammerPointer.SetActive(false);
        oilpointer.SetActive(false);
        ToolsPointer.SetActive(true);
        obj2 = true;
        int LvlNum = PlayerPrefs.GetInt("level_number");
        todoImg.SetActive(true);
        if (LvlNum == 0)
        {
            ToolsMsg.text = "Pick Paint Tool";

        }
        else if (LvlNum == 1)
        {
            ToolsMsg.text = "Pick Oil filter";

        }
        else if (LvlNum == 2 || LvlNum == 33)
        {
            ToolsMsg.text = "Pick Paint Tool";

        }
        else if (LvlNum == 3)
        {
            ToolsMsg.text = "Pick Hammer Tool";
        }
        else if (LvlNum == 5)
        {
            ToolsMsg.text = "Pick Paint Tool";

        }
      
        else if (LvlNum == 7)
        {
            ToolsMsg.text = "Pick Vinyl Cover";
        }
        else if (LvlNum == 9)
        {
            ToolsMsg.text = "Pick Shock Absorber";
        }
        else if (LvlNum == 10)
        {
            ToolsMsg.text = "Pick Paint Tool";
        }
        else if (LvlNum == 12)
        {
            ToolsMsg.text = "Pick Vinyl Cover";
        }
        else if (LvlNum == 14)
        {
            ToolsMsg.text = "Pick Paint Tool";
        }
    }
   
    void switch2()
    {
        // Part of the level 15 accident scene: the fader plays its "p" trigger and stch runs one
        // second later.
        fader.SetTrigger("p");
        Invoke("stch", 1);
    }
    void stch()
    {
        // Finds the accident texts again by name and hides them, swaps the accident object for the
        // damaged car, and restores the driving buttons and camera before starting the fuel drain.
        print("Disable Text Panel Level 16");
        GameObject.Find("AccidentPanel").gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().enabled = false;
        GameObject.Find("AccidentPanel").gameObject.transform.GetChild(1).gameObject.GetComponent<Text>().enabled = false;
        accidentedCar.SetActive(true);
        accident.SetActive(false);
        rcbtnholder.SetActive(true);
        RccCam.SetActive(true);
        fueldecrease = true;
    }
    IEnumerator OnComplete()
    {
        // Mutes audio, hides the garage panel and stops the timer at once. After 7 seconds it
        // saves the vinyl as VVNYLNUM, calls PauseWinPanel unless the fail path already called
        // LosserPanel, raises level_number and shows the complete panel. fueldecrease is cleared
        // only after the wait.
        AudioListener.volume = 0;
        GradgePanel.SetActive(false);
        Timmer.loseTime = false;
        yield return new WaitForSeconds(7);
        PlayerPrefs.SetInt("VVNYLNUM", PlayerPrefs.GetInt("VNYLNUM"));
        print("PLAY UI WIN_AD");
        if (!adsfalse)
        {
            adsfalse = true;
            AdsScript.inst.PauseWinPanel();
        }
        // Unlocklevel guards the increment, so if two completions finish in one scene load, level
        // 4 still becomes 5 and not 6.
        if (Unlocklevel)
        {
            PlayerPrefs.SetInt("level_number", PlayerPrefs.GetInt("level_number") + 1);
        }
        Unlocklevel = false;
        MainCharactor.SetActive(false);
        GradgePanel.SetActive(false);
        CompletePanel.SetActive(true);
        fueldecrease = false;
        MainCars[PlayerPrefs.GetInt("MNum")].SetActive(false);
    }
}
