using UnityEngine;

public class PlayerControllerX : MonoBehaviour
{
    /// <summary>
    /// Units per second; the three rotation speeds are degrees per second, as Rotate takes Euler
    /// degrees.
    /// </summary>
    [SerializeField] private float speed;
    [SerializeField] private float pitchSpeed;
    [SerializeField] private float yawSpeed;
    [SerializeField] private float rollSpeed;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Pitch (shift forward/backward)
        float pitch = Input.GetAxis("Pitch");

        // Roll (rotate left/right)
        float roll = Input.GetAxis("Roll");

        // Yaw (turn)
        float yaw = Input.GetAxis("Yaw");
        
        // Calculate amount to rotate on each axis
        Vector3 pitchAmountToRotate = pitch * pitchSpeed * Time.deltaTime * Vector3.right;
        Vector3 yawAmountToRotate = yaw * yawSpeed * Time.deltaTime * Vector3.up;
        Vector3 rollAmountToRotate = roll * rollSpeed * Time.deltaTime * Vector3.forward;
        // Summed so one Rotate call applies all three local axes, following the plane's current
        // attitude.
        Vector3 amountToRotate = pitchAmountToRotate + yawAmountToRotate + rollAmountToRotate;
        
        // Rotate the plane
        transform.Rotate(amountToRotate);

        // Move the plane forward at a constant rate
        Vector3 amountToMove = speed * Time.deltaTime * Vector3.forward;
        // Local space after rotating, so the plane moves along where the nose now points.
        transform.Translate(amountToMove);
    }
}
