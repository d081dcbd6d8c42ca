using UnityEngine;

namespace SWS
{
    public class itstyreRotate : MonoBehaviour
    {

        // Use this for initialization
        void Start()
        {
            Time.timeScale = 1;
        }

        // Update is called once per frame
        void Update()
        {
            // Turns a fixed 5 degrees per frame, so the speed depends on frame rate.
            transform.Rotate(Vector3.right * 5f);
        }
    }
}
