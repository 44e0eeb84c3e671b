using UnityEngine;


public partial class screen : MonoBehaviour
{
    private int u, x;

    /// <summary>
    /// Reads the screen size when the component is constructed; Start then uses these pixel sizes
    /// as the local scale, e.g. 1080 by 1920.
    /// </summary>
    public screen()
    {
        u = Screen.width;
        x = Screen.height;
    }
    void Start()
    {
        transform.localScale = new Vector2(u,x);
    }
    void Update()
    {
        
    }
}
