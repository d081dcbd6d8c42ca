using UnityEngine;

/// <summary>
/// The level timer flag that the garage scripts start and stop. It is kept apart from
/// newTimmer.loseTime, because PlayUI clears this one at every scene start.
/// </summary>
public class Timmer : MonoBehaviour
{
	public static bool loseTime;
}
