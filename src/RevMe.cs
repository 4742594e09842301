/*
 * Lets a vertical drag spin a rigidbody about its x axis and plays a clink each time it turns into
 * another ClinkGap sector. While the mouse is held the body is kinematic and the drag rotates the
 * transform directly. After release the last drag sets the angular velocity and physics carries it
 * on. Drag values are stored and used once per FixedUpdate.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class RevMe : MonoBehaviour, IMouse
{
    public float clinkAngle = 30;
    public float force = 1;
    public float momentum = 10;
    public Vector3 angles;
    public AudioClip clink;

    const float MaxAngularVelocity = 7;
    const float MinVolume = 0.5f;
    const float ClinkGap = 30;           // Angle between two clinks in degrees

    Rigidbody rb;

    float latestForce;
    int latestClink;
    AudioSource audioSource;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        rb.maxAngularVelocity = MaxAngularVelocity;
        audioSource = GetComponent<AudioSource>();
    }

    public void OnMouseDown(InputAction.CallbackContext context)
    {
        rb.isKinematic = true;
    }

    public void OnMouseDrag(InputAction.CallbackContext context)
    {
        latestForce = -force * context.ReadValue<Vector2>().y;
    }

    public void OnMouseUp(InputAction.CallbackContext context)
    {
        rb.isKinematic = false;
    }

    void FixedUpdate()
    {
        float angularVelocityX;

        if (latestForce == 0) {
            angularVelocityX = rb.angularVelocity.x;
        }
        else {
            // Turns a drag step into a rate, for example 2 gives 2 * 0.01745 * 50, about 1.75
            // rad/s.
            angularVelocityX = latestForce * Mathf.Deg2Rad * 50;
            if (rb.isKinematic) {
                transform.Rotate(latestForce, 0, 0);
            } else {
                rb.angularVelocity = new Vector3(angularVelocityX, 0, 0);
            }
        }

        // Atan2 gives -180 to 180, so adding 180 and dividing by 30 gives a sector index from 0 to
        // 12.
        int clink = (int)((180 + Mathf.Atan2(transform.up.y, transform.up.z) * Mathf.Rad2Deg) / ClinkGap);

        if (clink != latestClink) {
            // Volume is the speed as a fraction of MaxAngularVelocity.
            float volume = angularVelocityX > 0 ? angularVelocityX : - angularVelocityX;
            volume /= MaxAngularVelocity;
            audioSource.PlayOneShot(this.clink, volume);
            latestClink = clink;
        }

        // Clearing here makes each drag value apply for one physics step only.
        latestForce = 0;
    }
}
