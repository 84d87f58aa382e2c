using UnityEngine;

public class RightLeftObstacle : MonoBehaviour
{
    [SerializeField] private float moveSpeed = 10;
    [SerializeField] private float minX, maxX;
    /// <summary>
    /// Starts leftward and keeps this direction between frames while inside the bounds.
    /// </summary>
    private Vector3 direction = Vector3.left;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Flips only once past a bound, so the obstacle overshoots by up to one frame's step.
        if (transform.position.x < minX)
        {
            direction = Vector3.right;
        }
        else if (transform.position.x > maxX)
        {
            direction = Vector3.left;
        }

        Vector3 amountToMove = moveSpeed * Time.deltaTime * direction;
        // World space keeps travel on the x axis even when rotated.
        transform.Translate(amountToMove, Space.World);
    }
}
