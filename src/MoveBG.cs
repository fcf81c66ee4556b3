using UnityEngine;

/// <summary>
/// Smoothly trails a point one unit along the target's local x axis.
/// </summary>
public class MoveBG : MonoBehaviour
{
 public Transform target;    // Object that this object will follow
    public float smoothTime = 0.3f; // How much delay there will be when following
    /// <summary>
    /// SmoothDamp updates this value through ref, so it must persist between frames or the motion
    /// will jerk.
    /// </summary>
    private Vector3 velocity = Vector3.zero;    // Current velocity of this object (passed as reference)

    void Update()
    {
        // Define a target position one unit along the target's local x axis
        Vector3 targetPosition = target.TransformPoint(new Vector3(1, 0, 0));

        // Smoothly move this object towards the target position
        transform.position = Vector3.SmoothDamp(transform.position, targetPosition, ref velocity, smoothTime);
    }

}
