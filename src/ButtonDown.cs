/*
 * Holds nine public flags that work as a one-hot mode selector. Each public method sets exactly
 * one flag true and the other eight false. No mode is active until a method is first called,
 * because bools start false. Other scripts find this component on the object named "Buttonmanager"
 * and poll the flags every frame, each acting only while its own flag is set.
 */
using UnityEngine;

public partial class ButtonDown : MonoBehaviour
{
    /// <summary>
    /// Y, X and Z choose the rotation axis in SWIPERNOSWIPEINGMAN, and DragAround makes MOTOOR show
    /// the joystick.
    /// </summary>
    public bool Button_DownY, Button_DownX, Button_DownZ, Button_DownDragAround, Button_DownUpAndDown;
    /// <summary>
    /// These four choose a tap edit in up: Button_DownUp and Button_down move the target, and the
    /// other two scale it.
    /// </summary>
    public bool Button_down, Button_DownUp, Button_downGrow, Button_Downshrink;

    /// <summary>
    /// Selects rotation about the Y axis.
    /// </summary>
    public void clicked1()
    {
        Button_DownY = true;
        Button_DownX = false;
        Button_DownZ = false;
        Button_DownDragAround = false;
        Button_DownUpAndDown = false;
        Button_down = false;
        Button_DownUp = false;
        Button_downGrow = false;
        Button_Downshrink = false;
    }
    /// <summary>
    /// Selects rotation about the X axis.
    /// </summary>
    public void clicked2()
    {
        Button_DownZ = false;
        Button_DownY = false;
        Button_DownX = true;
        Button_DownDragAround = false;
        Button_DownUpAndDown = false;
        Button_down = false;
        Button_DownUp = false;
        Button_downGrow = false;
        Button_Downshrink = false;
    }
    /// <summary>
    /// Selects rotation about the Z axis.
    /// </summary>
    public void clicked3()
    {
        Button_DownZ = true;
        Button_DownY = false;
        Button_DownX = false;
        Button_DownDragAround = false;
        Button_DownUpAndDown = false;
        Button_down = false;
        Button_DownUp = false;
        Button_downGrow = false;
        Button_Downshrink = false;
    }
    /// <summary>
    /// Sets only Button_DownUpAndDown, which clears the axis, joystick and tap-edit flags.
    /// </summary>
    public void clicked4()
    {
        Button_DownZ = false;
        Button_DownY = false;
        Button_DownX = false;
        Button_DownDragAround = false;
        Button_DownUpAndDown = true;
        Button_down = false;
        Button_DownUp = false;
        Button_downGrow = false;
        Button_Downshrink = false;
    }
    /// <summary>
    /// Selects joystick mode; MOTOOR shows the joystick only while this flag holds.
    /// </summary>
    public void clicked5()
    {
        Button_DownZ = false;
        Button_DownY = false;
        Button_DownX = false;
        Button_DownUpAndDown = false;
        Button_DownDragAround = true;
        Button_down = false;
        Button_DownUp = false;
        Button_downGrow = false;
        Button_Downshrink = false;
    }
    /// <summary>
    /// Selects growing tink by 0.001 per axis on each click in up.
    /// </summary>
    public void tapgrow()
    {
        Button_DownZ = false;
        Button_DownY = false;
        Button_DownX = false;
        Button_DownUpAndDown = false;
        Button_DownDragAround = false;
        Button_down = false;
        Button_DownUp = false;
        Button_downGrow = true;
        Button_Downshrink = false;

    }
    /// <summary>
    /// Selects shrinking tink by 0.001 per axis on each click.
    /// </summary>
    public void tapshrink()
    {
        Button_DownZ = false;
        Button_DownY = false;
        Button_DownX = false;
        Button_DownUpAndDown = false;
        Button_DownDragAround = false;
        Button_down = false;
        Button_DownUp = false;
        Button_downGrow = false;
        Button_Downshrink = true;

    }
    /// <summary>
    /// Selects moving tink up by 0.05 on each click.
    /// </summary>
    public void tapup()
    {
        Button_DownZ = false;
        Button_DownY = false;
        Button_DownX = false;
        Button_DownUpAndDown = false;
        Button_DownDragAround = false;
        Button_down = false;
        Button_DownUp = true;
        Button_downGrow = false;
        Button_Downshrink = false;

    }
    /// <summary>
    /// Sets Button_down, so in up each click moves tink down by 0.05.
    /// </summary>
    public void tapgrowdown()
    {
        Button_DownZ = false;
        Button_DownY = false;
        Button_DownX = false;
        Button_DownUpAndDown = false;
        Button_DownDragAround = false;
        Button_down = true;
        Button_DownUp = false;
        Button_downGrow = false;
        Button_Downshrink = false;

    }
}
