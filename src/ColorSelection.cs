using UnityEngine;

/// <summary>
/// The car's body-colour picker. colorSelect saves the choice and swaps the picker for the paint
/// button; the saved material goes on the body when PlayUI ends the painting.
/// </summary>
public class ColorSelection : MonoBehaviour
{
	public Material[] BodyColorMat;
	public static bool IsPaintbtnOn = false;
	Renderer renderer;

	void Start ()
	{
		renderer = GetComponent<Renderer>();
	}

	void Update ()
	{
		if (PlayUI.changeColor)
		{
			PlayUI.changeColor = false;
			renderer.material = BodyColorMat [PlayerPrefs.GetInt ("color")];
		}
	}

	public void colorSelect(int Num)
	{
		PlayerPrefs.SetInt ("color", Num);
		IsPaintbtnOn = true;
	}
}
