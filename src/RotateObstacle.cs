/*
 * Spins this object about its local Z axis every frame.
 */
using UnityEngine;

public class RotateObstacle : MonoBehaviour
{
    [SerializeField] private float rotationSpeed = 15;

    void Update()
    {
        // Degrees per second: 15 at 60 fps turns 0.25 each frame.
        Vector3 amountToRotate = rotationSpeed * Time.deltaTime * Vector3.forward;
        transform.Rotate(amountToRotate);
    }
}
