using UnityEngine;

public class GOUP : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves up 0.1 units per frame in local space, so speed follows frame rate.
        transform.Translate(0, 0.1f, 0);
    }
}
