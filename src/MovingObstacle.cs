using UnityEngine;

public class MovingObstacle : MonoBehaviour
{
    [SerializeField] private float moveSpeed = 10;
    [SerializeField] private Vector3 motionAxis = Vector3.zero;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Scaling by deltaTime makes moveSpeed units per second; a zero axis leaves the obstacle
        // still.
        Vector3 amountToMove = Time.deltaTime * moveSpeed * motionAxis;
        // Local space, so the axis turns with the obstacle.
        transform.Translate(amountToMove);
    }
}
