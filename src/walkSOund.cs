/*
 * Turns the footstep sound on while the player is grounded and moving forward.
 */
using UnityEngine;

public class walkSOund : MonoBehaviour
{
    public GameObject player;
    public GameObject sound;
    void Start()
    {

    }

    void Update()
    {
        if (player.GetComponent<Animator>().GetBool("IsGrounded") == true)
        {
            if (player.GetComponent<Animator>().GetFloat("InputVertical") > 0.1f)
            {
                print("A");
                sound.SetActive(true);
            }
            else
            {
                // While the player is airborne, neither branch runs and the sound keeps its last
                // state.
                sound.SetActive(false);
            }
        }
    }
}
