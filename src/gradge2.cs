/*
 * Runs the garage screen for levels 5, 6 and 10 to 13. Start shows the saved number plate and
 * vinyl, resets the "count" and "jbcount" keys, and lets levelSelection fill the objective texts
 * and unlock the first tool button. Buying a part with buyfun takes its price from the "doller"
 * key and opens that part's editor through toolsfunction. Applybtn then closes every editor and
 * adds one to "count". When "count" reaches 2, the Completelevel coroutine shows the complete
 * panel, requests the win ad once, raises "level_number" and pays the reward for the new level.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Collections;
using DG.Tweening;
using UnityEngine.Advertisements;

public class gradge2 : MonoBehaviour
{
	public GameObject instructionPanel, pasuePanel, CompletePanel, GradgePanel, cam;
	public GameObject bumperpanel, mattpanel, tools1, tools2, reparing2panel, oldreparing2panel, purchasepanel, selectRight, g2,
	gearboxpanel, clutchplatespanel, breakpadspanel, steeringassemblypael, radiatorpanel, radiatorfanpanel, toolswarning, odlreparingPanel, oldpartsMarket, tick,
	Numplatespanel;
	public Text obj1txt, obj2txt, obj3txt, upgrades, toolPrice, D1,D2, D3, D4;
	/// <summary>
	/// Numplates needs at least three entries, Car1vinyal four and Carbumper two, because the
	/// selection loops walk those index ranges.
	/// </summary>
	public GameObject[] Numplates, Car1vinyal, Carbumper;
	/// <summary>
	/// obj2 reaches index 12, so at least thirteen buttons must be assigned.
	/// </summary>
	public Button[] toolsbtns;
	public Animator taskpanelbox, tools, rimbox, Numplatesbox, taillightpanel, vpanel, hoodpanel, tools2anim;
	/// <summary>
	/// This is a working copy of the "count" key. Every increment first reads the stored value, so
	/// the key holds the running total rather than this field.
	/// </summary>
	private int counter;

	/// <summary>
	/// Set once the win ad has been requested, so a repeated Completelevel in this instance does
	/// not request it again.
	/// </summary>
	private bool adsfalse;
	private bool purchased;
	/// <summary>
	/// Starts true and is cleared at the end of Completelevel, so the level advance and the reward
	/// happen at most once per instance.
	/// </summary>
	private bool unlock = true;

	void Start()
	{
		// Cleared here and set to 1 by Applybtn once a part has been applied.
		PlayerPrefs.SetInt ("jbcount", 0);
		Time.timeScale = 1;
		// The index comes from pateSelection. A missing key reads as 0, so plate 0 shows by
		// default; the same holds for the vinyl below.
		Numplates [PlayerPrefs.GetInt ("NumPlates")].SetActive (true);
		Car1vinyal [PlayerPrefs.GetInt ("VNYLNUM")].SetActive (true);
		// Reset so that the completion check in Applybtn counts from zero in this scene.
		PlayerPrefs.SetInt ("count", 0);
		levelSelection ();
	}

	void Update()
	{

	}


	/// <summary>
	/// Each supported level gets a part name, a percentage and a second part name, and obj1 unlocks
	/// its first button. Any other level keeps the texts as placed in the scene and unlocks
	/// nothing.
	/// </summary>
	void levelSelection() //objectives activation
	{
		int leve = PlayerPrefs.GetInt ("level_number");
		if (leve == 5) {
			obj1txt.text = " Number Plate ";
			obj2txt.text = "15%";
			obj3txt.text = "Rim ";
			obj1 ();
		}
		if (leve == 6) {
			obj1txt.text = "Vinyl ";
			obj2txt.text = "25%";
			obj3txt.text = "Hood Color";
			obj1 ();
		}
		if (leve == 10) {
			obj1txt.text = "Matt ";
			obj2txt.text = "32%";
			obj3txt.text = "Front Bumper";
			obj1 ();
		}
		if (leve == 11) {
			obj1txt.text = " Radiator ";
			obj2txt.text = "22%";
			obj3txt.text = " Radiator Fan ";
			obj1 ();
		}
		if (leve == 12) {
			obj1txt.text = " Brake Disk ";
			obj2txt.text = "30%";
			obj3txt.text = " Clutch Plates ";
			obj1 ();
		}
		if (leve == 13) {
			obj1txt.text = " Gear Box";
			obj2txt.text = "50%";
			obj3txt.text = " Steering Rack";
			obj1 ();
		}
	}
		
	/// <summary>
	/// Opens the editor for one part: 0 plates, 1 rim, 2 vinyl, 3 hood, 4 matt, 5 bumper, 6 to 11
	/// the mechanical panels and 100 tail lights. Some editors are driven by animator bools and
	/// others by activating a panel; Applybtn reverses all of them. Any other number only enables
	/// the orbit camera and hides the old parts market.
	/// </summary>
	public void toolsfunction(int num)
	{
		// Enabled while an editor is open; Applybtn disables it again.
		cam.gameObject.GetComponent<RCC_CameraOrbit>().enabled = true;
		oldpartsMarket.SetActive (false);
		if (num == 0) {
			Numplatespanel.SetActive (true);
			Numplatesbox.SetBool ("plates", true);
		}
		else if (num == 1) {
			rimbox.SetBool ("rim", true);
		}
		else if (num == 100) {
			taillightpanel.SetBool ("BL", true);

		}
		else if (num == 2) {
			vpanel.SetBool ("V", true);

		}
		else if (num == 3) {
			hoodpanel.SetBool ("h", true);
		}
		else if (num == 5) {
			bumperpanel.SetActive (true);
		}
		else if (num == 4) {
			mattpanel.SetActive (true);
		}
		else if (num == 6) {
			radiatorpanel.SetActive (true);
		}
		else if (num == 7) {
			radiatorfanpanel.SetActive (true);
		}
		else if (num == 8) {
			breakpadspanel.SetActive (true);
		}
		else if (num == 9) {
			clutchplatespanel.SetActive (true);
		}
		else if (num == 10) {
			gearboxpanel.SetActive (true);
		}
		else if (num == 11) {
			steeringassemblypael.SetActive (true);
		}
	}

	/// <summary>
	/// Saves the choice under "VNYLNUM", which Start reads back, then hides vinyls 0 to 3 and shows
	/// the chosen one. The four branches differ only in that index.
	/// </summary>
	public void vinyalFunction(int Num)
	{
		int num = PlayerPrefs.GetInt ("MNum");
		PlayerPrefs.SetInt ("VNYLNUM", Num);
		if (Num == 0) {
			for (int i = 0; i <= 3; i++) {
				Car1vinyal [i].SetActive (false);
			}
			Car1vinyal [0].SetActive (true);
		}
		else if (Num == 1) {
			for (int i = 0; i <= 3; i++) {
				Car1vinyal [i].SetActive (false);
			}
			Car1vinyal [1].SetActive (true);
		}
		else if (Num == 2) {
			for (int i = 0; i <= 3; i++) {
				Car1vinyal [i].SetActive (false);
			}
			Car1vinyal [2].SetActive (true);
		}
		else if (Num == 3) {
			for (int i = 0; i <= 3; i++) {
				Car1vinyal [i].SetActive (false);
			}
			Car1vinyal [3].SetActive (true);
		}
	}

	/// <summary>
	/// Hides both bumpers and shows the one at num. The choice is not saved.
	/// </summary>
	public void carbumper(int num)
	{
		for (int i = 0; i <= 1; i++) {
			Carbumper [i].SetActive (false);
		}
		Carbumper [num].SetActive (true);
	}

	/// <summary>
	/// This and the upgrade handlers below share one shape. Each shows the tools warning and sets
	/// the upgrade text for options 0 to 2 (gearbox for 0 and 1 only). Any other option leaves the
	/// previous text in place.
	/// </summary>
	public void radiatorfun(int num)
	{
		toolswarning.SetActive (true);
		if (num == 0) {
			upgrades.text = "More water Capacity, More Pressure ";
		} else if (num == 1) {
			upgrades.text = "New Water Injection Technology ";
		} else if (num == 2) {
			upgrades.text = "2x Injection Technology ";
		} else if (num == 3) {
		}
	}

	public void radiatorfanfun(int num)
	{
		toolswarning.SetActive (true);
		if (num == 0) {
			upgrades.text = "2x Speed ";
		} else if (num == 1) {
			upgrades.text = "4x speed & low power ";
		} else if (num == 2) {
			upgrades.text = "16x Speed ";
		} else if (num == 3) {
		}
	}

	public void gearbox(int num)
	{
		toolswarning.SetActive (true);
		if (num == 0) {
			upgrades.text = "3x rpm  Cvt Transmission ";
		} else if (num == 1) {
			upgrades.text = "Triptonic Transmission";
		} else if (num == 2) {
		} else if (num == 3) {
		}
	}


	public void clutchplates(int num)
	{
		toolswarning.SetActive (true);
		if (num == 0) {
			upgrades.text = "Dual clutch 2x ";
		} else if (num == 1) {
			upgrades.text = "Dual clutch 4x ";
		} else if (num == 2) {
			upgrades.text = "Dual clutch 16x ";
		} else if (num == 3) {
		}
	}

	public void breakpads(int num)
	{
		toolswarning.SetActive (true);
		if (num == 0) {
			upgrades.text = "  2x  break ";
		} else if (num == 1) {
			upgrades.text = "  4x break ";
		} else if (num == 2) {
			upgrades.text = "  16x  break ";
		} else if (num == 3) {
		}
	}

	public void weelsAssembly(int num)
	{
		toolswarning.SetActive (true);
		if (num == 0) {
			upgrades.text = "  More power ";
		} else if (num == 1) {
			upgrades.text = "  2x more power ";
		} else if (num == 2) {
			upgrades.text = "  3x more power ";
		} else if (num == 3) {
		}
	}


	/// <summary>
	/// Setting newTimmer.loo makes newTimmer start its countdown coroutine on its next Update.
	/// </summary>
	public void onOK()
	{
		instructionPanel.SetActive (false);
		GradgePanel.SetActive (true);
		newTimmer.loo = true;
	}

	public void OnPasue()
	{
		GradgePanel.SetActive (false);
		pasuePanel.SetActive (true);
	}

	/// <summary>
	/// The UpdatedPlayUi flags record which repair panel was paused. The first set flag is cleared
	/// and its panel is shown again; with neither flag set, the garage panel returns. Every branch
	/// restores timeScale to 1.
	/// </summary>
	public void OnResume()
	{
		if (UpdatedPlayUi.islastpause) 
		{
			UpdatedPlayUi.islastpause = false;
			pasuePanel.SetActive (false);
			reparing2panel.SetActive (true);
			Time.timeScale = 1;
		}
		else if (UpdatedPlayUi.isoldpause) 
		{
			UpdatedPlayUi.isoldpause = false;
			pasuePanel.SetActive (false);
			oldreparing2panel.SetActive (true);
			Time.timeScale = 1;
		}
		else
		{
			Time.timeScale = 1;
			GradgePanel.SetActive (true);
			pasuePanel.SetActive (false);
		}
	}

	/// <summary>
	/// Hides plates 0 to 2, shows the chosen one and saves its index so that Start shows it again
	/// later.
	/// </summary>
	public void pateSelection(int num)
	{
		for (int i = 0; i <= 2; i++) {
			Numplates [i].SetActive(false);
		}

		Numplates [num].SetActive(true);
		PlayerPrefs.SetInt ("NumPlates", num);
		print ("NumPlates  fgbb gfhgh  " + PlayerPrefs.GetInt ("NumPlates"));
	}


	public void taskClick()
	{
		taskpanelbox.SetBool ("task", true);
	}

	/// <summary>
	/// Levels up to 10 open the first tools animator and higher levels open the second, then the
	/// task box closes.
	/// </summary>
	public void taskClickfalse()
	{
		if (PlayerPrefs.GetInt ("level_number") <= 10) {
			tools.SetBool ("tools", true);
		}
		else if (PlayerPrefs.GetInt ("level_number") > 10) {
			tools2anim.SetBool ("t", true);
		}
		taskpanelbox.SetBool ("task", false);
	}

	public void toolspanelon()
	{
		tools.SetBool ("tools", true);
	}

	public void tool2panelon()
	{
		tools2anim.SetBool ("t", true);
	}
		
	/// <summary>
	/// Both animators are closed whichever one was opened.
	/// </summary>
	public void toolspanelof()
	{
		tools.SetBool ("tools", false);
		tools2anim.SetBool ("t", false);
	}

	/// <summary>
	/// Unlocks the first objective's tool button for the current level: level 5 gives index 0, 6
	/// gives 3, 10 gives 5, 11 gives 7, 12 gives 9 and 13 gives 11.
	/// </summary>
	void obj1() //objectives activation
	{
		int leve = PlayerPrefs.GetInt ("level_number");
		if (leve == 5) {
			toolsbtns [0].interactable = true;
		}
		if (leve == 6) {
			toolsbtns [3].interactable = true;
		}
		if (leve == 10) {
			toolsbtns [5].interactable = true;
		}
		if (leve == 11) {
			toolsbtns [7].interactable = true;
		}
		if (leve == 12) {
			toolsbtns [9].interactable = true;
		}
		if (leve == 13) {
			toolsbtns [11].interactable = true;
		}
	}

	/// <summary>
	/// Unlocks the second objective's button. For levels 6 and 10 to 13 it also adds one to
	/// "count", which brings the level closer to the completion check in Applybtn.
	/// </summary>
	void obj2() //objectives activation
	{
		int leve = PlayerPrefs.GetInt ("level_number");
		if (leve == 5) {
			toolsbtns [1].interactable = true;
		}
		if (leve == 6) {
			toolsbtns [4].interactable = true;
			counter = PlayerPrefs.GetInt ("count");
			counter++;
			PlayerPrefs.SetInt ("count", counter);
		}
		if (leve == 10) {
			toolsbtns [6].interactable = true;
			counter = PlayerPrefs.GetInt ("count");
			counter++;
			PlayerPrefs.SetInt ("count", counter);
		}
		if (leve == 11) {
			toolsbtns [8].interactable = true;
			counter = PlayerPrefs.GetInt ("count");
			counter++;
			PlayerPrefs.SetInt ("count", counter);
		}
		if (leve == 12) {
			toolsbtns [10].interactable = true;
			counter = PlayerPrefs.GetInt ("count");
			counter++;
			PlayerPrefs.SetInt ("count", counter);
		}
		if (leve == 13) {
			toolsbtns [12].interactable = true;
			counter = PlayerPrefs.GetInt ("count");
			counter++;
			PlayerPrefs.SetInt ("count", counter);
		}

	}

	/// <summary>
	/// Only levels 5 and 6 have a third objective button.
	/// </summary>
	void obj3() //objectives activation
	{
		int leve = PlayerPrefs.GetInt ("level_number");
		if (leve == 5) {
			toolsbtns [2].interactable = true;
		}
		if (leve == 6) {
			toolsbtns [5].interactable = true;
		}

	}


	/// <summary>
	/// Closes every editor that toolsfunction can open, marks the part bought through
	/// doWork.isbought and shows the tick. It then adds one to the stored "count".
	/// </summary>
	public void Applybtn()
	{
		cam.gameObject.GetComponent<RCC_CameraOrbit> ().enabled = false;
		Numplatesbox.SetBool ("plates", false);
		Numplatespanel.SetActive (false);
		vpanel.SetBool ("V", false);
		rimbox.SetBool ("rim", false);
		hoodpanel.SetBool ("h", false);
		taillightpanel.SetBool ("BL", false);
		mattpanel.SetActive (false);
		bumperpanel.SetActive (false);
		gearboxpanel.SetActive (false);
		clutchplatespanel.SetActive (false);
		radiatorpanel.SetActive (false);
		radiatorfanpanel.SetActive (false);
		breakpadspanel.SetActive (false);
		steeringassemblypael.SetActive (false);
		toolswarning.SetActive (false);
		g2.SetActive (false);
		GradgePanel.SetActive (true);
		PlayerPrefs.SetInt ("jbcount", 1);
		doWork.isbought = true;
		tick.SetActive (true);
		counter = PlayerPrefs.GetInt ("count");
		counter++;
		PlayerPrefs.SetInt ("count", counter);

		// Completion fires only when the stored count equals exactly 2. Because Start resets the
		// count, the second apply in a scene triggers it and a third would not. The coroutine is
		// started by name, so the string must match Completelevel.
		if (counter == 2) {
			cam.gameObject.GetComponent<RCC_CameraOrbit> ().enabled = false;
			StartCoroutine ("Completelevel");
		}
	}

	IEnumerator Completelevel()
	{
		// WaitForSeconds uses scaled time, so this delay relies on timeScale being non-zero.
		yield return new WaitForSeconds (1.0f);
		GradgePanel.SetActive (false);
		oldpartsMarket.SetActive (false);
		oldreparing2panel.SetActive (false);
		CompletePanel.SetActive (true);
		print ("Garrage WIN_AD");
		if (!adsfalse) 
		{
			adsfalse = true;
			AdsScript.inst.PauseWinPanel ();
		}

		if (unlock) 
		{
			// The level is raised first and the reward is chosen by the new number. Finishing
			// level 5 makes it 6 and adds 750, level 10 becomes 11 and adds 1000, and level 13
			// becomes 14 and adds 2000. Any other new value adds nothing.
			PlayerPrefs.SetInt ("level_number", PlayerPrefs.GetInt ("level_number") + 1);
			if (PlayerPrefs.GetInt ("level_number") == 6) 
			{
				PlayerPrefs.SetInt ("doller", PlayerPrefs.GetInt ("doller") + 750);
			} else if (PlayerPrefs.GetInt ("level_number") == 7) 
			{
				PlayerPrefs.SetInt ("doller", PlayerPrefs.GetInt ("doller") + 700);
			} else if (PlayerPrefs.GetInt ("level_number") == 11) 
			{
				PlayerPrefs.SetInt ("doller", PlayerPrefs.GetInt ("doller") + 1000);
			} else if (PlayerPrefs.GetInt ("level_number") == 12) 
			{
				PlayerPrefs.SetInt ("doller", PlayerPrefs.GetInt ("doller") + 2000);
			} else if (PlayerPrefs.GetInt ("level_number") == 13) 
			{
				PlayerPrefs.SetInt ("doller", PlayerPrefs.GetInt ("doller") + 1500);
			} else if (PlayerPrefs.GetInt ("level_number") == 14) 
			{
				PlayerPrefs.SetInt ("doller", PlayerPrefs.GetInt ("doller") + 2000);
			}
		}

		unlock = false;
	}


	/// <summary>
	/// The part is read from the "btnNum" key. Each branch checks its price (0:250, 1:500, 2:150,
	/// 3:300, 4:100, 5:500, 6:1000, 7:300, 8:250, 9:350, 10:450, 11:800), deducts it, refreshes the
	/// four balance labels and opens the part through toolsfunction with the same number. A balance
	/// that is too low, or any other number, does nothing. For example, a balance of 400 with
	/// btnNum 3 leaves 100 and opens the hood animator.
	/// </summary>
	public void buyfun()
	{
		int num = PlayerPrefs.GetInt("btnNum");
		if(num==0 && PlayerPrefs.GetInt("doller")>=250)
		{
			PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 250);
			purchasepanel.SetActive(false);
			purchased = true;
			D1.text = "" + PlayerPrefs.GetInt("doller");
			D2.text = "" + PlayerPrefs.GetInt("doller");
			D3.text = "" + PlayerPrefs.GetInt("doller");
			D4.text = "" + PlayerPrefs.GetInt("doller");
			oldpartsMarket.SetActive(false);
			g2.SetActive(true);
			toolsfunction(num);
		}
		if(num==1 && PlayerPrefs.GetInt("doller")>=500)
		{
			PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 500);
			purchasepanel.SetActive(false);
			purchased = true;
			D1.text = "" + PlayerPrefs.GetInt("doller");
			D2.text = "" + PlayerPrefs.GetInt("doller");
			D3.text = "" + PlayerPrefs.GetInt("doller");
			D4.text = "" + PlayerPrefs.GetInt("doller");
			oldpartsMarket.SetActive(false);
			g2.SetActive(true);
			toolsfunction(num);
		}
		if(num==2 && PlayerPrefs.GetInt("doller")>=150)
		{
			PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 150);
			purchasepanel.SetActive(false);
			purchased = true;
			D1.text = "" + PlayerPrefs.GetInt("doller");
			D2.text = "" + PlayerPrefs.GetInt("doller");
			D3.text = "" + PlayerPrefs.GetInt("doller");
			D4.text = "" + PlayerPrefs.GetInt("doller");
			oldpartsMarket.SetActive(false);
			g2.SetActive(true);
			toolsfunction(num);
		}
		if(num==3 && PlayerPrefs.GetInt("doller")>=300)
		{
			PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 300);
			purchasepanel.SetActive(false);
			purchased = true;
			D1.text = "" + PlayerPrefs.GetInt("doller");
			D2.text = "" + PlayerPrefs.GetInt("doller");
			D3.text = "" + PlayerPrefs.GetInt("doller");
			D4.text = "" + PlayerPrefs.GetInt("doller");
			oldpartsMarket.SetActive(false);
			g2.SetActive(true);
			toolsfunction(num);
		}
		if(num==4 && PlayerPrefs.GetInt("doller")>=100)
		{
			PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 100);
			purchasepanel.SetActive(false);
			purchased = true;
			D1.text = "" + PlayerPrefs.GetInt("doller");
			D2.text = "" + PlayerPrefs.GetInt("doller");
			D3.text = "" + PlayerPrefs.GetInt("doller");
			D4.text = "" + PlayerPrefs.GetInt("doller");
			oldpartsMarket.SetActive(false);
			g2.SetActive(true);
			toolsfunction(num);
		}
		if(num==5 && PlayerPrefs.GetInt("doller")>=500)
		{
			PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 500);
			purchasepanel.SetActive(false);
			purchased = true;
			D1.text = "" + PlayerPrefs.GetInt("doller");
			D2.text = "" + PlayerPrefs.GetInt("doller");
			D3.text = "" + PlayerPrefs.GetInt("doller");
			D4.text = "" + PlayerPrefs.GetInt("doller");
			oldpartsMarket.SetActive(false);
			g2.SetActive(true);
			toolsfunction(num);
		}
		if(num==6 && PlayerPrefs.GetInt("doller")>=1000)
		{
			PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 1000);
			purchasepanel.SetActive(false);
			purchased = true;
			D1.text = "" + PlayerPrefs.GetInt("doller");
			D2.text = "" + PlayerPrefs.GetInt("doller");
			D3.text = "" + PlayerPrefs.GetInt("doller");
			D4.text = "" + PlayerPrefs.GetInt("doller");
			oldpartsMarket.SetActive(false);
			g2.SetActive(true);
			toolsfunction(num);
		}
		if(num==7 && PlayerPrefs.GetInt("doller")>=300)
		{
			PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 300);
			purchasepanel.SetActive(false);
			purchased = true;
			D1.text = "" + PlayerPrefs.GetInt("doller");
			D2.text = "" + PlayerPrefs.GetInt("doller");
			D3.text = "" + PlayerPrefs.GetInt("doller");
			D4.text = "" + PlayerPrefs.GetInt("doller");
			oldpartsMarket.SetActive(false);
			g2.SetActive(true);
			toolsfunction(num);
		}
		if(num==8 && PlayerPrefs.GetInt("doller")>=250)
		{
			PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 250);
			purchasepanel.SetActive(false);
			purchased = true;
			D1.text = "" + PlayerPrefs.GetInt("doller");
			D2.text = "" + PlayerPrefs.GetInt("doller");
			D3.text = "" + PlayerPrefs.GetInt("doller");
			D4.text = "" + PlayerPrefs.GetInt("doller");
			oldpartsMarket.SetActive(false);
			g2.SetActive(true);
			toolsfunction(num);
		}
		if(num==9 && PlayerPrefs.GetInt("doller")>=350)
		{
			PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 350);
			purchasepanel.SetActive(false);
			purchased = true;
			D1.text = "" + PlayerPrefs.GetInt("doller");
			D2.text = "" + PlayerPrefs.GetInt("doller");
			D3.text = "" + PlayerPrefs.GetInt("doller");
			D4.text = "" + PlayerPrefs.GetInt("doller");
			oldpartsMarket.SetActive(false);
			g2.SetActive(true);
			toolsfunction(num);
		}
		if(num==10 && PlayerPrefs.GetInt("doller")>=450)
		{
			PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 450);
			purchasepanel.SetActive(false);
			purchased = true;
			D1.text = "" + PlayerPrefs.GetInt("doller");
			D2.text = "" + PlayerPrefs.GetInt("doller");
			D3.text = "" + PlayerPrefs.GetInt("doller");
			D4.text = "" + PlayerPrefs.GetInt("doller");
			oldpartsMarket.SetActive(false);
			g2.SetActive(true);
			toolsfunction(num);
		}
		if(num==11 && PlayerPrefs.GetInt("doller")>=800)
		{
			PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 800);
			purchasepanel.SetActive(false);
			purchased = true;
			D1.text = "" + PlayerPrefs.GetInt("doller");
			D2.text = "" + PlayerPrefs.GetInt("doller");
			D3.text = "" + PlayerPrefs.GetInt("doller");
			D4.text = "" + PlayerPrefs.GetInt("doller");
			oldpartsMarket.SetActive(false);
			g2.SetActive(true);
			toolsfunction(num);
		}
	}
}
