// The start: does the engine's part for the scripts in src/. It builds the scene, runs one frame
// for each line typed and prints the state after it.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Two or more arguments give the screen width and height, and int.Parse throws on a non-number;
// with fewer arguments the screen is 1080 by 1920.
Scene scene = args.Length > 1 ? new Scene(int.Parse(args[0]), int.Parse(args[1])) : new Scene(1080, 1920);
scene.Start();
string line;
while ((line = Console.ReadLine()) != null)
{
    Console.WriteLine(scene.Step(line));
}

/// <summary>
/// The scene as the Inspector wires it, and the engine's frame: input, Update, physics.
/// </summary>
public class Scene
{
    /// <summary>
    /// Step returns this exact string for any line it rejects, and the tests check every line
    /// against it.
    /// </summary>
    public const string Usage = "commands: click METHOD | press NAME X Y | move X Y | release | key Horizontal|Vertical VALUE | camera stop | wait";
    /// <summary>
    /// Each name must be a public field of Disable, because the constructor sets these fields by
    /// reflection and GetField gives null for an unknown name. The order is also the order
    /// ShownButtons prints.
    /// </summary>
    public static readonly string[] ButtonNames = { "down", "Grow", "Shrink", "up", "by", "bx", "Drag1", "Drag2", "bz", "Renable", "DisableButton" };
    public readonly GameObject Manager, Item, Spinner, Joystick, Knob, Background;
    private GameObject pressed;

    public Scene(int width, int height)
    {
        // The scene list and the axes are static, so they are emptied first; otherwise objects
        // from an earlier Scene would still get messages and match Find.
        GameObject.scene.Clear();
        Input.axes.Clear();
        Screen.width = width;
        Screen.height = height;

        Manager = new GameObject("Buttonmanager");
        Item = new GameObject("Item");
        Spinner = new GameObject("Spinner");
        Joystick = new GameObject("Joystick");
        Knob = new GameObject("Knob");
        Background = new GameObject("Background");

        Manager.AddComponent<ButtonDown>();
        Disable disable = Manager.AddComponent<Disable>();
        foreach (string name in ButtonNames)
        {
            // Each button is a separate GameObject named after its field, so Find and ShownButtons
            // can locate it by that name.
            typeof(Disable).GetField(name).SetValue(disable, new GameObject(name));
        }
        // Renable starts inactive, so ShownButtons leaves it out until something activates it.
        disable.Renable.SetActive(false);
        Manager.AddComponent<growandegrow>().Item = Item;
        Manager.AddComponent<up>().tink = Item;

        // Pivot 0: the joystick's background has its lower left corner at screen pixel (50, 50).
        RectTransform joystickRect = Joystick.AddComponent<RectTransform>();
        joystickRect.sizeDelta = new Vector2(200f, 200f);
        joystickRect.position = new Vector3(50f, 50f);
        Joystick.AddComponent<Image>();
        // Setting parent also adds the knob to the joystick rect's child list.
        Knob.AddComponent<RectTransform>().parent = joystickRect;
        Knob.AddComponent<Image>();

        Item.AddComponent<Rigidbody>();
        MOTOOR motor = Item.AddComponent<MOTOOR>();
        motor.joy = Joystick;
        motor.moveJoystick = Joystick.AddComponent<VIruta>();
        Item.AddComponent<SWIPERNOSWIPEINGMAN>();
        Spinner.AddComponent<Rotation_OBJ>();

        Background.AddComponent<Renderer>();
        Background.AddComponent<CameraScript>();
        Background.AddComponent<screen>();
    }

    public void Start()
    {
        // Start goes only to objects that are active at this moment.
        SendToActive("Start");
    }

    /// <summary>
    /// Applies one typed line as a frame's input and runs the frame; returns the state, or the usage
    /// and no frame for a line that isn't a command.
    /// </summary>
    public string Step(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The press and the mouse deltas last for one frame. Horizontal and Vertical are not
        // reset, so a key value holds until another key line changes it.
        Input.mouseButtonDown = false;
        Input.axes["Mouse X"] = 0f;
        Input.axes["Mouse Y"] = 0f;
        try
        {
            switch (words.Length > 0 ? words[0] : "")
            {
                case "click" when words.Length == 2:
                    SendToActive(words[1]);
                    break;
                case "press" when words.Length == 4:
                    // The pointer is set before the messages so the handlers read the new
                    // position.
                    Input.mousePosition = new Vector3(Number(words[2]), Number(words[3]));
                    Input.mouseButtonDown = true;
                    // Find gives null for an unknown or inactive name. The line still runs a
                    // frame, but it has no target.
                    pressed = GameObject.Find(words[1]);
                    pressed?.SendMessage("OnMouseDown");
                    pressed?.GetComponent<IPointerDownHandler>()?.OnPointerDown(Pointer());
                    break;
                case "move" when words.Length == 3:
                    Vector3 from = Input.mousePosition;
                    Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]));
                    // Deltas are a tenth of the pixel move: going from 500 to 600 gives a Mouse X
                    // of 10.
                    Input.axes["Mouse X"] = (Input.mousePosition.x - from.x) * 0.1f;
                    Input.axes["Mouse Y"] = (Input.mousePosition.y - from.y) * 0.1f;
                    pressed?.SendMessage("OnMouseDrag");
                    pressed?.GetComponent<IDragHandler>()?.OnDrag(Pointer());
                    break;
                case "release" when words.Length == 1:
                    pressed?.SendMessage("OnMouseUp");
                    pressed?.GetComponent<IPointerUpHandler>()?.OnPointerUp(Pointer());
                    // With the target cleared, later moves reach no object until the next press.
                    pressed = null;
                    break;
                case "key" when words.Length == 3 && (words[1] == "Horizontal" || words[1] == "Vertical"):
                    Input.axes[words[1]] = Number(words[2]);
                    break;
                case "camera" when words.Length == 2 && words[1] == "stop":
                    Background.GetComponent<CameraScript>().backCamera.Stop();
                    break;
                case "wait" when words.Length == 1:
                    break;
                default:
                    return Usage;
            }
        }
        catch (FormatException)
        {
            return Usage;
        }
        // Update runs before the physics step, so a force added in Update moves the body in the
        // same frame.
        SendToActive("Update");
        Physics.Simulate(0.02f);
        return State();
    }

    public string State()
    {
        ButtonDown modes = Manager.GetComponent<ButtonDown>();
        // The mode is the first field GetFields returns whose value is true, or "none" when all
        // are false. The cast assumes every public field of ButtonDown is a bool.
        string mode = typeof(ButtonDown).GetFields().FirstOrDefault(f => (bool)f.GetValue(modes))?.Name ?? "none";
        bool playing = Background.GetComponent<CameraScript>().backCamera.isPlaying;
        return $"mode {mode} | item position {F(Item.transform.position)} rotation {F(Item.transform.eulerAngles)} scale {F(Item.transform.localScale)}"
            + $" | spinner rotation {F(Spinner.transform.eulerAngles)}"
            + $" | joystick {(Joystick.activeSelf ? "shown" : "hidden")} direction {F(Joystick.GetComponent<VIruta>().InputDirection)} knob {F(Knob.GetComponent<RectTransform>().anchoredPosition)}"
            + $" | camera {(playing ? "playing" : "stopped")} | background {F(Background.transform.localScale)}"
            + $" | buttons {ShownButtons()}";
    }

    /// <summary>
    /// Lists the names in ButtonNames order, keeping only those with an active object, because Find
    /// skips inactive ones.
    /// </summary>
    public static string ShownButtons() => string.Join(" ", ButtonNames.Where(name => GameObject.Find(name) != null));

    private static void SendToActive(string methodName)
    {
        // The array copy keeps enumeration valid if a handler creates objects. activeSelf is
        // checked as each object is reached, so an object deactivated earlier in the same pass is
        // skipped.
        foreach (GameObject gameObject in GameObject.scene.ToArray())
        {
            if (gameObject.activeSelf)
            {
                gameObject.SendMessage(methodName);
            }
        }
    }

    /// <summary>
    /// Each handler call gets fresh event data holding the current pointer position.
    /// </summary>
    private static PointerEventData Pointer() => new PointerEventData { position = Input.mousePosition };

    /// <summary>
    /// The invariant culture makes "0.5" parse the same under any system locale.
    /// </summary>
    private static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    /// <summary>
    /// Prints at most three decimals, so 350.0001 prints as 350.
    /// </summary>
    private static string F(Vector3 v) => string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", v.x, v.y, v.z);
}
