/*
 * Keeps this object a set horizontal distance behind its target each frame. Its yaw and height
 * ease toward the target's at a frame-rate-scaled speed, and it then aims straight at the target.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
[System.Serializable]
public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance;
    public float height;
    public float heightDamping;
    public float rotationDamping;

    public SmoothFollow()
    {
        this.distance = 10f;
        this.height = 5.0f;
        this.heightDamping = 2.0f;
        this.rotationDamping = 3.0f;
    }

    public virtual void LateUpdate()
    {
        if (!target) return;
        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;
        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;
        // LerpAngle takes the short way around, so easing from 350 to 10 degrees passes through 0.
        // A damping of 3 at 1/60 s closes 5% of the gap per frame.
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, (rotationDamping * Time.deltaTime));
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, (heightDamping * Time.deltaTime));
        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0)
        ;
        // Placed in two steps: first behind the target along the eased yaw, then Y is swapped for
        // the eased height. Only the height lags vertically.
        transform.position = (target.position -
			(currentRotation * (Vector3.forward * distance)));
        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z)
        ;
        transform.LookAt(target);
    }
}
