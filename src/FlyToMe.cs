/*
 * On a double click, flies the camera rig in to this transform at armLength.
 */
using DG.Tweening;
using UnityEngine;

public class FlyToMe : MonoBehaviour, IDoubleClick
{
    public CameraRig cameraRig;
    public float distance;
    public float armLength;

    public void OnDoubleClick()
    {
        cameraRig.FlyInTo(new CamContext(transform, armLength));
    }

}
