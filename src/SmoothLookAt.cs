/*
 * Turns this object toward its target every frame, either easing with Slerp or snapping with
 * LookAt. On start it freezes any rigidbody's rotation so physics does not undo the aiming.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Look At")]
[System.Serializable]
public class SmoothLookAt : MonoBehaviour
{
    public Transform target;
    public float damping;
    public bool smooth;

    public SmoothLookAt()
    {
        this.damping = 6.0f;
        this.smooth = true;
    }

    public virtual void LateUpdate()
    {
        if (target)
        {
            if (smooth)
            {
                Quaternion rotation = Quaternion.LookRotation((target.position - transform.position));
                // The Slerp fraction is deltaTime times damping. With damping 6 at 1/60 s it
                // closes 10% of the remaining angle per frame, and Slerp clamps fractions above 1.
                transform.rotation = Quaternion.Slerp(transform.rotation, rotation, (Time.deltaTime * damping));
            }
            else
            {
                transform.LookAt(target);
            }
        }
    }

    public virtual void Start()
    {
        if (rigidbody)
        {
            rigidbody.freezeRotation = true;
        }
    }
}
