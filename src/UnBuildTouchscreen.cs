using UnityEngine.InputSystem;

/// <summary>
/// The wrapper of the UnBuildTouchscreen input actions: one Touch map with the primary touch's
/// press, position and delta.
/// </summary>
public class UnBuildTouchscreen : System.IDisposable
{
    public InputActionMap asset = new InputActionMap("Touch");
    public TouchActions Touch;

    public UnBuildTouchscreen()
    {
        Touch.TouchPress = asset.AddAction("TouchPress", InputActionType.Button, "<Touchscreen>/primaryTouch/press");
        Touch.TouchPosition = asset.AddAction("TouchPosition", InputActionType.Value, "<Touchscreen>/primaryTouch/position");
        Touch.RotateZoom = asset.AddAction("RotateZoom", InputActionType.Value, "<Touchscreen>/primaryTouch/delta");
    }

    public void Enable()
    {
        asset.Enable();
    }

    public void Disable()
    {
        asset.Disable();
    }

    public void Dispose()
    {
        asset.Dispose();
    }

    public struct TouchActions
    {
        public InputAction TouchPress;
        public InputAction TouchPosition;
        public InputAction RotateZoom;
    }
}
