/*
 * Opens or closes the animated suspension parts. Each call flips every Animator's "open" bool and
 * turns off the first six buttons while open, turning them back on when closed.
 */
using UnityEngine;
using UnityEngine.UI;

public class suspentionScript : MonoBehaviour
{
    public Animator[] anim;
    public Button[] Wbtns;
    bool opened;
    void Start()
    {

    }


    void Update()
    {

    }
    public void open()
    {

        if (opened == true)
        {
            for (int i = 0; i <= anim.Length - 1; i++)
            {
                anim[i].SetBool("open", false);
            }
            opened = false;

            // Indices 0 to 5 are touched, so Wbtns must hold at least six buttons; any beyond the
            // sixth are left alone.
            for (int a = 0; a <= 5; a++)
            {
                Wbtns[a].interactable = true;
            }

        }
        else
        {
            for (int i = 0; i <= anim.Length - 1; i++)
            {
                anim[i].SetBool("open", true);
            }
            opened = true;
            for (int a = 0; a <= 5; a++)
            {
                Wbtns[a].interactable = false;
            }

        }
    }
}
