/*
 * Counts timeLeft down once a second after the static loo flag is set, showing it as mm:ss on four
 * texts. At zero it mutes audio, shows the fail panel and asks AdsScript for the loser ad once.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class newTimmer : MonoBehaviour
{

	public int timeLeft = 150;
	public Text countdownText;
	public Text PANEL1,PANEL2,PANEL3;
	public GameObject failpanel;
	public static bool loo;
	private bool adsfalse;

	void Start()
	{
		AudioListener.volume = PlayerPrefs.GetFloat ("sound");
	}

	void Update()
	{
		if (loo) 
		{
			StartCoroutine ("LoseTime");
		}
		// Integer division splits the seconds, so 150 shows as "02:30".
		float minutes = Mathf.FloorToInt (timeLeft / 60);
		float seconds = Mathf.FloorToInt (timeLeft % 60);
		countdownText.text = minutes.ToString ("00") + ":" + seconds.ToString ("00");
		PANEL1.text = minutes.ToString ("00") + ":" + seconds.ToString ("00");
		PANEL2.text = minutes.ToString ("00") + ":" + seconds.ToString ("00");
		PANEL3.text = minutes.ToString ("00") + ":" + seconds.ToString ("00");
		if (timeLeft <= 0) 
		{
			AudioListener.volume = 0;
			StopCoroutine ("LoseTime");
			failpanel.SetActive (true);
			print ("NEW TIMER FAIL_AD");

			if (!adsfalse) 
			{
				adsfalse = true;
				AdsScript.inst.LosserPanel ();
			}
		}
	}

	IEnumerator LoseTime()
	{
		// Clearing loo here means each time the flag is set, Update starts just one coroutine.
		loo = false;
		while (loseTime) 
		{
			yield return new WaitForSeconds (1);
			timeLeft--;
		}
	}

	public static bool loseTime = true;
}
