/*
 * Destroys the bullet as soon as it collides with an object tagged rab.
 */
using System;
using UnityEngine;

[Serializable]
public class bulletdestroy : MonoBehaviour
{
	public void OnCollisionEnter(Collision collision)
	{
		if (collision.other.tag == "rab")
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
