/*
 * Pushes this object's Rigidbody each frame with a force taken from the keyboard axes, or from the
 * VIruta joystick whenever it reports a direction. The joystick object is shown only while
 * ButtonDown's DragAround flag is set.
 */
using UnityEngine;

public partial class MOTOOR : MonoBehaviour
{
    public float moveSpeed, drag, terminalRotationSpeed, boostSpeed;
    public VIruta moveJoystick;
    public GameObject joy;
    private Rigidbody controller;
    private ButtonDown buttondown;

    /// <summary>
    /// Default values; drag and terminalRotationSpeed reach the Rigidbody only once, in Start.
    /// </summary>
    public MOTOOR()
    {
        moveSpeed = 1.0f;
        drag = 5.0f;
        terminalRotationSpeed = 25.0f;
        boostSpeed = 5.0f;
    }

    void Start()
    {
        controller = GetComponent<Rigidbody>();
        controller.maxAngularVelocity = terminalRotationSpeed;
        controller.drag = drag;

        buttondown = GameObject.Find("Buttonmanager").GetComponent<ButtonDown>();

    }

    void Update()
    {
        if(buttondown.Button_DownDragAround == true)
        {
        joy.SetActive(true);
        }

        Vector3 movement = Vector3.zero;

        movement.x = Input.GetAxis("Horizontal");

        movement.z = Input.GetAxis("Vertical");

        // Diagonal keys give a magnitude of about 1.41, and normalizing caps the keyboard force at
        // moveSpeed.
        if (movement.magnitude > 1f)
        {
            movement.Normalize();
        }

        // A nonzero joystick direction replaces the keyboard vector, and VIruta already clamps it
        // to length 1.
        if (moveJoystick.InputDirection != Vector3.zero)
        {
            movement = moveJoystick.InputDirection;
        }

        controller.AddForce(movement * moveSpeed);

        if (buttondown.Button_DownDragAround == false)
        {
            joy.SetActive(false);
        }
    }

}
