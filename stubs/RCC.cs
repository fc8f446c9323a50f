// Stand-ins for the car-controller asset's camera, camera manager and car controller. They are not
// the asset and have no physics: they hold the values that gameManager.cs and gameplay.cs set.
using UnityEngine;

public class RCCCarCamera : MonoBehaviour
{
    public float distance, height;
    public Transform playerCar;
}

public class RCCCamManager : MonoBehaviour
{
}

public class RCCCarControllerV2 : MonoBehaviour
{
    public float speed;
    public float maxEngineSoundVolume, minEngineSoundVolume, maxEngineSoundPitch, minEngineSoundPitch;
    public float maxCrashSoundVolume, maxBrakeSoundVolume, maxWindSoundVolume, maxSkidSoundVolume;
    public AudioClip engineStartClip, engineClipOn, engineClipOff;
    public AudioClip[] crashClips;
    public bool steeringWheelControl, useAccelerometerForSteer;
}
