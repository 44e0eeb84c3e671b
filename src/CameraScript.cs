using UnityEngine;

public partial class CameraScript : MonoBehaviour
{
    public WebCamTexture backCamera;

    // Start is called before the first frame update
    void Start()
    {
        // Both methods lazily create the camera texture, so a texture assigned beforehand is kept
        // and reused.
        if (backCamera == null)
        {
            backCamera = new WebCamTexture();
        }
        GetComponent<Renderer>().material.mainTexture = backCamera;
        if (!backCamera.isPlaying)
        {
            backCamera.Play();
        }


    }

    // Update is called once per frame
    void Update()
    {
        if (backCamera == null)
        {
            backCamera = new WebCamTexture();
        }
        // Runs every frame, reassigning the texture and restarting playback if the camera stopped.
        GetComponent<Renderer>().material.mainTexture = backCamera;
        if (!backCamera.isPlaying)
        {
            backCamera.Play();
        }

    }
}
