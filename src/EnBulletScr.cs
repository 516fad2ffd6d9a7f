/*
 * Moves a spawned projectile toward the player each frame, and once it is within 0.3 units it
 * applies the effect chosen by its flags and destroys itself. Start caches the player object and
 * its MyChar2 component from the static MyChar2.plr.
 */
using UnityEngine;

public class EnBulletScr : MonoBehaviour
{
	private void Start()
	{
		st2 = MyChar2.plr.GetComponent<MyChar2>();
		target = MyChar2.plr;
	}

	private void Update()
	{
		// speed is the largest step per frame, since it is not scaled by deltaTime: a speed of 0.2
		// moves 0.2 units each frame.
		transform.position = Vector3.MoveTowards(transform.position, target.transform.position, speed);
		if (Vector3.Distance(transform.position, target.transform.position) < 0.3f)
		{
			if (bullet)
			{
				// With ONELIFE at 0 the hit lowers hp, sets the bar to hp over maxhp and spawns
				// blood; with 1 the bullet is removed without doing damage.
				if (PlayerPrefs.GetInt("ONELIFE") == 0)
				{
					st2.hp -= damage;
					st2.hpimg.fillAmount = st2.hp / st2.maxhp;
					Instantiate(bloodpart, new Vector3(transform.position.x, -5.5f, transform.position.z), Quaternion.Euler(270f, 0f, 0f));
					Destroy(gameObject);
				}
				if (PlayerPrefs.GetInt("ONELIFE") == 1)
				{
					Destroy(gameObject);
				}
			}
			if (slepovuha)
			{
				Instantiate(bloodpart, new Vector3(transform.position.x, -5.5f, transform.position.z), Quaternion.Euler(270f, 0f, 0f));
				Destroy(gameObject);
			}
			if (intimidate)
			{
				SkillTimer.normatk = 3f;
				st2.atkModif = 0.5f;
				Instantiate(bloodpart, new Vector3(transform.position.x, -5.5f, transform.position.z), Quaternion.Euler(270f, 0f, 0f));
				Destroy(gameObject);
			}
		}
	}

	public GameObject target;

	public GameObject bloodpart;

	public MyChar2 st2;

	public float damage;

	public float speed;

	public bool slepovuha;

	public bool intimidate;

	public bool bullet;
}
