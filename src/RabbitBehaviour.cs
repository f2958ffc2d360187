/*
 * Drives one rabbit. It wanders toward random points inside the lowerX..upperX and lowerZ..upperZ
 * box, picking a new point every 5 s. When a bullet comes within 30 units, it runs to one of two
 * hiding spots after a 2.2 s delay. Touching a hiding spot counts it as hidden. A bullet hit
 * counts it as killed and adds 10 to the score. Either outcome destroys it shortly after. All
 * movement runs on InvokeRepeating timers that are cancelled and restarted by method name.
 */
using System;
using UnityEngine;

[Serializable]
public class RabbitBehaviour : MonoBehaviour
{
	public void Start()
	{
		this.hud = GameObject.FindGameObjectWithTag("hood");
		this.hud1 = GameObject.FindGameObjectWithTag("hud1");
		// Both hiding spots are lifted or lowered to the rabbit's height, so the straight
		// MoveTowards path to them stays in its horizontal plane.
		Vector3 position = this.hud.transform.position;
		position.y = base.transform.position.y;
		this.hud.transform.position = position;
		Vector3 position3 = this.hud1.transform.position;
		position3.y = base.transform.position.y;
		this.hud1.transform.position = position3;
		base.InvokeRepeating("movingaround", 0f, 5f);
		base.InvokeRepeating("findbullet", 1f, 0.03f);
	}

	public void Update()
	{
		// Time scale is rewritten every frame from the shared pause flag, which freezes
		// deltaTime-based movement and Invoke timers while paused.
		if (pauseGame.isPaused)
		{
			Time.timeScale = 0f;
		}
		else
		{
			Time.timeScale = 1f;
		}
		if (this.bullet)
		{
			this.bulletDistance = (int)Vector3.Distance(this.bullet.transform.position, base.transform.position);
		}
		// bulletBool latches, so the escape is scheduled only once. bulletDistance keeps its last
		// value when no bullet is currently found.
		if (this.bulletDistance < 30 && !this.bulletBool)
		{
			print("in");
			base.Invoke("PickHidingSpot", 2.2f);
			this.bulletBool = true;
		}
	}

	public void OnCollisionEnter(Collision collision)
	{
		if (collision.other.tag == "Bullet")
		{
			guiscript.killedRabbits++;
			base.CancelInvoke("PickHidingSpot");
			base.CancelInvoke("movingaround");
			base.CancelInvoke("movingforward");
			base.animation.Play("death", PlayMode.StopAll);
			score.Sco += 10;
			UnityEngine.Object.Destroy(base.gameObject, 2f);
		}
		else if (collision.other.tag == "hood")
		{
			guiscript.hiddenRabbits++;
			UnityEngine.Object.Destroy(base.gameObject, 0.5f);
		}
		else
		{
			if (!(collision.other.tag == "hud1"))
			{
				return;
			}
			guiscript.hiddenRabbits++;
			UnityEngine.Object.Destroy(base.gameObject, 0.5f);
		}
	}

	public void movingaround()
	{
		this.point = new Vector3(UnityEngine.Random.Range(this.lowerX, this.upperX), base.transform.position.y, UnityEngine.Random.Range(this.lowerZ, this.upperZ));
		base.transform.LookAt(this.point);
		base.CancelInvoke("movingforward");
		base.InvokeRepeating("movingforward", 0f, 0.05f);
	}

	public void movingforward()
	{
		base.animation["run"].speed = 0.6f;
		base.animation.Play("run", PlayMode.StopAll);
		base.transform.position = Vector3.MoveTowards(base.transform.position, this.point, Time.deltaTime * this.speed);
	}

	public void findbullet()
	{
		this.bullet = GameObject.FindGameObjectWithTag("Bullet");
	}

	public void PickHidingSpot()
	{
		print("on");
		base.CancelInvoke("movingaround");
		base.CancelInvoke("movingforward");
		base.CancelInvoke("findbullet");
		// With int bounds the upper bound is excluded, so targetIndex is 0 or 1 with equal odds.
		this.targetIndex = UnityEngine.Random.Range(0, 2);
		print(string.Empty + this.targetIndex);
		if (this.targetIndex == 0)
		{
			this.point = this.hud.transform.position;
			base.transform.LookAt(this.hud.transform.position);
		}
		else
		{
			this.point = this.hud1.transform.position;
			base.transform.LookAt(this.hud1.transform.position);
		}
		base.InvokeRepeating("movingforward", 0f, 0.015f);
	}

	public void devalue()
	{
		this.bulletDistance = 100;
	}

	public float upperX;

	public float lowerX;

	public float upperZ;

	public float lowerZ;

	public Vector3 point;

	public int bulletDistance = 100;

	public GameObject bullet;

	public bool bulletBool;

	public GameObject hud;

	public GameObject hud1;

	public float speed = 12f;

	public int targetIndex;
}
