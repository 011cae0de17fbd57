/*
 * Tilts the ObjScene object within fixed X and Y limits, driven each frame either by the device
 * gravity vector or by mouse or touch drags. A drag measures the pointer's offset from where it
 * was pressed and adds it to the angles captured at that moment. Both paths pass their target
 * through limitAngle before writing local Euler angles. Destroying this component also destroys
 * ObjScene and its own GameObject.
 */
using UnityEngine;

public class LodingSceneControl : MonoBehaviour
{
    public float sensorMult = 40.0f;
    public float touchMult = 0.05f;
    public float rotLimit_X = 20.0f;
    public float rotLimit_Y = 20.0f;
    public float defaultH = -0.3f;
    bool sensorEnable = true;

    Vector3 lastAngle;
    Vector3 lastMouseDown;
    bool isDraging;

    public GameObject ObjScene; 

    float mTouchesRange;

    void Awake()
    {
        // Awake turns off both the gyroscope and the sensor flag, so Update takes the drag path.
        Input.gyro.enabled = false;
        sensorEnable = false;
    }
    // Use this for initialization
    void Start()
    {
        Debug.Log("LodingSceneControl");
    }

    // Update is called once per frame
    void Update()
    {
        if (sensorEnable == true)
        {
            rotByGSensor();
        }
        else
        {
            rotByTouch();
        }
    }
    void OnDestroy()
    {
        CloseScene();
    }

    public void ShowScene()
    {
        Debug.Log("Show");
        ObjScene.SetActive(true);
    }
    public void CloseScene()
    {
        Destroy(ObjScene);
        Destroy(this.gameObject);
        Input.gyro.enabled = false;
    }

    void OnPressMove()
    {
    }

    void OnPressDouble()
    {
    }

    void rotByGSensor()
    {
        Vector3 dir = Input.gyro.gravity;
        // Example: gravity.y of -0.8 with defaultH -0.3 gives x = -0.5 and tarAng.x = 20, right at
        // the default limit. Gravity.y equal to defaultH leaves the X angle at zero.
        float x = dir.y - defaultH;
        float y = dir.x;

        Vector3 tarAng = Vector3.zero;
        tarAng.x = -sensorMult * x;
        tarAng.y = -sensorMult * y;

        ObjScene.transform.localEulerAngles = limitAngle(tarAng);
    }

    void rotByTouch()
    {

        if (Input.GetMouseButtonDown(0))
        {
            lastMouseDown = Input.mousePosition;
            // Read-back Euler angles lie in 0..360, and limitAngle maps them back. Example:
            // lastAngle.x of 350 plus a 100-pixel upward drag gives 345, which becomes -15.
            lastAngle = ObjScene.transform.localEulerAngles;
            isDraging = true;
        }
        else if (Input.GetMouseButtonUp(0))
        {
            isDraging = false;
        }

        if (isDraging == true)
        {
            Vector3 deltaPos = Input.mousePosition - lastMouseDown;

            Vector3 tarAng = Vector3.zero;
            tarAng.x = (-touchMult * deltaPos.y) + lastAngle.x;
            tarAng.y = (touchMult * deltaPos.x) + lastAngle.y;
            ObjScene.transform.localEulerAngles = limitAngle(tarAng);
        }
    }

    Vector3 limitAngle(Vector3 ang)
    {
        // Only one 360 is subtracted, and only above 180, before each axis is clamped to its
        // limit. Example: 200 becomes -160, then clamps to -20.
        if (ang.x > 180)
        {
            ang.x -= 360;
        }
        if (ang.y > 180)
        {
            ang.y -= 360;
        }

        if (ang.x < -rotLimit_X)
        {
            ang.x = -rotLimit_X;
        }
        if (ang.x > rotLimit_X)
        {
            ang.x = rotLimit_X;
        }

        if (ang.y < -rotLimit_Y)
        {
            ang.y = -rotLimit_Y;
        }
        if (ang.y > rotLimit_Y)
        {
            ang.y = rotLimit_Y;
        }
        return ang;
    }
}
