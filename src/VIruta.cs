/*
 * Works as an on-screen joystick. A press or drag maps the pointer's spot inside the background
 * image to an XZ direction of length at most 1, which is published through InputDirection for
 * MOTOOR. The knob, the first child's Image, slides to match, and a release zeroes both.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public partial class VIruta : MonoBehaviour, IDragHandler, IPointerDownHandler, IPointerUpHandler
{
    private Image bgImg, joystickImg;
    public Vector3 InputDirection { get; set; }

    // Start is called before the first frame update
    void Start()
    {
        bgImg = GetComponent<Image>();
        joystickImg = transform.GetChild(0).GetComponent<Image>();
        InputDirection = Vector3.zero;
    }
    public virtual void OnDrag(PointerEventData ped)
    {
        Vector2 pos = Vector2.zero;
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(bgImg.rectTransform, ped.position, ped.enterEventCamera, out pos))
        {
            // Each axis is divided by its own size, the width or the height.
            pos.x = (pos.x / bgImg.rectTransform.sizeDelta.x);
            pos.y = (pos.y / bgImg.rectTransform.sizeDelta.y);
            // This maps the fractions to -1..1. With pivot 0, 0.75 gives 0.5. With pivot 1, local
            // values are negative, so -0.25 gives 0.5.
            float x = (bgImg.rectTransform.pivot.x == 1) ? pos.x * 2 + 1 : pos.x * 2 - 1;
            float z = (bgImg.rectTransform.pivot.y == 1) ? pos.y * 2 + 1 : pos.y * 2 - 1;
            InputDirection = new Vector3(x, 0, z);
            // Clamps to the unit circle; for example, (1,0,1) becomes about (0.71,0,0.71).
            InputDirection = (InputDirection.magnitude > 1) ? InputDirection.normalized : InputDirection;
            // The knob moves at most a third of the background's size away from its anchor.
            joystickImg.rectTransform.anchoredPosition = new Vector3(InputDirection.x * (bgImg.rectTransform.sizeDelta.x / 3), InputDirection.z * (bgImg.rectTransform.sizeDelta.y / 3));
        }
    }
    public virtual void OnPointerDown(PointerEventData ped)
    {

        // A press counts as a drag, so a tap sets the direction at once.
        OnDrag(ped);
    }

    public virtual void OnPointerUp(PointerEventData ped)
    {
        InputDirection = Vector3.zero;
        joystickImg.rectTransform.anchoredPosition = Vector3.zero;
    }
}
