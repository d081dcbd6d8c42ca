/*
 * Runs the garage work stations from the player's side. Entering a tagged trigger hides the
 * joystick, locks the pause button and usually snaps ThirdPersoon to a fixed spot, then shows that
 * station's UI. OnTriggerStay holds some of those poses, and OnTriggerExit hides the shared panels
 * again. UI buttons then step through the engine job in this order: bonetfun, Engineupfun,
 * engconfingefun, enginReturnfun. After a delay, the last one runs bnt and then OnComplete, which
 * records the level and shows the win panel. Update watches the static ColorSelection.IsPaintbtnOn
 * flag to move from colour picking to painting.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using Random = UnityEngine.Random;

public class playerScript : MonoBehaviour
{   
    public GameObject ToolsButtons;
    public GameObject PushBtn;
    public GameObject colorpick;
    public GameObject ReparingPointer;
    public GameObject PaintPointer;
    public GameObject weldingPointer;
    public GameObject paintbtn;
    public GameObject vnylbtn;
    public GameObject vnylpanel;
    public GameObject player;
    public GameObject ThirdPersoon;
    public GameObject joystick;
    public GameObject upbtn;
    public Animator anim;
    public Animator bonet;
    public Transform looktable;
    public Transform Carlook;
    public bool isPaintbtn;
    public bool up = true;
    public UnityEngine.UI.Button pausebtn;
    public Animator bntup;
    public Animator Enginelift;
    public GameObject bntupbtn;
    public GameObject enginebtn;
    public GameObject engine1;
    public GameObject engine2;
    public GameObject enginePointer;
    public GameObject scrollerview;
    public GameObject enginepointer2;
    public GameObject enginepointer3;
    public GameObject enginereturnbtn;
    public static bool pushbtn = false;
    public GameObject CompletePanel, GradgePanel;
    private bool adsfalse;
    bool Unlocklevel = true;
    void Start()
    {
        // Puts the time scale back to 1, since a finished level elsewhere (singlegameplay) leaves
        // it at 0.001.
        Time.timeScale = 1f;
    }
    void Update()
    {
        if (ColorSelection.IsPaintbtnOn)
        {
            // The flag is cleared before the coroutine starts, so one press starts Painting once
            // and not on every frame.
            ColorSelection.IsPaintbtnOn = false;
            StartCoroutine("Painting");
        }
    }
    void OnTriggerEnter(Collider target)
    {
        // These two lines run for every tag. In this class only Engineupfun and engconfingefun
        // turn the joystick back on; OnTriggerExit restores only the pause button.
        joystick.SetActive(false);
        pausebtn.interactable = false;
        if (target.tag == "tools")
        {
            anim.SetBool("rotate", true); 
            Debug.Log("triggered");
            ToolsButtons.SetActive(true);
        }
        else if (target.tag == "welding")
        {
            Debug.Log("triggered");
            // Each station moves ThirdPersoon to a fixed world position and yaw, so the player
            // faces the work spot whatever angle they walked in from.
            ThirdPersoon.transform.position = new Vector3(20f, 0.04f, 57f);
            ThirdPersoon.transform.rotation = Quaternion.Euler(0, 180f, 0);
            PushBtn.SetActive(true);
        }

        else if (target.tag == "Reparing")
        {
            PushBtn.SetActive(true);
            ThirdPersoon.transform.position = new Vector3(22f,0.04f, 49f);
            ThirdPersoon.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        }
        else if (target.tag == "Paint")
        {         
            Debug.Log("triggered");
            colorpick.SetActive(true);
        }

        else if (target.tag == "Vnyl")
        {
            ThirdPersoon.transform.position = new Vector3(13f, 0.04f, 56f);
            ThirdPersoon.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            vnylpanel.SetActive(true);
        }
        else if (target.tag == "Paint")
        {
            Debug.Log("triggered");
            paintbtn.SetActive(true);
        }
        else if (target.tag == "hammer")
        {
            Debug.Log("triggered");
            ThirdPersoon.transform.position = new Vector3(15f, 0.04f, 56f);
            ThirdPersoon.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            PushBtn.SetActive(true);
        }

        else if (target.tag == "oil")
        {
            ThirdPersoon.transform.position = new Vector3(20f, 0.04f, 48.13f);
            ThirdPersoon.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
            Debug.Log("triggered");
            // up is cleared on the first entry whether or not upbtn is pressed. The first visit
            // offers the bonnet button, and any later entry goes straight to PushBtn.
            if (up == true)
            {
                up = false;
                upbtn.SetActive(true);
            }
            else
            {
                PushBtn.SetActive(true);
            }
        }
       else if (target.tag == "tyre")
        {
            ThirdPersoon.transform.position = new Vector3(16f, 0.04f, 52f);
            ThirdPersoon.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            PushBtn.SetActive(true);
        }
        else if (target.tag == "E")
        {
            joystick.SetActive(false);
            // The tags E, EN and ENN are the stops of the engine job; the button each one shows
            // matches the next handler in the sequence.
            bntupbtn.SetActive(true);
            ThirdPersoon.transform.position = new Vector3(28f, 0.04f, 18f);
            ThirdPersoon.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        }
        else if (target.tag == "EN")
        {
            joystick.SetActive(false);
            scrollerview.SetActive(true);
        }
        else if (target.tag == "ENN")
        {
            joystick.SetActive(false);
            enginereturnbtn.SetActive(true);
            ThirdPersoon.transform.position = new Vector3(29f, 0.04f, 28f);
            ThirdPersoon.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        }
    }
    public void onup()
    {
        // Sets the same up flag as the first oil visit, so the station goes straight to PushBtn
        // from then on.
        bonet.SetTrigger("up");
        upbtn.SetActive(false);
        joystick.SetActive(false);
        up = false;
        PushBtn.SetActive(true);
    }
    void OnTriggerStay(Collider target)
    {
        // Stay runs on every physics step inside the trigger, so these poses are put back if
        // anything moves the player while there.
        if (target.tag == "Reparing")
        {
            ThirdPersoon.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        }
        else if (target.tag == "Vnyl")
        {
             ThirdPersoon.transform.position = new Vector3(13f, 0.0f, 56f);
             ThirdPersoon.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        }
        else if (target.tag == "Paint")
        {
            joystick.SetActive(false);
            ThirdPersoon.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        }
    }
    IEnumerator Painting()
    {
        // The very short wait puts off the panel swap until a later frame.
        yield return new WaitForSeconds(0.001f);
        paintbtn.SetActive(true);
        colorpick.SetActive(false);
    }
    void OnTriggerExit(Collider target)
    {
        // Runs whatever tag is left. paintbtn, bntupbtn, scrollerview and enginereturnbtn are not
        // hidden here.
        anim.SetBool("rotate", false);
        pausebtn.interactable = true;
        PushBtn.SetActive(false);
        colorpick.SetActive(false);
        vnylpanel.SetActive(false);
        upbtn.SetActive(false);
    }
    public void bonetfun()
    {
        // This is the first engine step: it raises the bonnet and offers the engine lift button.
        bntupbtn.SetActive(false);
        bntup.SetBool("up", true);
        enginebtn.SetActive(true);
    }
    public void Engineupfun()
    {
        enginebtn.SetActive(false);
        // Swaps the engine models, lifts them, and moves the guide from enginePointer to
        // enginepointer2. It brings the joystick back so the player can walk to the next stop.
        engine1.SetActive(false);
        engine2.SetActive(true);
        Enginelift.SetBool("E", true);
        enginePointer.SetActive(false);
        joystick.SetActive(true);
        enginepointer2.SetActive(true);
    }
    public void engconfingefun()
    {
        enginereturnbtn.SetActive(false);
        scrollerview.SetActive(false);
        // Moves the guide from enginepointer2 to enginepointer3.
        enginepointer2.SetActive(false);
        enginepointer3.SetActive(true);
        joystick.SetActive(true);
    }
    public void enginReturnfun()
    {
        enginereturnbtn.SetActive(true);
        Enginelift.SetBool("E", false);

        // Invoke and StartCoroutine here are called by method name as a string, so renaming bnt,
        // OnComplete or Painting silently stops them from running.
        Invoke("bnt", 2f);
    }
    void bnt()
    {
        bntup.SetBool("up", false);
        StartCoroutine("OnComplete");
    }
    IEnumerator OnComplete()
    {
        // Sets global audio to zero, which stays in force until something sets
        // AudioListener.volume again.
        AudioListener.volume = 0;
        GradgePanel.SetActive(false);
        Timmer.loseTime = false;
        yield return new WaitForSeconds(2);
        // Unlocklevel makes the increment happen once per instance. For example, level_number 3
        // becomes 4, and a key that was never set reads 0 and becomes 1.
        if(Unlocklevel == true)
        PlayerPrefs.SetInt("level_number", PlayerPrefs.GetInt("level_number") + 1);
        Unlocklevel = false;
        CompletePanel.SetActive(true);
        print("PLAYER SCR COMPLETE_AD");
        // adsfalse lets PauseWinPanel be called only once, even if OnComplete runs again.
        if (!adsfalse)
        {
            adsfalse = true;
            AdsScript.inst.PauseWinPanel();
        }
    }

}
