using UnityEngine;

public class screensh : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Same as holding E in Screenshot, but writes to a different file name.
        if (Input.GetKey(KeyCode.E))
        {
            ScreenCapture.CaptureScreenshot("someLevel1.png");
        }
    }
    /// <summary>
    /// OnMouseDown fires only if this object has a collider.
    /// </summary>
    private void OnMouseDown()
    {
        ScreenCapture.CaptureScreenshot("someLevel.png");
    }
}
