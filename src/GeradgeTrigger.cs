/*
 * Exposes the instance that last ran Start through static pi2, beside a static RotateTyre flag.
 */
using UnityEngine;

public class GeradgeTrigger : MonoBehaviour
{
	public GameObject gtrigger;
	public static GeradgeTrigger pi2;
	public static bool RotateTyre;

	void Start ()
	{
		pi2 = this;
	}
}
