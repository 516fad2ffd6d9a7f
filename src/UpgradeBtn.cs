/*
 * Runs one purchasable upgrade with up to limitF levels. curF is the level bought so far: Start
 * reads it and OnApplicationQuit saves it, both under the GameObject's name, and neededPoints is
 * taken from need1 to need4. Update enables the button when st2.skillpoint covers neededPoints and
 * curF is below limitF. pressed spends the points, advances curF and refreshes the related texts,
 * and hovering shows cost and gain in the language stored under "lang". The other public methods
 * each apply one effect to st2 or to static fields of other classes, some choosing among paramUp1
 * to paramUp4 by curF.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class UpgradeBtn : MonoBehaviour, IPointerEnterHandler
{
	public MyChar2 st2;
	
	/// <summary>
	/// Cost of the next level, set from need1 to need4 for curF 0 to 3 and left unchanged once curF
	/// reaches 4 or more.
	/// </summary>
	public float neededPoints;
	public Button thsbtn;
	/// <summary>
	/// Highest level; Update keeps the button disabled once curF reaches it.
	/// </summary>
	public float limitF;
	public float curF;
	public float need1;
	public float need2;
	public float need3;
	public float need4;

	public float paramUp1;
	public float paramUp2;
	public float paramUp3;
	public float paramUp4;

	public Text points;

	public GameObject chargeGB;
	public GameObject unijGB;
	public GameObject berserkGB;
	public GameObject fearGB;
	public GameObject stoneSkinGB;
	public GameObject BlinkGB;
	public GameObject FlashBombGB;

	public GameObject player;
	public GameObject invui;

	public Text discr;
	public Text discr2;
	public Text discr3;

	public string discrS;
	public string discrE;

	private void Awake()
	{
	}
	private void OnApplicationQuit()
	{
		// The key is this object's name, so two upgrade buttons with the same name would read and
		// overwrite the same level.
		PlayerPrefs.SetFloat(transform.name, curF);

	}

	void Start()
	{
		// GetFloat yields 0 when nothing is saved yet, so a new game starts at level 0 with cost
		// need1.
		curF = PlayerPrefs.GetFloat(transform.name);
		if(curF == 0)
		{
			neededPoints = need1;
		}
		if (curF == 1)
		{
			neededPoints = need2;
		}
		if (curF == 2)
		{
			neededPoints = need3;
		}
		if (curF == 3)
		{
			neededPoints = need4;
		}
		points.text = curF + "/" + limitF;
	}
	public void OnPointerEnter(PointerEventData eventData)
	{
		// With any "lang" value other than "rus" or "eng", neither branch runs and the three texts
		// keep whatever they showed before.
		if (PlayerPrefs.GetString("lang") == "rus")
		{
			discr.text = discrS;
			if (curF == 0)
			{
				discr2.text = "Нужно " + need1.ToString() + " очков";
				discr3.text = "Добавляет " + paramUp1.ToString() + " пунктов";
			}
			if (curF == 1)
			{
				discr2.text = "Нужно " + need2.ToString() + " очков";
				discr3.text = "Добавляет " + paramUp2.ToString() + " пунктов";
			}
			if (curF == 2)
			{
				discr2.text = "Нужно " + need3.ToString() + " очков";
				discr3.text = "Добавляет " + paramUp3.ToString() + " пунктов";
			}
			if (curF == 3)
			{
				discr2.text = "Нужно " + need4.ToString() + " очков";
				discr3.text = "Добавляет " + paramUp4.ToString() + " пунктов";
			}
		}
		if (PlayerPrefs.GetString("lang") == "eng")
		{
			discr.text = discrE;
			if (curF == 0)
			{
				discr2.text = "Need " + need1.ToString() + " points";
				discr3.text = "Adds " + paramUp1.ToString() + " points";
			}
			if (curF == 1)
			{
				discr2.text = "Need " + need2.ToString() + " points";
				discr3.text = "Adds " + paramUp2.ToString() + " points";
			}
			if (curF == 2)
			{
				discr2.text = "Need " + need3.ToString() + " points";
				discr3.text = "Adds " + paramUp3.ToString() + " points";
			}
			if (curF == 3)
			{
				discr2.text = "Need " + need4.ToString() + " points";
				discr3.text = "Adds " + paramUp4.ToString() + " points";
			}
		}
	}
	public void pressed()
	{
		// No funds check here; pressed relies on Update having made the button interactable only
		// when skillpoint is at least neededPoints. Example: skillpoint 10, curF 0, need1 3 and
		// need2 5 give skillpoint 7, curF 1 and a next cost of 5.
		st2.skillpoint -= neededPoints;
		curF++;
		points.text = curF + "/" + limitF;
		st2.skillpointTXT.text = st2.skillpoint + " очков";
		st2.spetxt.text = st2.speed.ToString();
		PlayerPrefs.SetFloat(transform.name, curF);
		if (curF == 0)
		{
			neededPoints = need1;
		}
		if (curF == 1)
		{
			neededPoints = need2;
		}
		if (curF == 2)
		{
			neededPoints = need3;
		}
		if (curF == 3)
		{
			neededPoints = need4;
		}
		// This refresh writes the Russian strings; with "eng" the English tooltip replaces them below.
		discr.text = discrS;
		if (curF == 0)
		{
			discr2.text = "Нужно " + need1.ToString() + " очков";
			discr3.text = "Добавляет " + paramUp1.ToString() + " пунктов";
		}
		if (curF == 1)
		{
			discr2.text = "Нужно " + need2.ToString() + " очков";
			discr3.text = "Добавляет " + paramUp2.ToString() + " пунктов";
		}
		if (curF == 2)
		{
			discr2.text = "Нужно " + need3.ToString() + " очков";
			discr3.text = "Добавляет " + paramUp3.ToString() + " пунктов";
		}
		if (curF == 3)
		{
			discr2.text = "Нужно " + need4.ToString() + " очков";
			discr3.text = "Добавляет " + paramUp4.ToString() + " пунктов";
		}
		// OnPointerEnter never reads eventData, so passing null is enough to rebuild the English
		// tooltip for the new level.
		if (PlayerPrefs.GetString("lang") == "eng") { OnPointerEnter(null); }
		st2.atktxt.text = ((int)st2.atk).ToString();
		st2.deftxt.text = ((int)st2.def).ToString();
		st2.damtxt.text = ((int)st2.dam).ToString();
		st2.heatxt.text = ((int)st2.maxhp).ToString();
		st2.stetxt.text = ((int)st2.stealth).ToString();
		st2.spetxt.text = ((int)st2.speed).ToString();
	}
	public void BulletUP()
	{
		// These write static fields through the type name rather than st2, so the change is seen
		// by every reader of MyChar2.BulletDamage, DogScr or BowBtn at once.
		MyChar2.BulletDamage += 0.25f;
	}
	public void DogHpUp()
	{
		DogScr.DogMaxhp += 10f;
	}
	public void DogDamUp()
	{
		DogScr.DogDam += 7f;
	}
	public void NapalmUp()
	{
		BowBtn.Napalm++;
	}
	public void DogConnect()
	{
		DogScr.DogCOnnected = 1f;
	}
	public void SpeedUP()
	{
		st2.Cspeed++;
		// Speed is the sum of seven component values scaled by spdModif and runspeed, so raising
		// Cspeed and recomputing keeps the other components intact.
		st2.speed = (st2.Cspeed + st2.Ospeed + st2.Wspeed + st2.Jspeed + st2.Hspeed + st2.Bspeed + st2.Fspeed) * st2.spdModif * st2.runspeed;
	}
	public void ShadowWalk()
	{
		st2.ShadowWalkL += 0.2f;
	}
	public void StunBack()
	{
		st2.stunback ++;
	}
	public void FlashBomb()
	{
		// Active skills spawn their prefab at the player's position and then set st2.on to false.
		Instantiate(FlashBombGB, player.transform.position, Quaternion.identity);
		st2.on = false;
	}
	public void Blink()
	{
		st2.poison ++;
		// Unlike Ddamage and Dodge, this counter is also written to PlayerPrefs under "poisonPR".
		PlayerPrefs.SetFloat("poisonPR", st2.poison);
	}
	public void Ddamage()
	{
		st2.doubleD ++;
	}
	public void fearskil()
	{
		Instantiate(fearGB, player.transform.position, Quaternion.identity);
		st2.on = false;
	}
	public void stoneSkinskil()
	{
		Instantiate(stoneSkinGB, player.transform.position, Quaternion.identity);
		st2.on = false;
	}
	public void Dodge()
	{
		st2.avoidD ++;
	}
	public void atkUP()
	{
		// curF is tested for 1 to 4, so paramUpN is added when curF equals N; with curF 0 or above
		// 4 nothing is added, but the total is still recomputed and saved.
		if (curF == 1)
		{
			st2.Catk += paramUp1;
			// The value saved here is st2.atk from before this call; the new total is saved again
			// once it is recomputed below.
			PlayerPrefs.SetFloat("atkPR", st2.atk);
		}
		if (curF == 2)
		{
			st2.Catk += paramUp2;
			PlayerPrefs.SetFloat("atkPR", st2.atk);
		}
		if (curF == 3)
		{
			st2.Catk += paramUp3;
			PlayerPrefs.SetFloat("atkPR", st2.atk);
		}
		if (curF == 4)
		{
			st2.Catk += paramUp4;
			PlayerPrefs.SetFloat("atkPR", st2.atk);
		}
		// The total is rebuilt from its seven parts each time rather than incremented, so changing
		// Catk alone is enough.
		st2.atk = st2.Catk + st2.Oatk + st2.Watk + st2.Jatk + st2.Hatk + st2.Batk+st2.Fatk;
		PlayerPrefs.SetFloat("atkPR", st2.atk);
		st2.atktxt.text = st2.atk.ToString();
	}
	public void defUP()
	{
		if (curF == 1)
		{
			st2.Cdef += paramUp1;
			PlayerPrefs.SetFloat("defPR", st2.def);
		}
		if (curF == 2)
		{
			st2.Cdef += paramUp2;
			PlayerPrefs.SetFloat("defPR", st2.def);
		}
		if (curF == 3)
		{
			st2.Cdef += paramUp3;
			PlayerPrefs.SetFloat("defPR", st2.def);
		}
		if (curF == 4)
		{
			st2.Cdef += paramUp4;
			PlayerPrefs.SetFloat("defPR", st2.def);
		}
		st2.def = st2.Cdef + st2.Odef + st2.Wdef + st2.Jdef + st2.Hdef + st2.Bdef+ st2.Fdef;
		PlayerPrefs.SetFloat("defPR", st2.def);
		st2.deftxt.text = st2.def.ToString();
	}
	public void hpUP()
	{
		// Refills health to the current maximum and updates the bar; maxhp itself is not raised
		// here.
		st2.hp = st2.maxhp;
		st2.hpimg.fillAmount = st2.hp / st2.maxhp;
	}
	public void damUP()
	{
		if (curF == 1)
		{
			st2.Cdam += paramUp1;
		}
		if (curF == 2)
		{
			st2.Cdam += paramUp2;
		}
		if (curF == 3)
		{
			st2.Cdam += paramUp3;
		}
		if (curF == 4)
		{
			st2.Cdam += paramUp4;
		}
		st2.dam = st2.Cdam + st2.Odam + st2.WBdam + st2.Jdam + st2.Hdam + st2.Bdam+st2.Fdam;
		st2.damtxt.text = st2.dam.ToString();
	}
	public void regUP()
	{
		if (curF == 1)
		{
			// enscr spawns a regen pickup on a kill when regenCH exceeds Random.Range(0, 1000), so
			// each point added here is about one chance in a thousand per kill.
			st2.regenCH += paramUp1;
		}
		if (curF == 2)
		{
			st2.regenCH += paramUp2;
		}
		if (curF == 3)
		{
			st2.regenCH += paramUp3;
		}
		if (curF == 4)
		{
			st2.regenCH += paramUp4;
		}
	}
	public void steUP()
	{
		st2.Cstealth++;
		// enscr compares this total with 0 and 30 to decide whether and how fast enemies spot the
		// player.
		st2.stealth = st2.Cstealth + st2.Ostealth + st2.Wstealth + st2.Jstealth + st2.Hstealth + st2.Bstealth+st2.Fstealth;
		st2.stetxt.text = ((int)st2.stealth).ToString();
	}
	public void ChargeV()
	{
		Instantiate(chargeGB, player.transform.position, Quaternion.identity);
		st2.on = false;
	}
	public void unijV()
	{
		Instantiate(unijGB, player.transform.position, Quaternion.identity);
		st2.on = false;
	}
	public void berserV()
	{
		Instantiate(berserkGB, player.transform.position, Quaternion.identity);
		st2.on = false;
	}
	void Update()
    {
		// Tab reapplies the cost and the texts, picking up skill point changes made elsewhere
		// while this button was not pressed.
		if (Input.GetKeyDown(KeyCode.Tab))
		{
			points.text = curF + "/" + limitF;
			st2.skillpointTXT.text = st2.skillpoint + " очков";
			if (curF == 0)
			{
				neededPoints = need1;
			}
			if (curF == 1)
			{
				neededPoints = need2;
			}
			if (curF == 2)
			{
				neededPoints = need3;
			}
			if (curF == 3)
			{
				neededPoints = need4;
			}
		}
		// Checked every frame, so the button turns on as soon as skillpoint reaches neededPoints,
		// while a level of limitF or more keeps it off whatever the points.
		if (st2.skillpoint >= neededPoints && curF < limitF)
		{
			thsbtn.interactable = true;
		}

		else
		{
			thsbtn.interactable = false;
		}
	}
}
