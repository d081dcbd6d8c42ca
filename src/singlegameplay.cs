/*
 * Parking goal. While a collider tagged gadi stays inside, the trigger fills a progress slider and
 * pauses the fuel drain. When the slider reaches 20, the level completes: after one second it
 * records the level, mutes audio, nearly freezes time and swaps the canvases to the complete
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;


public class singlegameplay : MonoBehaviour
{
    public GameObject ParkingBar;
    public GameObject CompletePanel, PanelCanvas, RcCanvas, rcccam, viewcam, handebrak;
    public GameObject[] MainCars;
    public Slider PBar;
    public static bool GaradgeMode = false;
    private bool adsfalse, unlock = true, parked;

    void Start()
    {
        PBar.value = 0f;
    }


    void Update()
    {

    }

    void OnTriggerEnter(Collider Target)
    {
        if (Target.tag == "gadi")
        {
            ParkingBar.SetActive(true);
            PlayUI.fueldecrease = false;
            handebrak.SetActive(true);
        }
    }

    void OnTriggerStay(Collider Target)
    {
        if (Target.tag == "gadi")
        {
            // At 4 per second the bar reaches 20 after about 5 seconds inside. A Slider clamps
            // value to its maxValue, so PBar's maxValue must be at least 20 or completion never
            // fires.
            PBar.value += 4f * Time.deltaTime;
            // parked starts the completion once, though the value stays 20 or more until it runs.
            if (PBar.value >= 20f && !parked)
            {
                parked = true;
                PlayUI.fueldecrease = false;
                StartCoroutine("AfterOuterTrigger");
            }
        }
    }
    void OnTriggerExit(Collider Tragert)
    {
        // Any collider leaving resets the bar and turns fuel drain back on, not only gadi.
        PBar.value = 0f;
        ParkingBar.SetActive(false);
        PlayUI.fueldecrease = true;
    }

    IEnumerator AfterOuterTrigger()
    {
        yield return new WaitForSeconds(1f);
        PBar.value = 0f;
        ParkingBar.SetActive(false);
        if(unlock == true)
        {
            PlayerPrefs.SetInt("level_number", PlayerPrefs.GetInt("level_number") + 1);
            unlock = false;
        }
        AudioListener.volume = 0f;
        // Time is slowed to 0.001 and not stopped, and the wait above has already finished.
        // playerScript's Start sets it back to 1.
        Time.timeScale = 0.001f;
        RcCanvas.SetActive(false);
        PanelCanvas.SetActive(true);
        CompletePanel.SetActive(true);
        print("SINGLE GAMEPLAY WIN_AD");
        if (!adsfalse)
        {
            adsfalse = true;
            AdsScript.inst.PauseWinPanel();
        }
    }
}
