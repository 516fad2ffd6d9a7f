/*
 * Drives one enemy, doing nothing while the player is 15.5 units or more away. Inside that range
 * it pins its height and ticks burn damage and status timers. It then builds stealth detection by
 * raycast and either chases or wanders on the NavMeshAgent cc. detectchance drops from 100 while
 * the player is seen and raises the alarm below lvldetect, and bosses are alarmed every frame.
 * Death spans two frames: hp at 0 applies boss flags and perks and sets dead, and the next frame
 * rolls drops, adds score and destroys the enemy.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class enscr : MonoBehaviour
{
	/// <summary>
	/// Added to the shared PsevdoRandom.EnItemDrop counter on each nearby kill that rolls no item.
	/// </summary>
	public int stfchance;

	public GameObject[] DeathSound;

	public bool boss;
	public float bossFL;
	
	public bool miniboss;


	public float price;
	public float atk;
	public float def;
	public float dam;
	public float maxhp;

	public bool stuned;
	public float stunTimer;

	public bool intimidated;

	public Sprite intimidatedS;
	public Sprite stunedS;
	public Sprite fearS;
	public Sprite alarmS;
	public Sprite emptyS;


	public float hp;
	public float speed;
	public Image hpimg;

	public GameObject player;

	public Vector3 starpos;
	public int phase;
	public bool atkB;
	public MyChar2 st2;

	public bool hurt;

	public GameObject collparticle;
	public GameObject bloodpart;
	public Animator thsanim;
	/// <summary>
	/// Burn intensity; decays by 0.01 a frame and deals 2 percent of its current value as damage
	/// each frame.
	/// </summary>
	public float Burning;

	public bool loudsound;

	public Image Attent;
	public NavMeshAgent cc;

	public bool fear;

	public Rigidbody thsrgd;

	public GameObject regenGB;
	public GameObject[] stf;
	float scaleX;

	public float dead;
	
	public float shooterDistance;

	public float detectchance;
	public float lvldetect;
	public GameObject alarmsound;
	private LineRenderer line;

	public GameObject rublprefab;
	public float testfloat;

	void Start()
    {
		phase = Random.Range(0, 7);
		line = gameObject.GetComponent<LineRenderer>();
		gameObject.GetComponent<LineRenderer>().enabled = false;
		scaleX = transform.localScale.x;
		cc.speed = speed;
		starpos = transform.position;
		player = MyChar2.plr;
		st2 = player.GetComponent<MyChar2>();
	}
	
	void changestateV()
	{
		phase = Random.Range(0, 7);
	}
	void stunedfalse()
	{
		stuned = false;
	}
	void fearfalse()
	{
		fear = false;
	}
	void stophurt()
	{
		hurt = false;
		thsrgd.constraints = RigidbodyConstraints.None;
		
	}
	void Update()
	{
		if (Vector3.Distance(transform.position, player.transform.position) < 15.5f)
		{
			if (transform.position.y != -6f)
			{
				transform.position = new Vector3(transform.position.x, -6f, transform.position.z);
			}
			
			if (hurt)
			{
			
				thsrgd.constraints = RigidbodyConstraints.FreezePosition;
				// Position stays frozen for 0.4 seconds after hurt is set; stophurt then clears
				// hurt and lifts the constraints.
				Invoke("stophurt", 0.4f);
			}

			if(Burning >0)
			{
				Burning -= 0.01f;
				// Example: Burning 1 becomes 0.99 and takes 0.0198 hp this frame, reaching 0 after
				// about 100 frames.
				hp -= Burning * 0.02f;
				hpimg.fillAmount = hp / maxhp;
			}
			if (Burning < 0)
			{
				Burning = 0;
			}
			// The status sprites are assigned in order, so fear shows over intimidated, which
			// shows over stunned.
			if (stuned)
			{
				Attent.sprite = stunedS;
			}
			if (intimidated)
			{
				Attent.sprite = intimidatedS;
			}
			if (fear)
			{
				Attent.sprite = fearS;
			}
			// The IsInvoking checks schedule each timer once instead of restarting it every frame;
			// fear lasts 2 seconds and a stun lasts stunTimer seconds.
			if (fear && !IsInvoking("fearfalse"))
			{
				Invoke("fearfalse", 2f);
			}
			if (stuned && !IsInvoking("stunedfalse"))
			{
				Invoke("stunedfalse", stunTimer);
			}
			transform.rotation = Quaternion.Euler(0, 180, 0);
			
			// localScale.x turns negative when the chase flips the enemy toward a player on its
			// left, so this runs while it faces the player, giving threshold 95 for negative
			// stealth and 10 otherwise.
			if (player.transform.position.x < transform.position.x && transform.localScale.x < 0)
			{
				if (st2.stealth >= 0)
				{
					lvldetect = 10;
				}
				if (st2.stealth < 0)
				{
					lvldetect = 95;
				}
			}			

			// The hearing radius grows by the integer stored under "SHUM"; inside it MyChar2.babah
			// sets loudsound, and loudsound sets atkB from the next frame on.
			if (Vector3.Distance(transform.position, player.transform.position) < 9.5f + PlayerPrefs.GetInt("SHUM"))
			{
				if (loudsound)
				{
					atkB = true; st2.caninvis = false;
				}
				if (MyChar2.babah)
				{loudsound = true; st2.caninvis = false;
				}
			}
			if (Vector3.Distance(transform.position, player.transform.position) < 3.5f)
			{
				if (st2.hp <= 0)
				{
					hp = maxhp;
				}
				RaycastHit hit;
				if (Physics.Raycast(transform.position, player.transform.position - transform.position, out hit))
				{
					
					
					// Detection only builds when the ray's first hit is the collider named "Char",
					// the player has no tempstealth and stealth is below 30.
					if (hit.collider.name == "Char" && st2.tempstealth == 0 && st2.stealth < 30)
					{
						if (st2.stealth > 0)
						{
							// Higher stealth drains detectchance more slowly, e.g. stealth 3 takes
							// 0.5 a frame; stealth 0 takes the 10 below.
							detectchance -= 1.5f / (st2.stealth);
						}
						if (st2.stealth <= 0)
						{
							detectchance -= 10;
						}						
						line.enabled = true;
						line.SetPosition(0, transform.position);
						line.SetPosition(1, player.transform.position);
						// Width lerps from 0.6 to 0.01 by (detectchance - lvldetect) / 100,
						// clamped to 0..1. Example: detectchance 100 and lvldetect 10 give t 0.9
						// and a width of about 0.069; as detectchance nears lvldetect the width
						// approaches 0.6.
						line.SetWidth(0.00001f, Mathf.Lerp(0.6f, 0.01f, detectchance / 100 - lvldetect / 100));
					}

					// Anything blocking the ray resets detection to 100, so the player must stay
					// visible without a break to be spotted.
					if (hit.collider.name != "Char" && detectchance < 100)
					{
						line.enabled = (false);
						detectchance = 100;
					}
					if (st2.tempstealth > 0)
					{
						line.enabled = false;
					}
					if (detectchance > 100)
					{
						detectchance = 100;
					}
				}
			}

			// This reset runs at 3 units and beyond, so unless loudsound or a status is set,
			// detectchance returns to 100 each frame between 3 and 3.5 units and only falls closer
			// than 3.
			if (!boss && !miniboss && Vector3.Distance(transform.position, player.transform.position) >= 3 && !loudsound && !stuned && !fear && !intimidated)
			{
				atkB = false;
				Attent.sprite = emptyS;
				detectchance = 100;
				line.enabled = false;

			}

			// Bosses and minibosses skip detection and are alarmed every frame, also setting the
			// static nearboss flag that WingedDoomScr checks.
			if (boss || miniboss)
			{
				atkB = true;
				st2.caninvis = false;
				Attent.sprite = alarmS;
				MyChar2.nearboss = true;
			}
				if (detectchance < lvldetect && !stuned && !fear && !intimidated)
			{
				// The alarm sound spawns only when the sprite is not yet alarmS, so it plays once
				// per alert, and that instance is destroyed after 2 seconds.
				if (Attent.sprite != alarmS)
				{
					Destroy(Instantiate(alarmsound, new Vector3(transform.position.x, -5.5f, transform.position.z + 0.14f), Quaternion.Euler(270, 0, 0)),2);
					Attent.sprite = alarmS;
				}
				atkB = true;
				if (st2.thsenemy == null)
				{
					st2.thsenemy = gameObject;
				}
				
				st2.caninvis = false;
			}
			if (!atkB && !fear && !stuned && Attent.sprite != emptyS && !intimidated)
			{
				Attent.sprite = emptyS;
			}
			if (!IsInvoking("stophurt") && hurt)
			{
				Invoke("stophurt", 0.4f);
			}
			if (!IsInvoking("changestateV") && !atkB)
			{
				Invoke("changestateV", Random.Range(1.5f, 3f));
			}
			if (stuned)
			{
				// speed * 0 stops the agent, and clearing atkB lets the enemy wander after the
				// stun unless detection fires again.
				cc.speed = speed * 0;
				atkB = false;
			}
			if (fear)
			{
				if (Vector3.Distance(transform.position, player.transform.position) < 3)
				{
					// 2 * position - player mirrors the player through the enemy, sending it the
					// same distance directly away.
					cc.destination = 2 * transform.position - player.transform.position;
				}
				atkB = false;
			}
			if (!fear && !stuned && atkB)
			{
				if (st2.thsenemy == gameObject)
				{
					cc.speed = speed*1;
					if (st2.dogsTRGT != gameObject)
					{
						// Alerted enemies that are not st2.thsenemy keep atkB but get no new
						// destination, since both this block and wandering skip them.
						cc.destination = player.transform.position + new Vector3(shooterDistance, shooterDistance, shooterDistance);
					}
					
					if (st2.dogsTRGT == gameObject)
					{
        				// When the player's dog targets this enemy, it chases the dog instead,
        				// offset by shooterDistance on each axis.
        				cc.destination = st2.HaskiDog.transform.position + new Vector3(shooterDistance, shooterDistance, shooterDistance);
					}

					if (player.transform.position.x < transform.position.x)
					{
						transform.localScale = new Vector3(-scaleX, transform.localScale.y, 0.00001f);
					}
					if (player.transform.position.x >= transform.position.x)
					{
						transform.localScale = new Vector3(scaleX, transform.localScale.y, 0.000001f);
					}
				}
			}
			if (!atkB && !fear && !stuned)
			{
				// Wandering moves 2 units in the phase's direction at half speed; changestateV
				// picks a new phase every 1.5 to 3 seconds while not alerted.
				cc.speed = speed / 2;
				if (phase == 0)
				{
					cc.destination = new Vector3(transform.position.x + 2, transform.position.y, transform.position.z);
					transform.localScale = new Vector3(scaleX, transform.localScale.y, 0.00001f);
				}
				if (phase == 1)
				{
					transform.localScale = new Vector3(-scaleX, transform.localScale.y, 0.00001f);
					cc.destination = new Vector3(transform.position.x - 2, transform.position.y, transform.position.z);
				}
				if (phase == 2)
				{
					cc.destination = new Vector3(transform.position.x, transform.position.y, transform.position.z - 2);
				}
				if (phase == 3)
				{
					cc.destination = new Vector3(transform.position.x, transform.position.y, transform.position.z + 2);
				}
				if (phase == 4)
				{
					cc.destination = new Vector3(transform.position.x + 2, transform.position.y, transform.position.z - 2);
				}
				if (phase == 5)
				{
					cc.destination = new Vector3(transform.position.x - 2, transform.position.y, transform.position.z - 2);
				}
				if (phase == 6)
				{
					cc.destination = new Vector3(transform.position.x - 2, transform.position.y, transform.position.z + 2);
				}
				if (phase == 7)
				{
					cc.destination = new Vector3(transform.position.x + 2, transform.position.y, transform.position.z + 2);
				}
			}
			if (dead == 1)
			{
				
				if (Vector3.Distance(transform.position, player.transform.position) < 2)
				{
				// Drops and the death sound only spawn near the player: the sound within 2 units
				// and items within 4.
				Instantiate(DeathSound[Random.Range(0, DeathSound.Length)], transform.position, Quaternion.identity);
				}
				
				// Random.Range(0, 100) yields 0 to 99, and only 51 to 99 pass, so this is a 49
				// percent chance.
				if (50 < Random.Range(0, 100) && Vector3.Distance(transform.position, player.transform.position) < 4)
				{
					Instantiate(rublprefab, new Vector3(transform.position.x, -5.5f, transform.position.z), Quaternion.Euler(0, 0, 180));
				}
				
			
				if (st2.regenCH > Random.Range(0, 1000) && Vector3.Distance(transform.position, player.transform.position) < 4)
				{
					Instantiate(regenGB, new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z), Quaternion.Euler(0, 180, 0));
					st2.regens = GameObject.FindGameObjectsWithTag("regen");
				}
				// Pity counter shared by all enemies: each nearby kill without a drop adds
				// stfchance, and a drop resets it. Example: stfchance 10 and five misses give 50,
				// which beats Random.Range(1, 100) for 1 to 49, or 49 of 99 values.
				if (PsevdoRandom.EnItemDrop > Random.Range(1, 100) && Vector3.Distance(transform.position, player.transform.position) < 4)
				{
					PsevdoRandom.EnItemDrop = 0;
					Instantiate(stf[Random.Range(0,stf.Length)], new Vector3(transform.position.x, -5.5f, transform.position.z), Quaternion.Euler(0, 180, 0));
				}
				else if (Vector3.Distance(transform.position, player.transform.position) < 4)
				{
					PsevdoRandom.EnItemDrop += stfchance;
				}
				TraelHelper.score++;
				st2.Aslava++;
				PlayerPrefs.SetFloat("scorePR", TraelHelper.score);
				
				st2.CrapTXT.text = ((int)TraelHelper.score).ToString();
				// Experience is granted only when both the "CHESTLOVER" and "VANPA" prefs are 0.
				if (PlayerPrefs.GetInt("CHESTLOVER")==0 && PlayerPrefs.GetInt("VANPA")==0)
				{
					st2.expcur += price;
				}
				MyChar2.nearboss = false;
				TraelHelper.RoomEn.Remove(gameObject);
				Destroy(gameObject);
			}
			// dead != 1 limits this block to a single frame even though hp stays at or below 0.
			if (hp <= 0 && dead != 1)
			{
				st2.ChanceToBlockTXT.text = "";
				st2.ChanceToHitTXT.text = "";
					if (boss == true)
					{
						MyChar2.endgame = true;
						TraelHelper.score = 0;
					// bossFL selects which boss counter, prefs and BossBeaten object are set;
					// values other than 1 to 4 set none of them.
					if(bossFL==1)
					{
					TraelHelper.BossesKilled = 1;
					PlayerPrefs.SetInt("BossesKilledPR", 1);
					PlayerPrefs.SetInt("1Beaten", 1);
					st2.BossBeaten1.SetActive(true);
					DonDestr.ac16 = 1;
					}
					if (bossFL == 2)
					{
					TraelHelper.BossesKilled = 2;
					PlayerPrefs.SetInt("BossesKilledPR", 2);
					PlayerPrefs.SetInt("2Beaten", 1);
					st2.BossBeaten2.SetActive(true);
					DonDestr.ac15 = 1;
					}
					if (bossFL == 3)
					{
					TraelHelper.BossesKilled = 3;
					PlayerPrefs.SetInt("BossesKilledPR", 3);
					st2.BossBeaten3.SetActive(true);
					DonDestr.ac1 = 1;
					}
					if (bossFL == 4)
					{
					TraelHelper.BossesKilled = 4;
					PlayerPrefs.SetInt("BossesKilledPR", 4);
					st2.BossBeaten4.SetActive(true);
					}
					player.transform.position = new Vector3(9999,9999,9999);
					

				}
				st2.Aslava += 4;
				if (PlayerPrefs.GetInt("INYAN") == 1)
				{
					// Example with "INYAN" set: maxhp 100 drops to 95, Cdam rises by 0.5, and Cdef
					// falls by 0.5 only while it is above 0.
					st2.maxhp -= st2.maxhp / 20;
					st2.hpimg.fillAmount = st2.hp / st2.maxhp;
					st2.Cdam += 0.5f;
					st2.dam = st2.Cdam + st2.Odam + st2.WBdam + st2.Jdam + st2.Hdam + st2.Bdam + st2.Fdam;
					st2.damtxt.text = st2.dam.ToString();
					if (st2.Cdef > 0)
					{
						st2.Cdef -= 0.5f;
						st2.def = st2.Cdef + st2.Odef + st2.Wdef + st2.Jdef + st2.Hdef + st2.Bdef + st2.Fdef;
						st2.deftxt.text = st2.def.ToString();
					}
				}
				if (PlayerPrefs.GetInt("ADREN") == 1)
				{
					st2.hp += (st2.maxhp / 2);
					st2.hpimg.fillAmount = st2.hp / st2.maxhp;
				}
				PlayerPrefs.SetFloat("slavanowPR", st2.Aslava);
				dead = 1;
			}
		}
	}
}
