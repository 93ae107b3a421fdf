/*
 * Jitters this object around the main camera's starting world position while isShaking is true.
 * Once shaking stops, it walks the object back toward local zero in 0.1 steps. ShakeOn and
 * ShakeOff only flip the flag that Update reads each frame.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour
{
    public static CameraShake instance;

    private float shakeAmount = 0.075f;
    private Vector2 OriginalPos;
    public bool isShaking = false;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        // The base position is captured once here from the object tagged MainCamera, so later
        // moves of that camera are not followed by the shake.
        OriginalPos = GameObject.FindGameObjectWithTag("MainCamera").transform.position;
    }

    public void ShakeOn()
    {
        isShaking = true;
    }

    public void ShakeOff()
    {
        isShaking = false;
    }

    void Update()
    {
        if (isShaking)
        {
            // Each frame picks a fresh random offset inside a circle of radius 0.075, and
            // assigning a Vector2 sets z to 0.
            transform.position = OriginalPos + Random.insideUnitCircle * shakeAmount;
        }
        else
        {
            if (transform.localPosition.x != 0 || transform.localPosition.y != 0)
            {
                // Rounding to tenths first lets the 0.1 steps land on zero. A local x of 0.27
                // rounds to 0.3, drops to 0.2 this frame and reaches 0 two frames later.
                transform.localPosition = new Vector2(Mathf.Round(transform.localPosition.x * 10) / 10, Mathf.Round(transform.localPosition.y * 10) / 10);
                if (transform.localPosition.x > 0)
                    transform.localPosition = new Vector2(transform.localPosition.x - 0.1f, transform.localPosition.y);
                else if (transform.localPosition.x < 0)
                    transform.localPosition = new Vector2(transform.localPosition.x + 0.1f, transform.localPosition.y);
                if (transform.localPosition.y > 0)
                    transform.localPosition = new Vector2(transform.localPosition.x, transform.localPosition.y - 0.1f);
                else if (transform.localPosition.y < 0)
                    transform.localPosition = new Vector2(transform.localPosition.x, transform.localPosition.y + 0.1f);
            }
        }
    }
}
