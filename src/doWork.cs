/*
 * Drives one part of a staged assembly task: the part blinks until tapped, the player buys the
 * matching tool through a price panel, and a second tap attaches the part, moves the saved job
 * counter on, and either hands control to the next part or finishes the level. Saved state lives
 * in PlayerPrefs under keys such as doller, level_number, job, jbcount, Ppart and btnNum. The
 * static purchased and isbought flags are shared by every doWork in the scene. pratpurchasefun
 * stores the tapped item number, which buyfun later reads to choose the price it charges, and
 * cancelbtn closes the panels. Update moves each part from selected to attached once a purchase
 * exists, and nextjob and the Completelevel coroutine handle what follows an attachment.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class doWork : MonoBehaviour
{
    /// <summary>
    /// The code indexes this array at 0, 1 and 2. Entry 0 is the base material that blinks, entry 1
    /// is swapped in on the first tap, and entry 2 on attachment. The array needs at least three
    /// entries, or those swaps throw IndexOutOfRangeException.
    /// </summary>
    public Material[] BodyColorMat;
    /// <summary>
    /// Reassigned to renderer.material after each swap in Start and Update, so it follows the
    /// material currently on the part.
    /// </summary>
    Material CurrMat;
    /// <summary>
    /// Cached from GetComponent in Start, and again on each blink step in materialchange.
    /// </summary>
    Renderer renderer;

    /// <summary>
    /// Parts that each carry their own doWork. nextjob indexes this array with the saved Ppart
    /// count to switch which part responds to taps.
    /// </summary>
    public GameObject[] Engineparts;
    /// <summary>
    /// Shown when a selected part is tapped with no purchase made yet, and hidden again eight
    /// seconds later by hidePurchaseFrom.
    /// </summary>
    public GameObject purchaseFrom;
    /// <summary>
    /// purchasepanel serves the job-based levels 17 to 31. selectRight is the wrong-choice hint on
    /// every level. oldselectRight is shown with it on the jbcount-based levels, on level 31 and on
    /// levels that are not listed.
    /// </summary>
    public GameObject purchasepanel, selectRight, oldselectRight;
    /// <summary>
    /// Price panel for the jbcount-based levels 5, 6 and 10 to 13. cancelbtn hides it together with
    /// purchasepanel.
    /// </summary>
    public GameObject oldpurchasepanel;

    /// <summary>
    /// Activated when this part is attached.
    /// </summary>
    public GameObject tick;

    /// <summary>
    /// Static, so all doWork instances share one flag. buyfun sets it after a successful payment
    /// and the attach branch in Update clears it, so each purchase covers one attachment.
    /// </summary>
    public static bool purchased;

    /// <summary>
    /// Per instance. It is set the first time Completelevel reaches the ad call, so PauseWinPanel
    /// runs at most once for each part.
    /// </summary>
    bool adsfalse;

    /// <summary>
    /// Four labels that all show the same saved doller balance. Start fills them, and each
    /// successful buyfun branch refreshes them after the deduction.
    /// </summary>
    public Text D1, D2, D3, D4;

    /// <summary>
    /// Price label on purchasepanel. pratpurchasefun writes it as a plain string for levels 17 to
    /// 31.
    /// </summary>
    public Text toolPrice;
    /// <summary>
    /// Price label on oldpurchasepanel, written for levels 5, 6 and 10 to 13.
    /// </summary>
    public Text oldtoolPrice;

    /// <summary>
    /// Static purchase gate shared by all parts. While it is true, pratpurchasefun may open a price
    /// panel. buyfun sets it false after payment, and attaching a part or running Start sets it
    /// true again. Example: after buying, a second shop tap before the part is attached does
    /// nothing.
    /// </summary>
    public static bool isbought = true;

    /// <summary>
    /// Completelevel hides the task, work and shop panels and shows CompletePanel.
    /// </summary>
    public GameObject CompletePanel, taskpanel, workpanel, shopPanel, GRADGEPANEL;

    /// <summary>
    /// Decides whether the tapped shop item num is the right tool for the current step. Each listed
    /// level accepts two num values, chosen by a step counter. For level L from 17 to 31 the right
    /// item is 2 × (L − 17) at job 0 and one more at job 1. For example, level 20 at job 1 accepts
    /// only num 7 and shows the price 300. Any other combination shows the selectRight hint for a
    /// few seconds.
    /// </summary>
    public void pratpurchasefun(int num)
    {
        Debug.Log(isbought + "isbout ki value");
        // While the gate is closed (a tool is bought but not yet attached), the call returns with
        // no feedback and btnNum keeps its old value.
        if (isbought)
        {
            // Saved before any check, so btnNum holds the last tapped num even when that choice
            // only showed the hint. buyfun reads this key to choose the price it charges.
            PlayerPrefs.SetInt("btnNum", num);

            // PlayerPrefs.GetInt returns 0 for a missing key. A fresh save therefore reads as
            // level 0, job 0 and jbcount 0, which falls to the final else branch and only shows
            // the hint.
            int lvlnumber = PlayerPrefs.GetInt("level_number");
            int job = PlayerPrefs.GetInt("job");
            int jbcount = PlayerPrefs.GetInt("jbcount");

            Debug.Log("Man Chal raha hoon");

            // Levels 5, 6 and 10 to 13 match the item against jbcount rather than job. Each pairs
            // num 2k with jbcount 0 and num 2k + 1 with jbcount 1, where k counts from 0 at level
            // 5 and rises by one for each listed level; level 13 therefore takes 10 and 11.
            if (lvlnumber == 5)
            {
                if (jbcount == 0 && num == 0)
                {
                    oldpurchasepanel.SetActive(true);
                    oldtoolPrice.text = "250";
                }
                else if (jbcount == 1 && num == 1)
                {
                    oldpurchasepanel.SetActive(true);
                    oldtoolPrice.text = "500";
                }
                else
                {
                    // Wrong item for this level and step, so both hint objects are shown.
                    selectRight.SetActive(true);
                    oldselectRight.SetActive(true);
                    // hideSelectRight hides the hint again after the delay. Repeated wrong taps each
                    // schedule their own hideSelectRight call.
                    Invoke("hideSelectRight", 3f);
                }
            }
            else if (lvlnumber == 6)
            {
                // Level 6 follows the same pattern with items 2 and 3, shown at 150 and 300.
                if (jbcount == 0 && num == 2)
                {
                    oldpurchasepanel.SetActive(true);
                    oldtoolPrice.text = "150";
                }
                else if (jbcount == 1 && num == 3)
                {
                    oldpurchasepanel.SetActive(true);
                    oldtoolPrice.text = "300";
                }
                else
                {
                    selectRight.SetActive(true);
                    oldselectRight.SetActive(true);
                    Invoke("hideSelectRight", 3f);
                }
            }
            else if (lvlnumber == 10)
            {
                if (jbcount == 0 && num == 4)
                {
                    oldpurchasepanel.SetActive(true);
                    oldtoolPrice.text = "100";
                }
                else if (jbcount == 1 && num == 5)
                {
                    oldpurchasepanel.SetActive(true);
                    oldtoolPrice.text = "500";
                }
                else
                {
                    selectRight.SetActive(true);
                    oldselectRight.SetActive(true);
                    Invoke("hideSelectRight", 3f);
                }
            }
            else if (lvlnumber == 11)
            {
                if (jbcount == 0 && num == 6)
                {
                    oldpurchasepanel.SetActive(true);
                    oldtoolPrice.text = "1000";
                }
                else if (jbcount == 1 && num == 7)
                {
                    oldpurchasepanel.SetActive(true);
                    oldtoolPrice.text = "300";
                }
                else
                {
                    selectRight.SetActive(true);
                    oldselectRight.SetActive(true);
                    Invoke("hideSelectRight", 3f);
                }
            }
            else if (lvlnumber == 12)
            {
                if (jbcount == 0 && num == 8)
                {
                    oldpurchasepanel.SetActive(true);
                    oldtoolPrice.text = "250";
                }
                else if (jbcount == 1 && num == 9)
                {
                    oldpurchasepanel.SetActive(true);
                    oldtoolPrice.text = "350";
                }
                else
                {
                    selectRight.SetActive(true);
                    oldselectRight.SetActive(true);
                    Invoke("hideSelectRight", 3f);
                }
            }
            else if (lvlnumber == 13)
            {
                if (jbcount == 0 && num == 10)
                {
                    oldpurchasepanel.SetActive(true);
                    oldtoolPrice.text = "450";
                }
                else if (jbcount == 1 && num == 11)
                {
                    oldpurchasepanel.SetActive(true);
                    oldtoolPrice.text = "800";
                }
                else
                {
                    selectRight.SetActive(true);
                    oldselectRight.SetActive(true);
                    Invoke("hideSelectRight", 3f);
                }
            }
            else if (lvlnumber == 17)
            {
                // From level 17 on, the step counter is the saved job value, which Update raises
                // on each attachment. The price goes to toolPrice on purchasepanel.
                if (job == 0 && num == 0)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "150";
                }
                else if (job == 1 && num == 1)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "250";
                }
                else
                {
                    // Only selectRight is shown here, but hideSelectRight still hides both hint
                    // objects.
                    selectRight.SetActive(true);
                    Invoke("hideSelectRight", 3f);
                }
            }
            else if (lvlnumber == 18)
            {
                if (job == 0 && num == 2)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "500";
                }
                else if (job == 1 && num == 3)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "800";
                }
                else
                {
                    selectRight.SetActive(true);
                    Invoke("hideSelectRight", 3f);
                }
            }
            else if (lvlnumber == 19)
            {
                if (job == 0 && num == 4)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "300";
                }
                else if (job == 1 && num == 5)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "400";
                }
                else
                {
                    selectRight.SetActive(true);
                    Invoke("hideSelectRight", 3f);
                }
            }
            else if (lvlnumber == 20)
            {
                if (job == 0 && num == 6)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "1000";
                }
                else if (job == 1 && num == 7)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "300";
                }
                else
                {
                    selectRight.SetActive(true);
                    Invoke("hideSelectRight", 3f);
                }
            }
            else if (lvlnumber == 21)
            {
                if (job == 0 && num == 8)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "1500";
                }
                else if (job == 1 && num == 9)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "300";
                }
                else
                {
                    selectRight.SetActive(true);
                    Invoke("hideSelectRight", 3f);
                }
            }
            else if (lvlnumber == 22)
            {
                if (job == 0 && num == 10)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "250";
                }
                else if (job == 1 && num == 11)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "800";
                }
                else
                {
                    selectRight.SetActive(true);
                    Invoke("hideSelectRight", 3f);
                }
            }
            else if (lvlnumber == 23)
            {
                if (job == 0 && num == 12)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "300";
                }
                else if (job == 1 && num == 13)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "750";
                }
                else
                {
                    selectRight.SetActive(true);
                    Invoke("hideSelectRight", 3f);
                }
            }
            else if (lvlnumber == 24)
            {
                if (job == 0 && num == 14)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "150";
                }
                else if (job == 1 && num == 15)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "300";
                }
                else
                {
                    selectRight.SetActive(true);
                    Invoke("hideSelectRight", 3f);
                }
            }
            else if (lvlnumber == 25)
            {
                if (job == 0 && num == 16)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "750";
                }
                else if (job == 1 && num == 17)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "500";
                }
                else
                {
                    selectRight.SetActive(true);
                    Invoke("hideSelectRight", 3f);
                }
            }
            else if (lvlnumber == 26)
            {
                if (job == 0 && num == 18)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "150";
                }
                else if (job == 1 && num == 19)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "150";
                }
                else
                {
                    selectRight.SetActive(true);
                    Invoke("hideSelectRight", 3f);
                }
            }
            else if (lvlnumber == 27)
            {
                if (job == 0 && num == 20)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "150";
                }
                else if (job == 1 && num == 21)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "500";
                }
                else
                {
                    selectRight.SetActive(true);
                    // Level 27 keeps the wrong-choice hint up for five seconds instead of three.
                    Invoke("hideSelectRight", 5f);
                }
            }
            else if (lvlnumber == 28)
            {
                if (job == 0 && num == 22)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "150";
                }
                else if (job == 1 && num == 23)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "150";
                }
                else
                {
                    selectRight.SetActive(true);
                    Invoke("hideSelectRight", 3f);
                }
            }
            else if (lvlnumber == 29)
            {
                if (job == 0 && num == 24)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "250";
                }
                else if (job == 1 && num == 25)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "200";
                }
                else
                {
                    selectRight.SetActive(true);
                    Invoke("hideSelectRight", 3f);
                }
            }
            else if (lvlnumber == 30)
            {
                if (job == 0 && num == 26)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "350";
                }
                else if (job == 1 && num == 27)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "300";
                }
                else
                {
                    selectRight.SetActive(true);
                    Invoke("hideSelectRight", 3f);
                }
            }
            else if (lvlnumber == 31)
            {
                // Level 31 is the last listed level. Unlike levels 17 to 30, its wrong-choice
                // branch also shows oldselectRight.
                if (job == 0 && num == 28)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "500";
                }
                else if (job == 1 && num == 29)
                {
                    purchasepanel.SetActive(true);
                    toolPrice.text = "100";
                }
                else
                {
                    selectRight.SetActive(true);
                    oldselectRight.SetActive(true);
                    Invoke("hideSelectRight", 3f);
                }
            }
            else
            {
                // Any level that is not listed, including 0 from a missing key, treats every num
                // as wrong.
                selectRight.SetActive(true);
                oldselectRight.SetActive(true);
                Invoke("hideSelectRight", 3f);

            }
        }
    }

    /// <summary>
    /// Target of the delayed Invoke calls in pratpurchasefun. It clears both hints, whichever of
    /// them was shown.
    /// </summary>
    void hideSelectRight()
    {
        selectRight.SetActive(false);
        oldselectRight.SetActive(false);
    }
    /// <summary>
    /// Closes whichever price panel is open. It does not touch btnNum, the balance or the purchase
    /// flags.
    /// </summary>
    public void cancelbtn()
    {
        purchasepanel.SetActive(false);
        oldpurchasepanel.SetActive(false);
    }
    /// <summary>
    /// Charges for the item recorded in btnNum. Prices depend on that number alone, not on the
    /// level, and for nums 0 to 29 they equal the toolPrice texts that pratpurchasefun shows on
    /// levels 17 to 31. On success the balance drops, purchasepanel closes, purchased is set and
    /// the gate closes. If the balance is too low, nothing changes and the panel stays open.
    /// </summary>
    public void buyfun()
    {
        // Reads 0 when pratpurchasefun has never stored a value, which selects the btnNum 0 price.
        int Btnnumber = PlayerPrefs.GetInt("btnNum");

        // The branches differ only in the price. For example, btnNum 2 costs 500: a balance of 900
        // becomes 400, while a balance of 450 leaves everything unchanged.
        if (Btnnumber == 0)
        {
            // The >= test lets an exact balance through, so 150 with a price of 150 ends at 0.
            // Because each branch tests before it subtracts, this method cannot push the balance
            // below zero.
            if (PlayerPrefs.GetInt("doller") >= 150)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 150);
                purchasepanel.SetActive(false);
                purchased = true;
                // All four labels are read back from PlayerPrefs rather than from a local value,
                // so they show what is now saved.
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                // Closing the gate stops pratpurchasefun from opening another panel until the
                // bought tool has been used on a part.
                isbought = false;
            }
        }
        else if (Btnnumber == 1)
        {
            if (PlayerPrefs.GetInt("doller") >= 250)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 250);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 2)
        {
            if (PlayerPrefs.GetInt("doller") >= 500)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 500);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 3)
        {
            if (PlayerPrefs.GetInt("doller") >= 800)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 800);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }

        }
        else if (Btnnumber == 4)
        {
            if (PlayerPrefs.GetInt("doller") >= 300)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 300);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 5)
        {
            if (PlayerPrefs.GetInt("doller") >= 400)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 400);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 6)
        {
            if (PlayerPrefs.GetInt("doller") >= 1000)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 1000);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 7)
        {
            if (PlayerPrefs.GetInt("doller") >= 300)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 300);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }

        }
        else if (Btnnumber == 8)
        {
            if (PlayerPrefs.GetInt("doller") >= 1500)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 1500);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 9)
        {
            if (PlayerPrefs.GetInt("doller") >= 300)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 300);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }

        }
        else if (Btnnumber == 10)
        {
            if (PlayerPrefs.GetInt("doller") >= 250)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 250);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 11)
        {
            if (PlayerPrefs.GetInt("doller") >= 800)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 800);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }

        }
        else if (Btnnumber == 12)
        {
            if (PlayerPrefs.GetInt("doller") >= 300)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 300);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 13)
        {
            if (PlayerPrefs.GetInt("doller") >= 750)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 750);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 14)
        {
            if (PlayerPrefs.GetInt("doller") >= 150)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 150);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 15)
        {
            if (PlayerPrefs.GetInt("doller") >= 300)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 300);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }

        }
        else if (Btnnumber == 16)
        {
            if (PlayerPrefs.GetInt("doller") >= 750)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 750);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }

        else if (Btnnumber == 17)
        {
            if (PlayerPrefs.GetInt("doller") >= 500)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 500);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 18)
        {
            if (PlayerPrefs.GetInt("doller") >= 150)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 150);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 19)
        {
            if (PlayerPrefs.GetInt("doller") >= 150)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 150);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }

        }
        else if (Btnnumber == 20)
        {
            if (PlayerPrefs.GetInt("doller") >= 150)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 150);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 21)
        {
            if (PlayerPrefs.GetInt("doller") >= 500)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 500);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 22)
        {
            if (PlayerPrefs.GetInt("doller") >= 150)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 150);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 23)
        {
            if (PlayerPrefs.GetInt("doller") >= 150)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 150);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 24)
        {
            if (PlayerPrefs.GetInt("doller") >= 250)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 250);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 25)
        {
            if (PlayerPrefs.GetInt("doller") >= 200)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 200);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 26)
        {
            if (PlayerPrefs.GetInt("doller") >= 350)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 350);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 27)
        {
            if (PlayerPrefs.GetInt("doller") >= 300)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 300);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 28)
        {
            if (PlayerPrefs.GetInt("doller") >= 500)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 500);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 29)
        {
            if (PlayerPrefs.GetInt("doller") >= 100)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 100);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 30)
        {
            if (PlayerPrefs.GetInt("doller") >= 250)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 250);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else if (Btnnumber == 31)
        {
            if (PlayerPrefs.GetInt("doller") >= 300)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") - 300);
                purchasepanel.SetActive(false);
                purchased = true;
                D1.text = "" + PlayerPrefs.GetInt("doller");
                D2.text = "" + PlayerPrefs.GetInt("doller");
                D3.text = "" + PlayerPrefs.GetInt("doller");
                D4.text = "" + PlayerPrefs.GetInt("doller");
                isbought = false;
            }
        }
        else
        {
        }
    }
    /// <summary>
    /// Runs on each part when it is first enabled. Start resets the static purchase gate, so each
    /// scene load starts with nothing bought.
    /// </summary>
    void Start()
    {
        // Every part writes the same true value here, so the order in which parts start does not
        // affect the gate. A part enabled later by nextjob also runs this, after the attachment
        // has already reopened the gate.
        isbought = true;
        // Start only runs for an enabled component, so this test holds whenever it is reached.
        // renderer is set here for the material swaps in Update.
        if (this.gameObject.GetComponent<doWork>().enabled)
        {
            renderer = GetComponent<Renderer>();
            // The part starts on the base material, entry 0, before the blink begins.
            renderer.material = BodyColorMat[0];
            CurrMat = renderer.material;
        }

        // Every part tags itself do, which is the tag Update tests on the raycast hit.
        this.gameObject.tag = "do";
        D1.text = "" + PlayerPrefs.GetInt("doller");
        D2.text = "" + PlayerPrefs.GetInt("doller");
        D3.text = "" + PlayerPrefs.GetInt("doller");
        D4.text = "" + PlayerPrefs.GetInt("doller");

        // Starts the blink one second after Start and repeats it every 0.3 seconds. Nothing in
        // this class cancels the repeat; materialchange simply stops changing colours once
        // tapcount is above zero.
        InvokeRepeating("materialchange", 1, 0.3f);

    }
    private bool changecolor;

    /// <summary>
    /// Toggles between two colours on the base material on each call, so a part blinks until the
    /// player selects it. The tapcount check stops the blink once the first tap has swapped in the
    /// selected material; otherwise the blink would overwrite that material.
    /// </summary>
    void materialchange()
    {

            // changecolor flips on each call, so one full cycle of both colours spans two calls,
            // 0.6 seconds.
            if (changecolor&&tapcount==0)
            {
                // Each step goes back to the base material and then recolours it, so only the
                // colour differs between the two steps.
                renderer = GetComponent<Renderer>();
                renderer.material = BodyColorMat[0];
                // This step's colour has alpha 0 and the other step's colour has alpha 255.
                // Whether the alpha is visible depends on the material's shader.
                renderer.material.color = new Color32(208, 23, 165, 0);
                changecolor = false;

                print("value change 1 " + changecolor);

            }
            else if (!changecolor&&tapcount==0)
            {
                renderer = GetComponent<Renderer>();
                renderer.material = BodyColorMat[0];
                renderer.material.color = new Color32(208, 165, 23, 255);
                changecolor = true;
                print("value change 2 " + changecolor);
            }
        
    }
    /// <summary>
    /// Per-part tap state. clicked is true until the first tap. tapcount counts those first taps
    /// and stops the blink. attached guards against attaching twice. unlock makes the level advance at
    /// most once.
    /// </summary>
    bool clicked = true;
    int tapcount = 0;
    bool attached = true;
    bool unlock = true;
    /// <summary>
    /// Every enabled doWork runs this each frame. It reacts only to the first touch, and only on
    /// the frame that touch begins.
    /// </summary>
    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                // Needs a camera tagged as main. The ray runs from the touch point into the scene,
                // and Physics.Raycast reports the first collider it hits.
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    // The test is on the hit's tag, not on whether the hit collider belongs to
                    // this part. A tap on any object tagged do therefore drives every enabled
                    // doWork at once. nextjob keeps this to one part by enabling the next part and
                    // disabling the previous one.
                    if ((hit.collider.CompareTag("do")) && this.gameObject.GetComponent<doWork>().enabled)
                    {
                        print("A");
                        // First tap: selects the part, switches it to material 1 and raises
                        // tapcount, which ends the blink. Nothing sets clicked back to true, so
                        // every later tap goes to the purchase branches.
                        if (clicked)
                        {

                            tapcount++;
                            clicked = false;
                            renderer.material = BodyColorMat[1];
                            CurrMat = renderer.material;
                        }
                        else if (purchased)
                        {
                            // attached is cleared on the first attachment. After that, a tap while
                            // purchased is set falls through with no effect and leaves purchased
                            // as it is.
                            if (attached)
                            {
                                // Attach sequence: it uses up the purchase, reopens the gate for
                                // the next tool, and marks the part with the tick and material 2.
                                attached = false;
                                purchased = false;
                                isbought = true;
                                tick.SetActive(true);
                                renderer.material = BodyColorMat[2];
                                CurrMat = renderer.material;
                                // Ppart counts attached parts overall and job counts attachments
                                // within the level. Both rise by one before nextjob reads them.
                                // Example: from Ppart 0 and job 0 they become 1 and 1, and nextjob
                                // hands control to Engineparts[1].
                                PlayerPrefs.SetInt("Ppart", PlayerPrefs.GetInt("Ppart") + 1);
                                PlayerPrefs.SetInt("job", PlayerPrefs.GetInt("job") + 1);
                                nextjob();

                            }
                        }
                        else if (!purchased)
                        {

                            // Selected but nothing bought, so purchaseFrom is shown. Each such tap
                            // schedules its own eight-second hide.
                            purchaseFrom.SetActive(true);
                            Invoke("hidePurchaseFrom", 8f);

                        }
                    }
                }
            }
        }

    }
    /// <summary>
    /// Delayed target of the Invoke in Update.
    /// </summary>
    private void hidePurchaseFrom()
    {
        purchaseFrom.SetActive(false);
    }
    /// <summary>
    /// Acts on the job count that Update has just written. At job 1 it passes control from
    /// Engineparts[Ppart − 1] to Engineparts[Ppart]; at job 2 it finishes the level; any other
    /// value does nothing. Ppart must be at least 1 and below Engineparts.Length, or the indexing
    /// throws.
    /// </summary>
    void nextjob()
    {

        int a = PlayerPrefs.GetInt("job");
        if (a == 1)
        {
            Debug.Log("part =" + PlayerPrefs.GetInt("Ppart"));

            // Logs the two part names using the same indexes as the lines below, so a bad Ppart
            // already throws here.
            print(Engineparts[(PlayerPrefs.GetInt("Ppart"))].gameObject.name);
            print(Engineparts[(PlayerPrefs.GetInt("Ppart") - 1)].gameObject.name);
            // The next part is enabled before the current one is disabled. Once enabled, the next
            // part's Start runs before its first Update if it has not run yet, which sets its base
            // material and starts its blink.
            Engineparts[(PlayerPrefs.GetInt("Ppart"))].gameObject.GetComponent<doWork>().enabled = true;//on doing func on next part
            // Disabling this component stops its Update, so the finished part no longer answers
            // taps.
            Engineparts[(PlayerPrefs.GetInt("Ppart") - 1)].gameObject.GetComponent<doWork>().enabled = false;//of doing func on last part

        }
        else if (a == 2)
        {
            // The coroutine is started by its name, so Completelevel must keep exactly that name.
            StartCoroutine("Completelevel");
        }
    }
    /// <summary>
    /// Finishes the level one second after the second attachment. It swaps the working panels for
    /// CompletePanel, shows the win ad once, then raises level_number and pays a bonus chosen by
    /// the new level number.
    /// </summary>
    IEnumerator Completelevel()
    {
        // The one-second wait lets the tick and the attached material show before the panels
        // change.
        yield return new WaitForSeconds(1f);
        taskpanel.SetActive(false);
        workpanel.SetActive(false);
        shopPanel.SetActive(false);
        CompletePanel.SetActive(true);
        print("ABOVE LEVEL 18 WIN_AD");
        // adsfalse and unlock belong to each instance, so a second run of this coroutine on the
        // same part neither shows the ad again nor advances the level again.
        if (!adsfalse)
        {
            adsfalse = true;
            // AdsScript.inst is reached through the type name and must be set before this point,
            // or the call throws.
            AdsScript.inst.PauseWinPanel();
        }
        if (unlock)
        {
                // The level is raised first, so the bonus checks below test the new level number.
                PlayerPrefs.SetInt("level_number", PlayerPrefs.GetInt("level_number") + 1);

            // Bonus by new level: 500 for 18, 25, 27, 28, 29 and 34; 1000 for 20, 26, 30 to 33 and
            // 35; 1500 for 21; 2000 for 19 and 22; 1200 for 23; 1100 for 24. Example: finishing at
            // level 18 makes it 19 and adds 2000. A new level below 18 or above 35 gets no bonus.
            if (PlayerPrefs.GetInt("level_number") == 18)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") + 500);
            }
            if (PlayerPrefs.GetInt("level_number") == 19)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") + 2000);
            }
            if (PlayerPrefs.GetInt("level_number") == 20)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") + 1000);
            }
            if (PlayerPrefs.GetInt("level_number") == 21)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") + 1500);
            }
            if (PlayerPrefs.GetInt("level_number") == 22)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") + 2000);
            }
            if (PlayerPrefs.GetInt("level_number") == 23)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") + 1200);
            }
            if (PlayerPrefs.GetInt("level_number") == 24)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") + 1100);
            }
            if (PlayerPrefs.GetInt("level_number") == 25)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") + 500);
            }
            if (PlayerPrefs.GetInt("level_number") == 26)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") + 1000);
            }
            if (PlayerPrefs.GetInt("level_number") == 27)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") + 500);
            }
            if (PlayerPrefs.GetInt("level_number") == 28)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") + 500);
            }
            if (PlayerPrefs.GetInt("level_number") == 29)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") + 500);
            }
            if (PlayerPrefs.GetInt("level_number") == 30)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") + 1000);
            }
            if (PlayerPrefs.GetInt("level_number") == 31)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") + 1000);
            }
            if (PlayerPrefs.GetInt("level_number") == 32)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") + 1000);
            }
            if (PlayerPrefs.GetInt("level_number") == 33)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") + 1000);
            }
            if (PlayerPrefs.GetInt("level_number") == 34)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") + 500);
            }
            if (PlayerPrefs.GetInt("level_number") == 35)
            {
                PlayerPrefs.SetInt("doller", PlayerPrefs.GetInt("doller") + 1000);
            }
        }
        // Nothing in this class sets unlock back to true, so it stays false on this part until the
        // scene reloads and its fields start over.
        unlock = false;
    }
}
