using System;
using UnityEngine;

// Token: 0x02000535 RID: 1333
public class EnBulletScr : MonoBehaviour
{
	// Token: 0x060026D8 RID: 9944 RVA: 0x0018052D File Offset: 0x0017E92D
	private void Start()
	{
		// This reads MyChar2.plr once at spawn, so the player object must exist before any bullet
		// is created.
		this.st2 = MyChar2.plr.GetComponent<MyChar2>();
		this.target = MyChar2.plr;
	}

	// Token: 0x060026D9 RID: 9945 RVA: 0x0018054C File Offset: 0x0017E94C
	private void Update()
	{
		// The step is speed units per frame and is not multiplied by Time.deltaTime, so flight
		// time depends on frame rate.
		base.transform.position = Vector3.MoveTowards(base.transform.position, this.target.transform.position, this.speed);
		// A hit counts inside 0.3 units. A speed larger than that can still land within range,
		// because MoveTowards stops exactly at the target instead of overshooting.
		if (Vector3.Distance(base.transform.position, this.target.transform.position) < 0.3f)
		{
			if (this.bullet)
			{
				// In ONELIFE mode 1 the bullet is removed without dealing damage or spawning
				// blood.
				if (PlayerPrefs.GetInt("ONELIFE") == 0)
				{
					this.st2.hp -= this.damage;
					// The bar fills in proportion to remaining health; for example, hp 30 of maxhp
					// 100 gives a fill of 0.3.
					this.st2.hpimg.fillAmount = this.st2.hp / this.st2.maxhp;
					// Blood is spawned at a fixed height of -5.5 rather than at the bullet's own
					// height.
					UnityEngine.Object.Instantiate<GameObject>(this.bloodpart, new Vector3(base.transform.position.x, -5.5f, base.transform.position.z), Quaternion.Euler(270f, 0f, 0f));
					UnityEngine.Object.Destroy(base.gameObject);
				}
				if (PlayerPrefs.GetInt("ONELIFE") == 1)
				{
					UnityEngine.Object.Destroy(base.gameObject);
				}
			}
			if (this.slepovuha)
			{
				UnityEngine.Object.Instantiate<GameObject>(this.bloodpart, new Vector3(base.transform.position.x, -5.5f, base.transform.position.z), Quaternion.Euler(270f, 0f, 0f));
				UnityEngine.Object.Destroy(base.gameObject);
			}
			if (this.intimidate)
			{
				// An intimidate hit sets SkillTimer.normatk to 3 and halves the player's atkModif.
				SkillTimer.normatk = 3f;
				this.st2.atkModif = 0.5f;
				// Destroy is deferred to the end of the frame, so if several type flags are set,
				// every matching branch still runs in the same frame.
				UnityEngine.Object.Instantiate<GameObject>(this.bloodpart, new Vector3(base.transform.position.x, -5.5f, base.transform.position.z), Quaternion.Euler(270f, 0f, 0f));
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
	}

	// Token: 0x04002EFD RID: 12029
	public GameObject target;

	// Token: 0x04002EFE RID: 12030
	public GameObject bloodpart;

	// Token: 0x04002EFF RID: 12031
	public MyChar2 st2;

	// Token: 0x04002F00 RID: 12032
	public float damage;

	// Token: 0x04002F01 RID: 12033
	public float speed;

	// Token: 0x04002F02 RID: 12034
	public bool slepovuha;

	// Token: 0x04002F03 RID: 12035
	public bool intimidate;

	// Token: 0x04002F04 RID: 12036
	public bool bullet;
}
