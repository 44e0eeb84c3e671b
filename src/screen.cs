using UnityEngine;


public partial class screen : MonoBehaviour
{
    private int width, height;

    /// <summary>
    /// Reads the screen size when the object starts and uses these pixel sizes as the local scale,
    /// e.g. 1080 by 1920.
    /// </summary>
    void Start()
    {
        width = Screen.width;
        height = Screen.height;
        transform.localScale = new Vector2(width,height);
    }
    void Update()
    {
        
    }
}
