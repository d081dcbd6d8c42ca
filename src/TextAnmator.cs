/*
 * A component holding only the static flag ShowPerson.
 */
using UnityEngine;

public class TextAnmator : MonoBehaviour
{
	public static bool ShowPerson;
}
