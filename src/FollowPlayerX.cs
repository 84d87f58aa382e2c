using UnityEngine;

public class FollowPlayerX : MonoBehaviour
{
    public GameObject plane;
    private Vector3 offset;

    // Start is called before the first frame update
    void Start()
    {
        offset = transform.position - plane.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so the camera keeps up with the plane's latest position.
        transform.position = plane.transform.position + offset;
    }
}
