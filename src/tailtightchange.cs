/*
 * Gives this renderer a tail-light material, picked by an index saved under the PlayerPrefs key
 * "light". Start applies the saved choice. colorSelect saves a new index and applies it at once,
 * so the choice holds across scenes and sessions. If the key was never set it reads 0, which means
 * the first material.
 */
using UnityEngine;

public class tailtightchange : MonoBehaviour
{
    public Material[] BodyColorMat;
    private Material CurrMat;
    new Renderer renderer;
    public static bool IsPaintbtnOn = false;

    void Start()
    {
        // The renderer must be fetched before colorStart, which writes to it.
        renderer = GetComponent<Renderer>();
        colorStart();
    }

    void Update()
    {

    }
    public void colorSelect(int Num)
    {
        PlayerPrefs.SetInt("light", Num);
        colorStart();
    }
    public void colorStart()
    {
        int Num = PlayerPrefs.GetInt("light");

        // Only values 0 to 8 change anything; any other saved value leaves the current material in
        // place. Index 8 needs BodyColorMat to hold nine entries.
        if (Num == 0)
        {
            renderer.material = BodyColorMat[0];
            CurrMat = renderer.material;
        }
        if (Num == 1)
        {
            renderer.material = BodyColorMat[1];
            CurrMat = renderer.material;
        }
        if (Num == 2)
        {
            renderer.material = BodyColorMat[2];
            CurrMat = renderer.material;
        }
        if (Num == 3)
        {
            renderer.material = BodyColorMat[3];
            CurrMat = renderer.material;
        }
        if (Num == 4)
        {
            renderer.material = BodyColorMat[4];
            CurrMat = renderer.material;
        }
        if (Num == 5)
        {
            renderer.material = BodyColorMat[5];
            CurrMat = renderer.material;
        }
        if (Num == 6)
        {
            renderer.material = BodyColorMat[6];
            CurrMat = renderer.material;
        }
        if (Num == 7)
        {
            renderer.material = BodyColorMat[7];
            CurrMat = renderer.material;
        }
        if (Num == 8)
        {
            renderer.material = BodyColorMat[8];
            CurrMat = renderer.material;
        }
    }
}
