using UnityEngine;
using UnityEngine.SceneManagement;

public class RopeJoining : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Each segment joins to its parent's Rigidbody, so nested segments form a chain.
        transform.GetComponent<CharacterJoint>().connectedBody = this.transform.parent.GetComponent<Rigidbody>();


    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
