/*
 * Applies the tap-edit mode set in ButtonDown to tink once per left-button press, because
 * GetMouseButtonDown is true only in the frame the button goes down. Each press moves tink 0.05
 * units up or down, or changes its scale by 0.001 per axis. A press counts wherever it lands.
 */
using UnityEngine;


public partial class up : MonoBehaviour
{
    public GameObject tink;
    private ButtonDown buttondown;

	void Start()
    {
        buttondown = GameObject.Find("Buttonmanager").GetComponent<ButtonDown>();
    }

    void Update()
    {
        if (buttondown.Button_DownUp == true && Input.GetMouseButtonDown(0))
        {
            tink.transform.position += Vector3.up * 0.05f;
        }
        if (buttondown.Button_down == true && Input.GetMouseButtonDown(0))
        {
            tink.transform.position += Vector3.down * 0.05f;
        }
        if (buttondown.Button_downGrow == true && Input.GetMouseButtonDown(0))
        {
            tink.transform.localScale += new Vector3( 0.001f, 0.001f, 0.001f);
        }
        if (buttondown.Button_Downshrink == true && Input.GetMouseButtonDown(0))
        {
            tink.transform.localScale += new Vector3(-0.001f, -0.001f, -0.001f);
        }
    }
}
