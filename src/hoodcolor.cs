/*
 * Paints this object with one of the BodyColorMat materials, chosen by the index saved under the
 * "hood" key. This happens at Start and again whenever colorSelect stores a new choice.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class hoodcolor : MonoBehaviour
{
	public Material[] BodyColorMat;
	public static bool IsPaintbtnOn = false;
	private Material CurrMat;
	Renderer renderer;

	void Start () 
	{
		// The renderer has to be fetched before colorStart uses it.
		renderer = GetComponent<Renderer>();
		colorStart ();
	}
	
	void Update () 
	{			
		
	}

	public void colorSelect(int Num)
	{
		PlayerPrefs.SetInt ("hood", Num);
		colorStart ();
	}

	/// <summary>
	/// Indices 0 to 8 pick the matching array element, and any other stored value leaves the
	/// material unchanged. For example, colorSelect(3) saves 3 and assigns BodyColorMat[3].
	/// </summary>
	public void colorStart()
	{
		int num = PlayerPrefs.GetInt ("hood");
		if (num == 0) {
			renderer.material = BodyColorMat [0];
			CurrMat = renderer.material;
		}
		if (num == 1) {
			renderer.material = BodyColorMat [1];
			CurrMat = renderer.material;
		}
		if (num == 2) {
			renderer.material = BodyColorMat [2];
			CurrMat = renderer.material;
		}
		if (num == 3) {
			renderer.material = BodyColorMat [3];
			CurrMat = renderer.material;
		}
		if (num == 4) {
			renderer.material = BodyColorMat [4];
			CurrMat = renderer.material;
		}
		if (num == 5) {
			renderer.material = BodyColorMat [5];
			CurrMat = renderer.material;
		}
		if (num == 6) {
			renderer.material = BodyColorMat [6];
			CurrMat = renderer.material;
		}
		if (num == 7) {
			renderer.material = BodyColorMat [7];
			CurrMat = renderer.material;
		}
		if (num == 8) {
			renderer.material = BodyColorMat [8];
			CurrMat = renderer.material;
		}
	}
}
