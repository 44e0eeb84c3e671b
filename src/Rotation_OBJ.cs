/*
 * Turns the object while the mouse drags over its collider: horizontal motion turns it about world
 * up, and vertical motion about world right.
 */
using UnityEngine;

public partial class Rotation_OBJ : MonoBehaviour
{
    public float rs;

    public Rotation_OBJ()
    {
        rs = 10.0f;
    }

    void OnMouseDrag()
    {
        float rotationX = Input.GetAxis("Mouse X") * rs * Mathf.Deg2Rad;
        float rotationY = Input.GetAxis("Mouse Y") * rs * Mathf.Deg2Rad;
        transform.RotateAround(Vector3.up, -rotationX);
        transform.RotateAround(Vector3.right, rotationY);
    }
}
