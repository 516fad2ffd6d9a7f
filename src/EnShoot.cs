using System;
using UnityEngine;

// Token: 0x02000536 RID: 1334
public class EnShoot : MonoBehaviour
{
	// Token: 0x060026DA RID: 9946 RVA: 0x00028BE9 File Offset: 0x00026FE9
	private void Start()
	{
	}

	// Token: 0x060026DB RID: 9947 RVA: 0x00180760 File Offset: 0x0017EB60
	private void shot()
	{
		this.dimP.Play();
		this.shotP.Play();
		// The flash, bullet and sound all spawn at a fixed height of -5.9 and take only x and z
		// from the shooter.
		UnityEngine.Object.Instantiate<GameObject>(this.ShotLight, new Vector3(base.transform.position.x, -5.9f, base.transform.position.z), Quaternion.Euler(0f, 0f, 0f));
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.bullet, new Vector3(base.transform.position.x, -5.9f, base.transform.position.z), Quaternion.Euler(0f, 0f, 0f));
		UnityEngine.Object.Instantiate<GameObject>(this.ShotSound, new Vector3(base.transform.position.x, -5.9f, base.transform.position.z), Quaternion.Euler(0f, 0f, 0f));
		// Damage is copied from enscr.dam at the moment the shot fires, so a later change to dam
		// does not affect bullets already in flight.
		gameObject.GetComponent<EnBulletScr>().damage = this.st2.dam;
	}

	// Token: 0x060026DC RID: 9948 RVA: 0x0018088D File Offset: 0x0017EC8D
	private void Update()
	{
		// The IsInvoking guard allows only one pending shot at a time, so this fires at most once
		// per second. The range check adds 2 units beyond shooterDistance.
		if (this.st2.atkB && Vector3.Distance(MyChar2.plr.transform.position, base.transform.position) <= this.st2.shooterDistance + 2f && !base.IsInvoking("shot") && this.st2.atkB)
		{
			// The 1-second delay means a shot still fires even if the player leaves range or atkB
			// turns off before it lands.
			base.Invoke("shot", 1f);
		}
	}

	// Token: 0x04002F05 RID: 12037
	public GameObject ShotLight;

	// Token: 0x04002F06 RID: 12038
	public GameObject ShotSound;

	// Token: 0x04002F07 RID: 12039
	public ParticleSystem shotP;

	// Token: 0x04002F08 RID: 12040
	public ParticleSystem dimP;

	// Token: 0x04002F09 RID: 12041
	public enscr st2;

	// Token: 0x04002F0A RID: 12042
	public GameObject bullet;
}
