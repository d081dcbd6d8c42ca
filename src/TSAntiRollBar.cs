/*
 * Each physics step, pushes two wheels opposite ways in proportion to their compression
 * difference.
 */
using UnityEngine;

public class TSAntiRollBar : MonoBehaviour
{
	public TSSimpleCar_Wheel wheel1;
	public TSSimpleCar_Wheel wheel2;
	public float coefficient = 6000;
	
	
	void FixedUpdate ()
	{
		// For example, 0.3 and 0.1 give 1200: plus to wheel1, minus to wheel2.
		float force = (wheel1.compression - wheel2.compression) * coefficient;
		wheel1.AntiRollBarForce = force;
		wheel2.AntiRollBarForce = -force;
	}
}
