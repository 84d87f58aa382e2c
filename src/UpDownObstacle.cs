using UnityEngine;

public class UpDownObstacle : MonoBehaviour
{
    [SerializeField] private float moveSpeed = 10;
    [SerializeField] private float minY, maxY;
    /// <summary>
    /// Starts downward and keeps this direction between frames inside the bounds.
    /// </summary>
    private Vector3 direction = Vector3.down;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Flips only once past a bound, so the obstacle overshoots by up to one frame's step.
        if (transform.position.y < minY)
        {
            direction = Vector3.up;
        }
        else if (transform.position.y > maxY)
        {
            direction = Vector3.down;
        }

        Vector3 amountToMove = moveSpeed * Time.deltaTime * direction;
        transform.Translate(amountToMove, Space.World);
    }
}
