/*
 * Dragging turns this object about its local y axis by minus the horizontal mouse delta, in
 * degrees. Press and release take no action.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.InputSystem;

public class SpinMe : MonoBehaviour, IMouse
{
    public CameraRig cameraRig;
    public float distance;
    public float armLength;

    public void OnMouseDown(InputAction.CallbackContext context)
    {
    }

    public void OnMouseDrag(InputAction.CallbackContext context)
    {
        Vector2 delta = context.ReadValue<Vector2>();
        transform.Rotate(0, -delta.x, 0);
    }

    public void OnMouseUp(InputAction.CallbackContext context)
    {
    }

}
