/*
 * Drives a walking character's Animator from the traffic AI. Start hands two callbacks to the
 * TSTrafficAI on the same object: one takes steering, brake and throttle, the other reports back
 * the forward speed. Update feeds the stored speed and direction into Locomotion each frame.
 */
using UnityEngine;

public class PedestrianController : MonoBehaviour
{
    protected Animator animator;
	private float speed;
	public float direction;
	private Locomotion locomotion;
	private Rigidbody body;
	
	void Start ()
	{
		body = GetComponent <Rigidbody> ();
		animator = GetComponent <Animator> ();
		// Locomotion is built after the Animator is fetched, since it is given that Animator.
		locomotion = new Locomotion (animator);
		TSTrafficAI ai = GetComponent <TSTrafficAI> ();
		ai.OnUpdateAI = this.OnAIUpdate;
		ai.UpdateCarSpeed = this.UpdateSpeed;
	}

	private void UpdateSpeed (out float carSpeed)
	{
		// The velocity along the walker's forward direction is reported as the car speed.
		carSpeed = Vector3.Dot (body.velocity, transform.forward);
	}

	private void OnAIUpdate (float steering, float brake, float throttle, bool isUpSideDown)
	{
		// Brake subtracts from throttle and the result is clamped to 0..1, so throttle 0.8 with
		// brake 0.3 gives 0.5, and throttle 0.2 with brake 0.6 gives 0.
		speed = Mathf.Clamp01 (throttle - brake);
		direction = steering;
	}
	
	void Update ()
	{
		if (animator) 
		{
			// Rotation is frozen again on any frame where something has changed the constraints.
			if (body.constraints != RigidbodyConstraints.FreezeRotation)
			{
				body.constraints = RigidbodyConstraints.FreezeRotation;
			}
			// Steering is scaled by 45, so steering 0.5 passes 22.5.
			locomotion.Do (speed, 45 * direction);
		}
	}
}
