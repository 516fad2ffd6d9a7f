/*
 * Applies a perk when the player comes within 0.6 units of Flame, checked each frame. It records
 * perkname in DonDestr.perk, saves each nonzero perk field to PlayerPrefs under its own name, runs
 * the immediate effects of some perks, adds stat bonuses to MyChar2 and recomputes the totals,
 * then shows discr, places perktoActivate in the next PerksParent slot and destroys Flame.
 * sundukScr reads saved keys such as DIVMIR and CHESTLOVER.
 */
using UnityEngine;
using UnityEngine.UI;

public class toglebonus : MonoBehaviour {
	public PerksParent st1;
	public GameObject perktoActivate;
	public int nomer;
	public bool divmir;
	/// <summary>
	/// Filled in Start only when divmir is set, with the objects tagged Sunduk present at that
	/// moment.
	/// </summary>
	public GameObject[] sunduk;
	public GameObject Flame;
	public string discr;
	public GameObject player;
	public int atk;
	public int def;
	public int maxhp;
	public int speed;
	public int stealth;
	public float dam;

	public int ZOZH;
	public int ONELIFE;
	public int CHESTLOVER;
	public int PRIVET;
	public int ADREN;
	public int VANPA;
	public int INYAN;
	public int NOIR;
	public int MISTAKE;
	public int CLOSE;
	public int ALLERG;
	public int KULAKI;
	public int DIVMIR;
    public int SHUM;

    public string perkname;

	public Toggle thstogle;
	public MyChar2 st2;
	public Text alexDisc;

	void Start ()
    {
		
		if (divmir) 
		{
			sunduk = GameObject.FindGameObjectsWithTag ("Sunduk");
		}
	}

	public void pressed ()
	{
		
	}

	void Update ()
	{
		if (Vector3.Distance (Flame.transform.position, player.transform.position) < 0.6f) 
		{
			DonDestr.perk = perkname;

            if (SHUM != 0)
            {
                PlayerPrefs.SetInt("SHUM", SHUM);
            }

            if (DIVMIR != 0)
			{
				PlayerPrefs.SetInt ("DIVMIR", DIVMIR);

				// Removes the tagged objects already in the scene; sundukScr objects loaded later
				// remove themselves by reading the saved DIVMIR key.
				for (int i = 0; i < sunduk.Length; i++)
				{
					Destroy (sunduk [i]);
				}	
			}

			if (KULAKI != 0) 
			{
				PlayerPrefs.SetInt ("KULAKI", KULAKI);

				// Clears the equipped weapon: weapN -1, no sprites and all weapon stat parts
				// zeroed; the totals below are only recomputed for bonuses that are nonzero.
				st2.weapN = -1;
				st2.weaponSPR.sprite = null;
				st2.WeaponInv.sprite = null; 
				st2.WeaponIMG = null;
				st2.Wspeed = 0;
				st2.Watk = 0;
				st2.Wdef = 0;
				st2.Wmaxhp = 0;
				st2.WBdam = 0;
				st2.Wstealth = 0;
			}

			if (ALLERG != 0) 
			{
				PlayerPrefs.SetInt ("ALLERG", ALLERG);
			}

			if (CLOSE != 0) 
			{
				PlayerPrefs.SetInt ("CLOSE", CLOSE);
			}

			if (INYAN != 0) 
			{
				PlayerPrefs.SetInt ("INYAN", INYAN);
			}

			if (NOIR != 0) 
			{
				PlayerPrefs.SetInt ("NOIR", NOIR);
				st2.ef5.enabled = true;
				st2.ef6.enabled = true;
			}
			if (ZOZH != 0) 
			{
				PlayerPrefs.SetInt ("ZOZH", ZOZH);
			}
			if (MISTAKE != 0) 
			{
				PlayerPrefs.SetInt ("MISTAKE", MISTAKE);
			}
			if (ONELIFE != 0) 
			{
				PlayerPrefs.SetInt ("ONELIFE", ONELIFE);
			}
			if (CHESTLOVER != 0) 
			{
				PlayerPrefs.SetInt ("CHESTLOVER", CHESTLOVER);
			}
			if (PRIVET != 0) 
			{
				PlayerPrefs.SetInt ("PRIVET", PRIVET);
			}
			if (ADREN != 0) 
			{
				PlayerPrefs.SetInt ("ADREN", ADREN);
			}
			if (VANPA != 0) 
			{
				PlayerPrefs.SetInt ("VANPA", VANPA);
			}

			if(atk!=0)
			{
				st2.Catk += atk;
				// Each total is the sum of seven parts with the bonus going into the C part, e.g.
				// Catk 3 and atk 2 make Catk 5 before summing.
				st2.atk = st2.Catk + st2.Oatk + st2.Watk + st2.Jatk + st2.Hatk + st2.Batk + st2.Fatk;
				PlayerPrefs.SetInt ("atkb", atk);
			}

			if(def!=0)
			{
				st2.Cdef += def;
				st2.def = st2.Cdef + st2.Odef + st2.Wdef + st2.Jdef + st2.Hdef + st2.Bdef + st2.Fdef;
				PlayerPrefs.SetInt ("defb", def);
			}
			if(maxhp!=0)
			{
				// maxhp is only saved here; no MyChar2 value changes.
				PlayerPrefs.SetInt ("maxhpb", maxhp);
			}
			if(speed!=0)
			{
				st2.Cspeed += speed;
				st2.speed = st2.Cspeed + st2.Ospeed + st2.Wspeed + st2.Jspeed + st2.Hspeed + st2.Bspeed + st2.Fspeed;
				PlayerPrefs.SetInt ("speedb", speed);
			}
			if(stealth!=0)
			{
				st2.Cstealth += stealth;
				st2.stealth = st2.Cstealth + st2.Ostealth + st2.Wstealth + st2.Jstealth + st2.Hstealth + st2.Bstealth + st2.Fstealth;
				PlayerPrefs.SetInt ("stealthb", stealth);
			}
			if(dam!=0)
			{
				st2.Cdam += dam;
				st2.dam = st2.Cdam + st2.Odam + st2.WBdam + st2.Jdam + st2.Hdam + st2.Bdam + st2.Fdam;
				PlayerPrefs.SetFloat("damb", dam);
			}
			alexDisc.text = discr;
			perktoActivate.SetActive (true);
			st1.perkkolvo++;
			// Slots 1 to 5 sit on y -234 from x -360 in steps of 80 to -40; a sixth perk is shown
			// but not placed or stored in a slot.
			if(st1.perkkolvo==1)
			{
				perktoActivate.transform.localPosition = new Vector3(-360,-234,0);
				st1.slot1 = nomer;
			}
			if(st1.perkkolvo==2)
			{
				perktoActivate.transform.localPosition = new Vector3(-280,-234,0);
				st1.slot2 = nomer;
			}
			if(st1.perkkolvo==3)
			{
				perktoActivate.transform.localPosition = new Vector3(-200,-234,0);
				st1.slot3 = nomer;
			}
			if(st1.perkkolvo==4)
			{
				perktoActivate.transform.localPosition = new Vector3(-120,-234,0);
				st1.slot4 = nomer;
			}
			if(st1.perkkolvo==5)
			{
				perktoActivate.transform.localPosition = new Vector3(-40,-234,0);
				st1.slot5 = nomer;
			}

			Destroy (Flame);
		}
	}
}
