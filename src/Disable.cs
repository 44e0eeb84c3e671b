/*
 * Switches the screen between the full control set and a single restore button. DisableAll hides
 * the nine control objects and DisableButton and shows Renable, and RenableButton reverses each of
 * these calls, so exactly one of Renable and DisableButton is visible after either runs.
 */
using UnityEngine;

public partial class Disable : MonoBehaviour
{
    public GameObject down, Grow, Shrink, up, by, bx, Drag1, Drag2, bz, Renable, DisableButton;

    public void DisableAll()
    {
        down.SetActive(false);
        Grow.SetActive(false);
        Shrink.SetActive(false);
        up.SetActive(false);
        by.SetActive(false);
        bx.SetActive(false);
        Drag1.SetActive(false);
        Drag2.SetActive(false);
        bz.SetActive(false);
        Renable.SetActive(true);
        DisableButton.SetActive(false);
    }
    public void RenableButton()
    {
        down.SetActive(true);
        Grow.SetActive(true);
        Shrink.SetActive(true);
        up.SetActive(true);
        Drag1.SetActive(true);
        Drag2.SetActive(true);
        by.SetActive(true);
        bx.SetActive(true);
        bz.SetActive(true);
        Renable.SetActive(false);
        DisableButton.SetActive(true);
    }

}
