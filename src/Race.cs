/*
 * A component holding only the static flag race2cp.
 */
using UnityEngine;

public class Race : MonoBehaviour
{
	public static bool race2cp;
}
