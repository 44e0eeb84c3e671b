using UnityEngine;


public partial class screen : MonoBehaviour
{
    private int u, x;

    /// <summary>
    /// Reads the screen size when the object starts and uses these pixel sizes as the local scale,
    /// e.g. 1080 by 1920.
    /// </summary>
    void Start()
    {
        u = Screen.width;
        x = Screen.height;
        transform.localScale = new Vector2(u,x);
    }
    void Update()
    {
        
    }
}
