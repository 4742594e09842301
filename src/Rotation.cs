using UnityEngine;

/// <summary>
/// Turns its object about its up axis; speed is in degrees per second.
/// </summary>
public class Rotation : MonoBehaviour
{
    public float speed;

    void Update()
    {
        transform.Rotate(0, speed * Time.deltaTime, 0);
    }
}
