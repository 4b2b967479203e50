using UnityEngine;

public class skyScroller : MonoBehaviour
{
    Skybox sb;
    public float SkyboxSpeed = 1.0f;
    // Use this for initialization
    void Start()
    {
        sb = GetComponent<Skybox>();
    }

    // Update is called once per frame
    void Update()
    {
        // _Rotation is in degrees. With speed 1 the sky turns one degree per second.
        sb.material.SetFloat("_Rotation", Time.time * SkyboxSpeed);
    }
}
