/*
 * Schedules a shot at the player when the enemy's enscr allows attacking and the player is in
 * range. The shot plays the particle effects, spawns a light, a bullet and a sound at a fixed
 * height, and hands the bullet the enemy's damage.
 */
using UnityEngine;

public class EnShoot : MonoBehaviour
{
	private void Start()
	{
	}

	private void shot()
	{
		dimP.Play();
		shotP.Play();
		Instantiate(ShotLight, new Vector3(transform.position.x, -5.9f, transform.position.z), Quaternion.identity);
		GameObject bulletGB = Instantiate(bullet, new Vector3(transform.position.x, -5.9f, transform.position.z), Quaternion.identity);
		Instantiate(ShotSound, new Vector3(transform.position.x, -5.9f, transform.position.z), Quaternion.identity);
		// The damage is copied when the shot fires, so later changes to st2.dam don't alter
		// bullets already in flight.
		bulletGB.GetComponent<EnBulletScr>().damage = st2.dam;
	}

	private void Update()
	{
		// The range is shooterDistance plus 2, so with shooterDistance 8 the enemy fires within 10
		// units. The IsInvoking test keeps at most one shot pending, which limits firing to one
		// shot a second.
		if (st2.atkB && Vector3.Distance(MyChar2.plr.transform.position, transform.position) <= st2.shooterDistance + 2f && !IsInvoking("shot") && st2.atkB)
		{
			Invoke("shot", 1f);
		}
	}

	public GameObject ShotLight;

	public GameObject ShotSound;

	public ParticleSystem shotP;

	public ParticleSystem dimP;

	public enscr st2;

	public GameObject bullet;
}
