// Stand-in for Unity's Input System (UnityEngine.InputSystem): devices with named controls, input
// actions bound to control paths such as "<Mouse>/leftButton", action maps and PlayerInput with its
// 'send messages' behaviour. The host adds devices and sets their controls (InputControl.Set); every
// enabled action bound to a control that changes goes through started, performed and canceled.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.InputSystem.Controls;

namespace UnityEngine.InputSystem
{
    public class InputControl
    {
        public string name;
        public InputControl parent;
        public InputDevice device;
        internal object value, defaultValue;
        internal readonly List<InputControl> children = new List<InputControl>();

        internal string Path => parent == null || parent is InputDevice ? name : parent.Path + "/" + name;

        internal T Add<T>(string controlName) where T : InputControl, new()
        {
            var control = new T { name = controlName, parent = this, device = device ?? this as InputDevice };
            children.Add(control);
            control.Build();
            return control;
        }

        internal virtual void Build() { }

        internal IEnumerable<InputControl> AllControls() => children.SelectMany(c => c.AllControls()).Prepend(this);

        internal bool Actuated => !Equals(value, defaultValue);

        /// <summary>The host sets the control, as a device event would.</summary>
        public void Set(object newValue)
        {
            // Here the bound actions' callbacks run at once, inside Set. Unity instead queues
            // device state and fires action callbacks during its input update.
            if (Equals(value, newValue)) return;
            value = newValue;
            foreach (var action in InputAction.enabledActions.ToList())
                if (action.Binds(this)) action.Changed(this);
            if (device is Mouse mouse && this == mouse.leftButton && Actuated) Physics.SendMouseDown(mouse.position.ReadValue());
        }
    }

    public class InputControl<TValue> : InputControl
    {
        public InputControl() { value = defaultValue = default(TValue); }
        public TValue ReadValue() => (TValue)value;
    }

    public class InputDevice : InputControl { }

    public class Mouse : InputDevice
    {
        public static Mouse current { get; internal set; }
        public Vector2Control position, delta, scroll;
        public ButtonControl leftButton, rightButton, middleButton;
        public IntegerControl clickCount;

        internal override void Build()
        {
            position = Add<Vector2Control>("position");
            delta = Add<Vector2Control>("delta");
            scroll = Add<Vector2Control>("scroll");
            leftButton = Add<ButtonControl>("leftButton");
            rightButton = Add<ButtonControl>("rightButton");
            middleButton = Add<ButtonControl>("middleButton");
            clickCount = Add<IntegerControl>("clickCount");
        }
    }

    public class Touchscreen : InputDevice
    {
        public static Touchscreen current { get; internal set; }
        public TouchControl primaryTouch;
        public TouchControl[] touches;

        internal override void Build()
        {
            primaryTouch = Add<TouchControl>("primaryTouch");
            // This stub has only two touch controls, while Unity's Touchscreen has ten.
            touches = new[] { Add<TouchControl>("touch0"), Add<TouchControl>("touch1") };
        }
    }

    public class Gamepad : InputDevice
    {
        internal static readonly List<Gamepad> gamepads = new List<Gamepad>();
        public static IReadOnlyList<Gamepad> all => gamepads;
        public StickControl leftStick, rightStick;
        public DpadControl dpad;
        public ButtonControl buttonSouth;

        internal override void Build()
        {
            leftStick = Add<StickControl>("leftStick");
            rightStick = Add<StickControl>("rightStick");
            dpad = Add<DpadControl>("dpad");
            buttonSouth = Add<ButtonControl>("buttonSouth");
        }
    }

    public enum InputDeviceChange { Added, Removed }

    public static class InputSystem
    {
        public static event Action<InputDevice, InputDeviceChange> onDeviceChange;

        public static T AddDevice<T>() where T : InputDevice, new()
        {
            var device = new T { name = typeof(T).Name };
            device.Build();
            if (device is Mouse m) Mouse.current = m;
            if (device is Touchscreen t) Touchscreen.current = t;
            if (device is Gamepad g) Gamepad.gamepads.Add(g);
            onDeviceChange?.Invoke(device, InputDeviceChange.Added);
            return device;
        }

        public static void RemoveDevice(InputDevice device)
        {
            // Mouse.current and Touchscreen.current still point at a removed device in this stub.
            // Unity clears current when that device is removed.
            if (device is Gamepad g) Gamepad.gamepads.Remove(g);
            onDeviceChange?.Invoke(device, InputDeviceChange.Removed);
        }
    }

    public enum InputActionType { Value, Button }

    enum InputActionPhase { Waiting, Started, Performed }

    public class InputAction
    {
        internal static readonly List<InputAction> enabledActions = new List<InputAction>();

        public string name;
        public InputActionType type;
        readonly string binding;
        internal InputControl activeControl;
        InputActionPhase phase;

        public event Action<CallbackContext> started, performed, canceled;

        public InputAction(string name = null, InputActionType type = InputActionType.Value, string binding = null)
        {
            this.name = name;
            this.type = type;
            this.binding = binding;
        }

        public bool enabled => enabledActions.Contains(this);

        public void Enable() { if (!enabled) enabledActions.Add(this); }

        /// <summary>
        /// Disabling here only resets the phase. Unity's Disable also cancels an action in progress
        /// and fires canceled.
        /// </summary>
        public void Disable()
        {
            enabledActions.Remove(this);
            phase = InputActionPhase.Waiting;
        }

        /// <summary>"&lt;Layout&gt;/path" matches the control at that path on any device of that layout.</summary>
        internal bool Binds(InputControl control)
        {
            // Only "<Layout>/control" bindings match here, and the layout must equal the device's
            // exact class name, so a subclass of Gamepad does not match "<Gamepad>". Unity also
            // matches derived layouts, wildcards and usages.
            if (binding == null || control.device == null) return false;
            int slash = binding.IndexOf('/');
            return binding.Substring(1, slash - 2).Equals(control.device.GetType().Name, StringComparison.OrdinalIgnoreCase)
                && binding.Substring(slash + 1).Equals(control.Path, StringComparison.OrdinalIgnoreCase);
        }

        internal void Changed(InputControl control)
        {
            activeControl = control;
            var context = new CallbackContext { action = this, control = control };
            // Whatever the action type, any value other than the control's default counts as
            // actuated and performs on every change. A Button action in Unity waits for the press
            // point and performs once per press.
            if (control.Actuated)
            {
                if (phase == InputActionPhase.Waiting)
                {
                    phase = InputActionPhase.Started;
                    started?.Invoke(context);
                    if (!enabled) return;
                }
                phase = InputActionPhase.Performed;
                performed?.Invoke(context);
            }
            else if (phase != InputActionPhase.Waiting)
            {
                phase = InputActionPhase.Waiting;
                canceled?.Invoke(context);
            }
        }

        public TValue ReadValue<TValue>()
        {
            var control = activeControl ?? InputSystemDevices().SelectMany(d => d.AllControls()).FirstOrDefault(Binds);
            return control == null ? default : (TValue)control.value;
        }

        static IEnumerable<InputDevice> InputSystemDevices() =>
            new InputDevice[] { Mouse.current, Touchscreen.current }.Concat(Gamepad.all).Where(d => d != null);

        public struct CallbackContext
        {
            public InputAction action;
            public InputControl control { get; internal set; }
            public TValue ReadValue<TValue>() => (TValue)control.value;
        }
    }

    public class InputActionMap : IDisposable
    {
        public string name;
        internal readonly List<InputAction> actions = new List<InputAction>();

        public InputActionMap(string name) { this.name = name; }

        public InputAction FindAction(string actionName, bool throwIfNotFound = false)
        {
            // The name must match exactly, case included. Unity's FindAction ignores case and also
            // accepts "map/action".
            var action = actions.FirstOrDefault(a => a.name == actionName);
            if (action == null && throwIfNotFound) throw new ArgumentException("No action '" + actionName + "' in map '" + name + "'");
            return action;
        }

        public void Enable() => actions.ForEach(a => a.Enable());
        public void Disable() => actions.ForEach(a => a.Disable());

        /// <summary>Releases the map's bound state, disabling its actions.</summary>
        public void Dispose() => Disable();
    }

    public static class InputActionSetupExtensions
    {
        public static InputAction AddAction(this InputActionMap map, string name, InputActionType type = InputActionType.Value, string binding = null)
        {
            var action = new InputAction(name, type, binding);
            map.actions.Add(action);
            return action;
        }
    }

    public class InputValue
    {
        internal object value;
        public TValue Get<TValue>() where TValue : struct => (TValue)value;
    }

    public enum PlayerNotifications { SendMessages, InvokeCSharpEvents }

    /// <summary>
    /// Holds an action map and enables it while the component is enabled. With SendMessages it
    /// calls On&lt;Action&gt; on its object's components when an action is performed (and when a
    /// value action is canceled), and OnDeviceLost/OnDeviceRegained when its gamepad goes and comes back.
    /// </summary>
    public class PlayerInput : MonoBehaviour
    {
        public PlayerNotifications notificationBehavior = PlayerNotifications.SendMessages;
        InputActionMap map;
        bool lostDevice;

        public InputActionMap currentActionMap
        {
            get => map;
            set
            {
                map = value;
                foreach (var action in map.actions)
                {
                    action.performed += ctx => Message(ctx);
                    action.canceled += ctx => { if (action.type != InputActionType.Button) Message(ctx); };
                }
                if (enabled && gameObject.activeInHierarchy) map.Enable();
            }
        }

        void Message(InputAction.CallbackContext ctx)
        {
            if (notificationBehavior != PlayerNotifications.SendMessages) return;
            foreach (var c in GetComponents<Component>()) Player.Send(c, "On" + ctx.action.name, new InputValue { value = ctx.control.value });
        }

        void OnEnable()
        {
            map?.Enable();
            InputSystem.onDeviceChange += DeviceChange;
        }

        void OnDisable()
        {
            map?.Disable();
            InputSystem.onDeviceChange -= DeviceChange;
        }

        void DeviceChange(InputDevice device, InputDeviceChange change)
        {
            if (!(device is Gamepad) || notificationBehavior != PlayerNotifications.SendMessages) return;
            if (change == InputDeviceChange.Removed && Gamepad.all.Count == 0)
            {
                lostDevice = true;
                foreach (var c in GetComponents<Component>()) Player.Send(c, "OnDeviceLost");
            }
            else if (change == InputDeviceChange.Added && lostDevice)
            {
                lostDevice = false;
                foreach (var c in GetComponents<Component>()) Player.Send(c, "OnDeviceRegained");
            }
        }

        public void ActivateInput() => map.Enable();
        public void DeactivateInput() => map.Disable();
    }
}

namespace UnityEngine.InputSystem.Controls
{
    public class ButtonControl : InputControl<float> { }

    public class IntegerControl : InputControl<int> { }

    public class Vector2Control : InputControl<Vector2> { }

    public class StickControl : Vector2Control { }

    /// <summary>
    /// In this stub the dpad's own Vector2 value is set apart from its four buttons. In Unity, that
    /// value is composed from the buttons.
    /// </summary>
    public class DpadControl : Vector2Control
    {
        public ButtonControl up, down, left, right;

        internal override void Build()
        {
            up = Add<ButtonControl>("up");
            down = Add<ButtonControl>("down");
            left = Add<ButtonControl>("left");
            right = Add<ButtonControl>("right");
        }
    }

    public class TouchControl : InputControl<Vector2>
    {
        public ButtonControl press;
        public Vector2Control position, delta;

        internal override void Build()
        {
            press = Add<ButtonControl>("press");
            position = Add<Vector2Control>("position");
            delta = Add<Vector2Control>("delta");
        }
    }
}
