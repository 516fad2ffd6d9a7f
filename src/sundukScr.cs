/*
 * Spawns loot once when the player touches this object, then removes it. Awake loads a per-name
 * opened flag from PlayerPrefs, and Start uses it and the DIVMIR pref to remove the object early,
 * rolls how many prizes to drop, and for pochta objects picks a tier from the player's room number
 * and a unique chance from Aslava. The first collision with MyChar2.plr saves the flag, spawns
 * loot by kind (plain, hpbag2 or pochta), shows a particle and destroys the object. Update makes
 * hpbag2 objects sink until they settle.
 */
using UnityEngine;

public class sundukScr : MonoBehaviour {
	public bool unique;
	public bool pochta;
	public bool temp;
	/// <summary>
	/// Base prize count; Start turns it into rand, e.g. kolvo 5 gives 3 to 8 since the integer
	/// Random.Range excludes its upper bound.
	/// </summary>
	public int kolvo;
	int rand;
	public GameObject particl;
	public GameObject[] prizes;
	/// <summary>
	/// Value stored in PlayerPrefs under this GameObject's name; 1 means it was looted before, so
	/// objects with the same name share one flag.
	/// </summary>
	public int destroyme;
	public bool hpbag2;
    public bool tier1;
    public bool tier2;
    public bool tier3;
    public bool weapon;
    public GameObject[] items1;
	public GameObject[] items2;
	public GameObject[] items3;
	public GameObject[] itemsU;
	/// <summary>
	/// Percent compared against a roll of 0 to 99 in Start; on pochta objects the Aslava ladder can
	/// overwrite the Inspector value.
	/// </summary>
	public float chanceToU;
    public GameObject[] weapons1;
    public GameObject[] weapons2;
    public GameObject[] weapons3;
    public TraelHelper st1;
    public Vector3 torque;
	public MyChar2 st2;
	// Set once this chest has given its loot, so a second contact before the destroy lands gives
	// nothing.
	bool looted;

	void Awake()
	{
		// Read in Awake so the flag is loaded before Start decides whether to remove the object.
		destroyme = PlayerPrefs.GetInt (transform.name);
	}

	void Start ()
    {

		st2 = MyChar2.plr.GetComponent<MyChar2> ();

		// Once the DIVMIR perk is saved, every object with this component except hpbag2 removes
		// itself on load.
		if (PlayerPrefs.GetInt ("DIVMIR") == 1 && !hpbag2) 
		{
			Destroy (gameObject);
		}

		// Only temp objects stay gone after being looted; others reappear even though their flag
		// is 1.
		if (destroyme == 1 && temp) 
		{
			Destroy (gameObject);
		}

		rand = Random.Range (kolvo - 2, kolvo + 4);

		if (pochta)
        {
			st1 = MyChar2.plr.GetComponent<TraelHelper> ();
            // Room 0 to 5 sets tier1, 6 to 11 tier2, 12 and up tier3; these only set flags to
            // true, so a tier already ticked in the Inspector also stays on.
            if (st1.roomnum < 6)
            {
                tier1 = true;
            }

            if (st1.roomnum >= 6 && st1.roomnum <12)
            {
                tier2 = true;
            }

            if (st1.roomnum >= 12)
            {
                tier3 = true;
            }

            // Each later threshold overwrites the earlier one, so the highest band reached wins,
            // e.g. Aslava 5000 passes 4800 but not 5300 and gives 15; below 2000 the value is left
            // as it was.
            if (st2.Aslava>=2000)
			{
				chanceToU = 5;
			}
			if (st2.Aslava >= 2500)
			{
				chanceToU = 7;
			}
			if (st2.Aslava >= 3500)
			{
				chanceToU = 10;
			}
			if (st2.Aslava >= 4200)
			{
				chanceToU = 12;
			}
			if (st2.Aslava >= 4800)
			{
				chanceToU = 15;
			}
			if (st2.Aslava >= 5300)
			{
				chanceToU = 25;
			}
			if (st2.Aslava >= 5600)
			{
				chanceToU = 30;
			}
			if (st2.Aslava >= 6000)
			{
				chanceToU = 35;
			}
			if (st2.Aslava >= 6500)
			{
				chanceToU = 40;
			}
			if (st2.Aslava >= 7200)
			{
				chanceToU = 45;
			}
			if (st2.Aslava >= 7800)
			{
				chanceToU = 52;
			}

			// One roll decides: at or under the chance the parcel is unique, otherwise it is not.
			if(chanceToU>=Random.Range(0,100))
			{
				// Chance 15 succeeds on rolls 0 through 15, which is 16 of the 100 possible
				// values.
				unique = true;
			}
			else
			{
				unique = false;
			}
		}



	}

	void OnCollisionStay (Collision coll1)
	{
		// OnCollisionStay fires every physics step while touching, and Destroy only takes effect
		// at frame end, so looted keeps the loot to one contact.
		if (coll1.gameObject == MyChar2.plr && !looted) 
		{
			looted = true;
			// Saved before any spawning so the next load sees the object as opened.
			PlayerPrefs.SetInt (transform.name, 1);

			if (!hpbag2 && !pochta) 
			{
				// With the CHESTLOVER perk, opening a plain object gives 34 experience and
				// refreshes the bar.
				if (PlayerPrefs.GetInt ("CHESTLOVER") == 1) 
				{
					st2 = MyChar2.plr.GetComponent<MyChar2> ();
					st2.expcur+=34;
					st2.expimg.fillAmount = st2.expcur / st2.expneed;
				}
				for (int i = 0; i < rand; i++)
				{
					GameObject thing = Instantiate (prizes [Random.Range (0, prizes.Length)], new Vector3 (transform.position.x, -5.5f, transform.position.z), Quaternion.Euler (0, 180, 0));
					// Each prize gets a force of -100 to 99 on x and z and exactly 300 upward,
					// since Random.Range(300,300) returns 300; prizes need a Rigidbody.
					torque.x=Random.Range(-100,100);
					torque.y=Random.Range(300,300);
					torque.z=Random.Range(-100,100);
					thing.GetComponent<Rigidbody> ().AddForce (torque);
				}
				DonDestr.ac10 = 1;
			}
			if (hpbag2) 
			{
				Instantiate (prizes [Random.Range (0, prizes.Length)], new Vector3 (transform.position.x, -4.5f, transform.position.z), Quaternion.Euler (0, 180, 0));
				DonDestr.ac14 = 1;
			}
			if (pochta) 
			{
				// Non-unique pochta loot: the weapon flag chooses the weapons arrays over the
				// items arrays, and each tier flag that is on spawns one object from its array.
				if (!unique) 
				{
                    if (!weapon)
                    {
                        if (tier1)
                        {
                            GameObject thing1 = Instantiate(items1[Random.Range(0, items1.Length)], new Vector3(transform.position.x, -4.5f, transform.position.z), Quaternion.Euler(0, 180, 0));
                            // Every spawned pochta item gets opened set to 1 on its itemscr.
                            thing1.GetComponent<itemscr>().opened = 1;

                        }
                        if (tier2)
                        {
                            GameObject thing2 = Instantiate(items2[Random.Range(0, items2.Length)], new Vector3(transform.position.x, -4.5f, transform.position.z), Quaternion.Euler(0, 180, 0));
                            thing2.GetComponent<itemscr>().opened = 1;

                        }
                        if (tier3)
                        {
                            GameObject thing3 = Instantiate(items3[Random.Range(0, items3.Length)], new Vector3(transform.position.x, -4.5f, transform.position.z), Quaternion.Euler(0, 180, 0));
                            thing3.GetComponent<itemscr>().opened = 1;

                        }
                    }


                    if (weapon)
                    {
                        if (tier1)
                        {
                            GameObject thing1 = Instantiate(weapons1[Random.Range(0, weapons1.Length)], new Vector3(transform.position.x, -4.5f, transform.position.z), Quaternion.Euler(0, 180, 0));
                            thing1.GetComponent<itemscr>().opened = 1;

                        }
                        if (tier2)
                        {
                            GameObject thing2 = Instantiate(weapons2[Random.Range(0, weapons2.Length)], new Vector3(transform.position.x, -4.5f, transform.position.z), Quaternion.Euler(0, 180, 0));
                            thing2.GetComponent<itemscr>().opened = 1;

                        }
                        if (tier3)
                        {
                            GameObject thing3 = Instantiate(weapons3[Random.Range(0, weapons3.Length)], new Vector3(transform.position.x, -4.5f, transform.position.z), Quaternion.Euler(0, 180, 0));
                            thing3.GetComponent<itemscr>().opened = 1;

                        }
                    }
                }

                if(unique)
				{
					// The unique pool widens by three entries per Aslava band, from the first 3 of
					// itemsU at 2000 up to the first 33 at 7800 and over; with Aslava under 2000
					// no band matches and nothing spawns.
					if(st2.Aslava>=2000 && st2.Aslava<2500)
					{
						GameObject thing1 = Instantiate (itemsU[Random.Range (0, 3)], new Vector3 (transform.position.x, -4.5f, transform.position.z), Quaternion.Euler (0, 180, 0));
						thing1.GetComponent<itemscr> ().opened = 1;
					}
					if(st2.Aslava>=2500 && st2.Aslava<3500)
					{
						GameObject thing1 = Instantiate (itemsU[Random.Range (0, 6)], new Vector3 (transform.position.x, -4.5f, transform.position.z), Quaternion.Euler (0, 180, 0));
						thing1.GetComponent<itemscr> ().opened = 1;
					}
					if(st2.Aslava>=3500 && st2.Aslava<4200)
					{
						GameObject thing1 = Instantiate (itemsU[Random.Range (0, 9)], new Vector3 (transform.position.x, -4.5f, transform.position.z), Quaternion.Euler (0, 180, 0));
						thing1.GetComponent<itemscr> ().opened = 1;
					}
					if(st2.Aslava>=4200 && st2.Aslava<4800)
					{
						GameObject thing1 = Instantiate (itemsU[Random.Range (0, 12)], new Vector3 (transform.position.x, -4.5f, transform.position.z), Quaternion.Euler (0, 180, 0));
						thing1.GetComponent<itemscr> ().opened = 1;
					}
					if(st2.Aslava>=4800 && st2.Aslava<5300)
					{
						GameObject thing1 = Instantiate (itemsU[Random.Range (0, 15)], new Vector3 (transform.position.x, -4.5f, transform.position.z), Quaternion.Euler (0, 180, 0));
						thing1.GetComponent<itemscr> ().opened = 1;
					}
					if(st2.Aslava>=5300 && st2.Aslava<5600)
					{
						GameObject thing1 = Instantiate (itemsU[Random.Range(0, 18)], new Vector3 (transform.position.x, -4.5f, transform.position.z), Quaternion.Euler (0, 180, 0));
						thing1.GetComponent<itemscr> ().opened = 1;
					}
					if(st2.Aslava>=5600 && st2.Aslava<6000)
					{
						GameObject thing1 = Instantiate (itemsU[Random.Range (0, 21)], new Vector3 (transform.position.x, -4.5f, transform.position.z), Quaternion.Euler (0, 180, 0));
						thing1.GetComponent<itemscr> ().opened = 1;
					}
					if(st2.Aslava>=6000 && st2.Aslava<6500)
					{
						GameObject thing1 = Instantiate (itemsU[Random.Range (0, 24)], new Vector3 (transform.position.x, -4.5f, transform.position.z), Quaternion.Euler (0, 180, 0));
						thing1.GetComponent<itemscr> ().opened = 1;
					}
					if(st2.Aslava>=6500 && st2.Aslava<7200)
					{
						GameObject thing1 = Instantiate (itemsU[Random.Range (0, 27)], new Vector3 (transform.position.x, -4.5f, transform.position.z), Quaternion.Euler (0, 180, 0));
						thing1.GetComponent<itemscr> ().opened = 1;
					}
					if(st2.Aslava>=7200 && st2.Aslava<7800)
					{
						GameObject thing1 = Instantiate (itemsU[Random.Range (0, 30)], new Vector3 (transform.position.x, -4.5f, transform.position.z), Quaternion.Euler (0, 180, 0));
						thing1.GetComponent<itemscr> ().opened = 1;
					}
					if(st2.Aslava>=7800)
					{
						GameObject thing1 = Instantiate (itemsU[Random.Range (0, 33)], new Vector3 (transform.position.x, -4.5f, transform.position.z), Quaternion.Euler (0, 180, 0));
						thing1.GetComponent<itemscr> ().opened = 1;
					}
				}
			}
			// Particle shown at ground level and removed after two seconds.
			Destroy (Instantiate (particl, new Vector3 (transform.position.x, -5.5f, transform.position.z), Quaternion.identity), 2);

			destroyme = 1;

			Destroy (gameObject);
		}
	}

	void Update ()
    {
		// Moves down 0.05 units per frame in local space until y is at or below -5.7, so the sink
		// speed depends on frame rate.
		if (transform.position.y > -5.7 && hpbag2) 
		{
			
			transform.Translate (Vector3.down * 0.05f);
		}
	}
}
