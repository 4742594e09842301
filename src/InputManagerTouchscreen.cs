/*
 * Turns touch input into block actions. A press that ends within 20 pixels of where it began
 * removes the block at the start point, while rotate/zoom input reaches BlockManager.Dragging only
 * once the finger is more than 20 pixels from that point. The generated action class is created in
 * Awake, enabled and disabled with the component, and disposed on destroy; Start subscribes the
 * handlers.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Controls;

public class InputManagerTouchscreen : MonoBehaviour
{
    public BlockManager blockManager;

    [SerializeField]
    private UnBuildTouchscreen touchControls;

    public float sensitivity = .5f;
    /// <summary>
    /// Set when a press starts. Both the tap test and the drag test measure from this point.
    /// </summary>
    private Vector2 startTouchPosition;

    private void Awake()
    {
        touchControls = new UnBuildTouchscreen();
    }

    private void OnEnable()
    {
        touchControls.Enable();
    }

    private void OnDisable()
    {
        touchControls.Disable();
    }

    private void OnDestroy()
    {
        touchControls.Dispose();
    }

    private void Start()
    {

       
         touchControls.Touch.TouchPress.started += ctx => StartTouch(ctx);
         touchControls.Touch.TouchPress.canceled += ctx => EndTouch(ctx);

         touchControls.Touch.RotateZoom.performed += ctx => PerformRotateZoom(ctx);


       
    }

    private void StartTouch(InputAction.CallbackContext context)
    {
        startTouchPosition = touchControls.Touch.TouchPosition.ReadValue<Vector2>();
    }

    private void EndTouch(InputAction.CallbackContext context)
    {
        blockManager.Released();

        // For example, a press from (100,100) to (110,110) moves about 14.1 pixels and counts as a
        // tap. A distance of exactly 20 counts as neither a tap nor a drag.
        if(Vector2.Distance(startTouchPosition, touchControls.Touch.TouchPosition.ReadValue<Vector2>()) < 20)
        {
            blockManager.TryToRemoveBlock(startTouchPosition);
        }

    }

    private void PerformRotateZoom(InputAction.CallbackContext context)
    {
        Vector2 values = sensitivity * touchControls.Touch.RotateZoom.ReadValue<Vector2>();

        if (Vector2.Distance(startTouchPosition, touchControls.Touch.TouchPosition.ReadValue<Vector2>()) > 20)
        {
            blockManager.Dragging(values.x, values.y);
        }

    }



    /// <summary>
    /// Unlike PerformRotateZoom, this forwards the values without the distance check.
    /// </summary>
    public void RotateZoom(InputAction.CallbackContext context)
    {
        Vector2 values = sensitivity * context.ReadValue<Vector2>();

        blockManager.Dragging(values.x, values.y);
    }


    public void Remove(InputAction.CallbackContext context)
    {
        // Acts only when the triggering control's parent is a TouchControl; input from any other
        // control does nothing.
        var control = context.control.parent as TouchControl;
        if (control != null)
        {
            blockManager.TryToRemoveBlock(control.position.ReadValue());
        }

    }


    public void RemoveDebugMaus(InputAction.CallbackContext context)
    {
        blockManager.TryToRemoveBlockMouse(Mouse.current.position.ReadValue());
    }
}
