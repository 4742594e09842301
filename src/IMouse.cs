using UnityEngine.InputSystem;

/// <summary>
/// Receives the mouse press, drag and release that PointClick hands on.
/// </summary>
public interface IMouse
{
    void OnMouseDown(InputAction.CallbackContext context);
    void OnMouseDrag(InputAction.CallbackContext context);
    void OnMouseUp(InputAction.CallbackContext context);
}
