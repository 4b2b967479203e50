/*
 * Drives a liquid shader's fill level and wobble from the object's movement, working on the last
 * material of the first child's renderer. OnEnable takes per-object material copies and reads the
 * starting fill back from the shader. Each Update writes the fill, lets the wobble decay toward
 * zero, oscillates it with a sine wave, and then adds a clamped push from the object's linear and
 * angular movement this frame.
 */
using UnityEngine;

public class Wobble : MonoBehaviour {
    private MeshRenderer mr;
    public Material[] cachedMaterial;
    public Color col;
    [Range(-1.4f,3.5f)]
    public float FillAmount;
    public float MaxWobble = 0.03f;
    public float WobbleSpeed = 1f;
    public float Recovery = 1f;
    float time = 0.5f;
    void OnEnable () {
        FillAmount = -1.4f;
        mr=transform.GetChild (0).GetComponent<MeshRenderer> ();
        cachedMaterial = mr.materials;
        FillAmount =  cachedMaterial[cachedMaterial.Length-1].GetFloat ("_FillAmount");
    }

    void Start () {
      
    }

    public void Update () {
        // Pushes FillAmount every frame so changes from other code reach the shader.
        cachedMaterial[cachedMaterial.Length-1].SetFloat("_FillAmount", FillAmount);
        time += Time.deltaTime;
        // Lerp toward zero at a rate of deltaTime times Recovery makes an existing wobble settle
        // down.
        wobbleAmountToAddX = Mathf.Lerp (wobbleAmountToAddX, 0, Time.deltaTime * (Recovery));
        wobbleAmountToAddZ = Mathf.Lerp (wobbleAmountToAddZ, 0, Time.deltaTime * (Recovery));
        // A full sine cycle every 1/WobbleSpeed seconds.
        pulse = 2 * Mathf.PI * WobbleSpeed;
        wobbleAmountX = wobbleAmountToAddX * Mathf.Sin (pulse * time);
        wobbleAmountZ = wobbleAmountToAddZ * Mathf.Sin (pulse * time);
        cachedMaterial[cachedMaterial.Length-1].SetFloat ("_WobbleX", wobbleAmountX);
        cachedMaterial[cachedMaterial.Length-1].SetFloat ("_WobbleZ", wobbleAmountZ);
        velocity = (lastPos - transform.position) / Time.deltaTime;
        // Euler change per frame, not per second, unlike velocity.
        angularVelocity = transform.rotation.eulerAngles - lastRot;
        // Each frame's push is limited to plus or minus MaxWobble, so sudden jumps such as the
        // first frame from a zero lastPos stay bounded.
        wobbleAmountToAddX += Mathf.Clamp ((velocity.x + (angularVelocity.z * 0.2f)) * MaxWobble, -MaxWobble, MaxWobble);
        wobbleAmountToAddZ += Mathf.Clamp ((velocity.z + (angularVelocity.x * 0.2f)) * MaxWobble, -MaxWobble, MaxWobble);
        lastPos = transform.position;
        lastRot = transform.rotation.eulerAngles;
    }

    Vector3 lastPos;
    Vector3 velocity;
    Vector3 lastRot;
    Vector3 angularVelocity;
    float wobbleAmountX;
    float wobbleAmountZ;
    float wobbleAmountToAddX;
    float wobbleAmountToAddZ;
    float pulse;
}
