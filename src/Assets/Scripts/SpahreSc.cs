using UnityEngine;

public class SpahreSc : MonoBehaviour
{
    Rigidbody StartFalseRig;
    bool StartFalse;
    // Start is called before the first frame update
    void Start()
    {
        StartFalse = false;
        StartFalseRig = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        if (StartFalse == true)
        {
            StartFalseRig.isKinematic = false;
        }
        else
        {
            StartFalseRig.isKinematic = true;
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Pls"))
        {
            StartFalse = true;
        }
    }
}
