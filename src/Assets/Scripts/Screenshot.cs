using UnityEngine;

public class Screenshot : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // GetKey is true every frame while E is held, so the same file is written again each
        // frame.
        if (Input.GetKey(KeyCode.E))
        {
            ScreenCapture.CaptureScreenshot("background.png");
        }
    }
}
