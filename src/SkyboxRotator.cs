/*
 * When toggled on, sets the skybox _Rotation each frame from total elapsed time, so it jumps
 * instead of resuming where it paused.
 */
using UnityEngine;

public class SkyboxRotator : MonoBehaviour
{
    public float RotationPerSecond = 1;

    private bool _rotate;

    protected void Update()
    {
        if (_rotate)
        {
            RenderSettings.skybox.SetFloat("_Rotation", Time.time * RotationPerSecond);
        }
    }

    public void ToggleSkyboxRotation()
    {
        _rotate = !_rotate;
    }
}
