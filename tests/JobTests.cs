/*
 * Tests drive the example Scene through its typed commands and read back transforms, body
 * velocities, flags and button visibility. Play builds a fresh scene, whose constructor clears the
 * static object list, runs Start and requires each line to be accepted. Some tests keep stepping
 * the returned scene, or change its components between steps, to check state that carries across
 * frames. Because the scene and the input are static, the assembly attribute below runs one test
 * at a time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's scene is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds the example's scene and feeds it the lines a user types.
/// </summary>
public class JobTests
{
    private static Scene Play(params string[] lines)
    {
        Scene scene = new Scene(1080, 1920);
        scene.Start();
        foreach (string line in lines)
        {
            // Step returns Usage only for a rejected line, so this catches typos in a test's
            // commands.
            Assert.NotEqual(Scene.Usage, scene.Step(line));
        }
        return scene;
    }

    [Fact]
    public void EachModeButtonClearsTheOtherEightFlags()
    {
        string[] buttons = { "clicked1", "clicked2", "clicked3", "clicked4", "clicked5", "tapgrow", "tapshrink", "tapup", "tapgrowdown" };
        string[] flags = { "Button_DownY", "Button_DownX", "Button_DownZ", "Button_DownUpAndDown", "Button_DownDragAround", "Button_downGrow", "Button_Downshrink", "Button_DownUp", "Button_down" };
        Scene scene = Play();
        ButtonDown modes = scene.Manager.GetComponent<ButtonDown>();
        for (int i = 0; i < buttons.Length; i++)
        {
            // Setting every flag to true first proves that the click clears the other eight,
            // rather than finding them already false.
            typeof(ButtonDown).GetFields().ToList().ForEach(flag => flag.SetValue(modes, true));
            scene.Step("click " + buttons[i]);
            // Exactly one flag stays true: the one at the same index as the button.
            Assert.Equal(new[] { flags[i] }, typeof(ButtonDown).GetFields().Where(flag => (bool)flag.GetValue(modes)).Select(flag => flag.Name));
        }
    }

    [Fact]
    public void SwipeTurnsTheItemAboutTheChosenAxisOnlyUntilRelease()
    {
        string[] buttons = { "clicked2", "clicked1", "clicked3" };
        for (int axis = 0; axis < 3; axis++)
        {
            // The press at (500, 500) and the two moves give Mouse X 10, then Mouse Y 10. The move
            // after release has no target, so it must add nothing. The chosen axis ends at 350,
            // which is -10 wrapped into 0 to 360.
            Vector3 angles = Play("click " + buttons[axis], "press Item 500 500", "move 600 500", "move 600 600", "release", "move 700 700").Item.transform.eulerAngles;
            Assert.Equal(new[] { axis == 0 ? 350f : 0f, axis == 1 ? 350f : 0f, axis == 2 ? 350f : 0f }, new[] { angles.x, angles.y, angles.z }.Select(a => (float)System.Math.Round(a, 3)));
        }
        // With no mode button clicked, a swipe must leave the item unturned.
        Assert.Equal(Vector3.zero, Play("press Item 500 500", "move 600 600").Item.transform.eulerAngles);
    }

    [Fact]
    public void DraggingTheSpinnerTurnsItAboutWorldUpAndRight()
    {
        // A 10-pixel move gives a Mouse X of 1, and the expected yaw of 350 is -10 wrapped.
        Assert.Equal(350f, Play("press Spinner 0 0", "move 10 0").Spinner.transform.eulerAngles.y, 3);
        Assert.Equal(10f, Play("press Spinner 0 0", "move 0 10").Spinner.transform.eulerAngles.x, 3);
    }

    [Fact]
    public void JoystickGivesAClampedDirectionAndRecentresOnRelease()
    {
        // Relative to the background corner at (50, 50), the press is the local point (200, 100).
        Scene scene = Play("click clicked5", "press Joystick 250 150");
        VIruta joystick = scene.Joystick.GetComponent<VIruta>();
        RectTransform knob = scene.Knob.GetComponent<RectTransform>();
        Assert.Equal(new Vector3(1f, 0f, 0f), joystick.InputDirection);
        Assert.Equal(200f / 3f, knob.anchoredPosition.x, 3);
        scene.Step("move 250 250");
        Assert.Equal(1f, joystick.InputDirection.magnitude, 5);
        // At the local point (200, 200), the direction is diagonal, so x equals z, and its length
        // is clamped to 1.
        Assert.Equal(joystick.InputDirection.x, joystick.InputDirection.z);
        scene.Step("release");
        Assert.Equal(Vector3.zero, joystick.InputDirection);
        Assert.Equal(Vector3.zero, (Vector3)knob.anchoredPosition);
    }

    [Fact]
    public void JoystickMapsEachAxisByItsOwnSizeAndPivot()
    {
        Scene scene = Play("click clicked5");
        VIruta joystick = scene.Joystick.GetComponent<VIruta>();
        RectTransform background = scene.Joystick.GetComponent<RectTransform>();
        // A background that is not square shows that x and y are scaled by different sizes.
        background.sizeDelta = new Vector2(200f, 100f);
        scene.Step("press Joystick 150 150");
        Assert.Equal(new Vector3(0f, 0f, 1f), joystick.InputDirection);
        scene.Step("move 250 100");
        Assert.Equal(new Vector3(1f, 0f, 0f), joystick.InputDirection);
        // The pivot is changed in mid-drag, so the next move is mapped with the new pivot.
        background.pivot = new Vector2(1f, 1f);
        scene.Step("move -150 0");
        Assert.Equal(new Vector3(-1f, 0f, 0f), joystick.InputDirection);
    }

    [Fact]
    public void JoystickPushesTheItemInDragAroundModeAndDragStopsIt()
    {
        // The wait frame lets the joystick's force act before release. The joystick stays shown in
        // drag-around mode after release.
        Scene scene = Play("click clicked1", "click clicked5", "press Joystick 250 150", "wait", "release");
        Assert.True(scene.Joystick.activeSelf);
        Assert.True(scene.Item.transform.position.x > 0f && scene.Item.transform.position.z == 0f);
        // Three hundred frames of 0.02 each give the body's drag time to bring the velocity below
        // 1e-6.
        for (int i = 0; i < 300; i++)
        {
            scene.Step("wait");
        }
        Assert.True(scene.Item.GetComponent<Rigidbody>().velocity.magnitude < 1e-6f);
    }

    [Fact]
    public void JoystickShowsOnlyInDragAroundModeAndTakesOverFromTheKeys()
    {
        // Outside drag-around mode the joystick is hidden and the Vertical key alone pushes the
        // item forward.
        Scene scene = Play("click clicked1", "key Vertical 1");
        Assert.False(scene.Joystick.activeSelf);
        Assert.True(scene.Item.GetComponent<Rigidbody>().velocity.z > 0f);
        // The press is at local (100, 200), near the top. While it is held, the Horizontal key
        // adds no x velocity.
        scene = Play("click clicked5", "press Joystick 150 250", "key Horizontal 1");
        Rigidbody body = scene.Item.GetComponent<Rigidbody>();
        Assert.True(body.velocity.x == 0f && body.velocity.z > 0f);
        scene.Step("release");
        // The Horizontal value persists across frames, so after release the key takes over and x
        // velocity appears.
        Assert.True(body.velocity.x > 0f);
    }

    [Fact]
    public void TapRaisesLowersGrowsOrShrinksOneStepOnThePressFrameOnly()
    {
        // Only the press frame moves the item; the wait frame must leave it at a single step of
        // 0.05.
        Assert.Equal(0.05f, Play("click tapup", "press Background 1 1", "wait").Item.transform.position.y, 5);
        Assert.Equal(-0.05f, Play("click tapgrowdown", "press Background 1 1", "wait").Item.transform.position.y, 5);
        Assert.Equal(1.001f, Play("click tapgrow", "press Background 1 1", "wait").Item.transform.localScale.x, 5);
        Assert.Equal(0.999f, Play("click tapshrink", "press Background 1 1", "wait").Item.transform.localScale.z, 5);
    }

    [Fact]
    public void GrowAndShrinkButtonsScaleByAStep()
    {
        // Grow then Shrink must bring the scale back to exactly 1.
        Scene scene = Play("click Grow");
        Assert.Equal(1.05f, scene.Item.transform.localScale.y, 5);
        scene.Step("click Shrink");
        Assert.Equal(1f, scene.Item.transform.localScale.z, 5);
    }

    [Fact]
    public void DisableAllHidesTheButtonsAndRenableShowsThem()
    {
        // Each Play starts a new scene, so the second call begins with every button shown again.
        Play("click DisableAll");
        Assert.Equal("Renable", Scene.ShownButtons());
        Play("click DisableAll", "click RenableButton");
        Assert.Equal("down Grow Shrink up by bx Drag1 Drag2 bz DisableButton", Scene.ShownButtons());
    }

    [Fact]
    public void CameraTextureBecomesTheBackgroundAndRestartsWhenStopped()
    {
        // Step runs the stop before Update, so that same frame's Update restarts the camera.
        CameraScript camera = Play("camera stop").Background.GetComponent<CameraScript>();
        Assert.True(camera.backCamera.isPlaying);
        Assert.Same(camera.backCamera, camera.GetComponent<Renderer>().material.mainTexture);
        // A texture assigned before Start must be kept and shown, not replaced.
        Scene scene = new Scene(1080, 1920);
        WebCamTexture assigned = new WebCamTexture();
        scene.Background.GetComponent<CameraScript>().backCamera = assigned;
        scene.Start();
        scene.Step("wait");
        Assert.Same(assigned, scene.Background.GetComponent<Renderer>().material.mainTexture);
    }

    [Fact]
    public void BackgroundFillsTheScreen()
    {
        Scene scene = new Scene(640, 480);
        // The device turns between the scene's load and its first frame.
        Screen.width = 480;
        // Screen is read at Start, not at construction, so the scale follows the turned size.
        Screen.height = 640;
        scene.Start();
        Assert.Equal(new Vector3(480f, 640f, 0f), scene.Background.transform.localScale);
    }
}
