/*
 * Grow and Shrink step Item's local scale up or down by 0.05 on every axis per call.
 */
using UnityEngine;

public partial class growandegrow : MonoBehaviour
{
    public GameObject Item;

    public void Grow()
    {
        Item.transform.localScale += new Vector3(0.05f,0.05f,0.05f);
    }
    public void Shrink()
    {
        Item.transform.localScale += new Vector3(-0.05f,-0.05f,-0.05f);
    }

}
