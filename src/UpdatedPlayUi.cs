/*
 * A component holding only the static flags islastpause and isoldpause.
 */
using UnityEngine;

public class UpdatedPlayUi : MonoBehaviour
{
	public static bool islastpause, isoldpause;
}
