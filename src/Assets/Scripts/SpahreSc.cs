using UnityEngine;

public class SpahreSc : MonoBehaviour
{
    Rigidbody rig;
    bool StartFall;
    // Start is called before the first frame update
    void Start()
    {
        StartFall = false;
        rig = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        // Stays kinematic until a trigger tagged "Pls" enters. StartFall is never reset after
        // that, so physics stays on for good.
        if (StartFall == true)
        {
            rig.isKinematic = false;
        }
        else
        {
            rig.isKinematic = true;
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Pls"))
        {
            StartFall = true;
        }
    }
}
