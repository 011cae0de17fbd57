/*
 * Switches a renderer from a simple bending material to a touch material when a collider with an
 * enabled TouchListener enters its trigger. It then animates a decaying bend in the toucher's
 * forward direction and restores the simple material after the bend has faded and something has
 * left the trigger.
 */
using UnityEngine;

public class TouchBlend : MonoBehaviour
{
    public Material simpleBendingMaterial;
    public Material touchBendingMaterial;
    public float maxForce = 0.5f;

    Renderer myRenderer;
    Vector4 touchParam = new Vector4(0.0f, 0.0f, 0.0f, 0.0f);

    bool touched;
    bool finished = true;
    bool left;
    float blendTime = 5.0f;

    float timer;
    float force;

    void Awake()
    {
        myRenderer = GetComponent<Renderer>();
    }
    void Start()
    {
        myRenderer.sharedMaterial = simpleBendingMaterial;
    }

    void OnTriggerEnter(Collider other)
    {
        // Check if listening
        TouchListener toucher = other.GetComponent<TouchListener>();
        if (toucher != null && toucher.enabled && !touched)
        {
            Transform toucherTransform = toucher.transform;
            // The toucher's horizontal forward direction (x and z) goes into xy, so the bend
            // follows its heading.
            touchParam.x = toucherTransform.forward.x;
            touchParam.y = toucherTransform.forward.z;

            Destroy(myRenderer.material);
            myRenderer.material = touchBendingMaterial;

            timer = 0.0f;
            force = maxForce;

            // The touched flag ignores new touches until the current bend has been reset.
            touched = true;
            left = false;
            finished = false;
        }
    }

    void OnTriggerExit(Collider other)
    {
        // Any collider leaving sets this flag, not only the toucher.
        left = true;
    }

    void Update()
    {
        if (touched)
        {
            if (force > 0.0f)
            {
                // Force falls 0.05 per second, so the default maxForce of 0.5 lasts about 10
                // seconds, while timer rises 3 per second.
                force -= Time.deltaTime * 0.05f;
                timer += Time.deltaTime * 3f;
                touchParam.z = force;
                touchParam.w = timer;
                myRenderer.material.SetVector("_TouchParam", touchParam);
            }
            else
            {
                finished = true;
            }

            // The reset needs both a finished bend and a recorded exit, whichever comes last.
            if (left && finished)
            {
                DestroyImmediate(myRenderer.material);
                myRenderer.sharedMaterial = simpleBendingMaterial;
                touched = false;
            }
        }
    }
}
