/*
 * Rotates the object, while the pointer is held after a press on its collider, about the axis
 * chosen by ButtonDown's Y, X or Z flag. Each frame it negates the summed mouse movement since the
 * last frame and scales it by sensitivity. Because the flags are one-hot, at most one branch runs.
 */
using UnityEngine;

public partial class SWIPERNOSWIPEINGMAN : MonoBehaviour
{
    public float sensitivity;
    private Vector3 rotation, mouseRef, mouseOffset;
    private bool isRotating;
    private ButtonDown buttondown;

    public SWIPERNOSWIPEINGMAN()
    {
        sensitivity = 0.05f;
        rotation = Vector3.zero;
    }
    void Start()
    {
        buttondown = GameObject.Find("Buttonmanager").GetComponent<ButtonDown>();
    }
    void Update()
    {
        if (isRotating == true && buttondown.Button_DownY == true)
        {
            mouseOffset = Input.mousePosition - mouseRef;

            // For example, moving 10 px right and 4 px up gives -(14)*0.05 = -0.7 degrees about Y
            // for this frame.
            rotation.y = -(mouseOffset.x + mouseOffset.y) * sensitivity;
            
            gameObject.transform.Rotate(rotation);
            
            // Resetting the reference makes the next offset a per-frame delta rather than the
            // total since the press.
            mouseRef = Input.mousePosition;
        }
        if (isRotating == true && buttondown.Button_DownX == true)
        {
            mouseOffset = Input.mousePosition - mouseRef;

            rotation.x = -(mouseOffset.x + mouseOffset.y) * sensitivity;
            
            gameObject.transform.Rotate(rotation);
            
            mouseRef = Input.mousePosition;
        }
        if (isRotating == true && buttondown.Button_DownZ == true)
        {
            mouseOffset = Input.mousePosition - mouseRef;

            rotation.z = -(mouseOffset.x + mouseOffset.y) * sensitivity;
            
            gameObject.transform.Rotate(rotation);
            
            mouseRef = Input.mousePosition;
        }
    }

    void OnMouseDown()
    {
        
        isRotating = true;

        mouseRef = Input.mousePosition;
    }
    void OnMouseUp()
    {
        
        isRotating = false;

        // Zeroing clears any axis component left from this drag, so it is not applied again on the
        // next drag.
        rotation = Vector3.zero;
    }
}
