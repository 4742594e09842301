using UnityEngine;
using UnityEngine.InputSystem;
#if UNITY_EDITOR
using UnityEditor;
#endif

public class PointClick : MonoBehaviour, IMouse
{
    public BlockManager blockManager;

    public float HiLimitX { get; set; }
    public float HiLimitY { get; set; }
    public float LoLimitX { get; set; }
    public float LoLimitY { get; set; }

    public float sensitivity = .5f;
    Vector3 angles;
    Mouse mouse;
    PlayerInput playerInput;
    InputAction drag;

    CameraRig cameraRig;

    IMouse currentDragger;
    Vector2 startKlickPosition;

    void Start()
    {
        playerInput = GetComponent<PlayerInput>();
        var actionMap = playerInput.currentActionMap;
        var click = actionMap.FindAction("Click", true);
        click.started += OnClickStarted;
        click.canceled += OnClickCanceled;
        drag = actionMap.FindAction("Drag", true);
        actionMap.FindAction("Back", true).started += OnBackStarted;
        cameraRig = GetComponent<CameraRig>();

        angles = transform.localEulerAngles;
        mouse = Mouse.current;

        HiLimitX = 30f;
        LoLimitX = -30f;
        HiLimitY = 60f;
        LoLimitY = -60f;
    }

    void OnDestroy()
    {
        var actionMap = playerInput.currentActionMap;
        var click = actionMap.FindAction("Click", true);
        click.started -= OnClickStarted;
        click.canceled -= OnClickCanceled;
        actionMap.FindAction("Back", true).started -= OnBackStarted;
    }

    public void OnClickStarted(InputAction.CallbackContext context)
    {
        startKlickPosition = Mouse.current.position.ReadValue();
        RaycastHit hit;
        Physics.Raycast(Camera.main.ScreenPointToRay(startKlickPosition), out hit);

        if (mouse.clickCount.ReadValue() == 2 && hit.collider && hit.collider.GetComponent<IDoubleClick>() != null) {
            hit.collider.GetComponent<IDoubleClick>().OnDoubleClick();
        }

        if (mouse.clickCount.ReadValue() == 1) {
            currentDragger = this;
            if (hit.collider && hit.collider.GetComponent<IMouse>() != null) currentDragger = hit.collider.GetComponent<IMouse>();
            currentDragger.OnMouseDown(context);
            drag.performed += currentDragger.OnMouseDrag;
            blockManager.Pressed();
        }
    }

    public void OnClickCanceled(InputAction.CallbackContext context)
    {
        drag.performed -= currentDragger.OnMouseDrag;
        currentDragger.OnMouseUp(context);

        blockManager.Released();

        if(startKlickPosition == Mouse.current.position.ReadValue()) {
            blockManager.TryToRemoveBlock(startKlickPosition);
        }
    }

    public void OnMouseDown(InputAction.CallbackContext context)
    {
    }

    public void OnMouseDrag(InputAction.CallbackContext context)
    {
        Vector2 delta = sensitivity * context.ReadValue<Vector2>();

        angles.x += delta.y;
        angles.y += delta.x;

        blockManager.Dragging(delta.x, delta.y);
    }


    public void OnMouseUp(InputAction.CallbackContext context)
    {
    }

    void OnBackStarted(InputAction.CallbackContext context)
    {
        cameraRig.FlyOut();
    }




    public void ActivateInput()
    {
        playerInput.ActivateInput();
    }

    public void DeactivateInput()
    {
        playerInput.DeactivateInput();
    }

    public void SetAngles(Vector3 f)
    {
        angles.y = Mathf.Atan2(f.x, f.z) * Mathf.Rad2Deg;
        var f1 = Quaternion.Euler(0, -angles.y, 0) * f;
        angles.x = -Mathf.Atan2(f.y, f1.z) * Mathf.Rad2Deg;
    }

    float Limit(float angle, float lo, float hi)
    {
        if (angle > 180) angle -= 360;
        return Mathf.Clamp(angle, lo, hi);
    }
}
