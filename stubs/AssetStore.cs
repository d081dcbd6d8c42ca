// Stand-ins for the Unity Asset Store packages that the scripts use (camera orbits, traffic AI, wheels, walk animation)
// and for the ad manager. Not those packages: plain components with only the members the scripts call.
using UnityEngine;

/// <summary>Vehicle orbit camera; only its enabled flag is switched.</summary>
public class RCC_CameraOrbit : MonoBehaviour
{
}

/// <summary>Free orbit camera; only its enabled flag is switched.</summary>
public class Orbit : MonoBehaviour
{
}

/// <summary>Drives a walker's Animator from a speed and a direction.</summary>
public class Locomotion
{
    readonly Animator animator;

    public Locomotion(Animator animator)
    {
        this.animator = animator;
    }

    public void Do(float speed, float direction)
    {
        animator.SetFloat("Speed", speed);
        animator.SetFloat("Direction", direction);
    }
}

/// <summary>The traffic AI: each physics step it reads the speed and hands its steering, brake and throttle on.</summary>
public class TSTrafficAI : MonoBehaviour
{
    public delegate void OnUpdateAIDelegate(float steering, float brake, float throttle, bool isUpSideDown);
    public delegate void UpdateCarSpeedDelegate(out float carSpeed);

    public OnUpdateAIDelegate OnUpdateAI;
    public UpdateCarSpeedDelegate UpdateCarSpeed;
    public float steering, brake, throttle, speed;

    void FixedUpdate()
    {
        if (UpdateCarSpeed != null)
        {
            UpdateCarSpeed(out speed);
        }
        if (OnUpdateAI != null)
        {
            OnUpdateAI(steering, brake, throttle, false);
        }
    }
}

public class TSSimpleCar_Wheel : MonoBehaviour
{
    public float compression;
    public float AntiRollBarForce;
}

/// <summary>The ad manager. No ad network here: each request is only counted.</summary>
public class AdsScript : MonoBehaviour
{
    public static AdsScript inst;
    public int LosserPanelShown, PauseWinPanelShown;

    void Awake()
    {
        inst = this;
    }

    public void LosserPanel()
    {
        LosserPanelShown++;
    }

    public void PauseWinPanel()
    {
        PauseWinPanelShown++;
    }
}
