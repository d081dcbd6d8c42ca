/*
 * A component with no members of its own; the host adds it to MainCars[0].
 */
using UnityEngine;

public class carcollissionTrigger : MonoBehaviour
{
}
