/*
 * Destroys its own game object timeOut seconds after Awake, optionally detaching the children
 * first so they outlive it.
 */
using UnityEngine;

[System.Serializable]
public class TimedObjectDestructor : MonoBehaviour
{
    public float timeOut;
    public bool detachChildren;

    public TimedObjectDestructor()
    {
        this.timeOut = 1.0f;
    }
	
	public virtual void Awake()
	{
		Invoke("DestroyNow", timeOut);
	}

    public virtual void DestroyNow()
    {
        if (detachChildren)
        {
            transform.DetachChildren();
        }
        UnityEngine.Object.DestroyObject(gameObject);
    }
}
