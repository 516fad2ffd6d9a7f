/*
 * Manages one equip slot on a UI canvas. It spawns a spell or weapon prefab as a child of
 * magicCanv and records which one by a number saved in PlayerPrefs under this GameObject's name.
 * Awake reads the saved number when the "new" flag is 1, so Start, which runs after it, can
 * rebuild the slot from that number; when the flag is 0, Start instead gives slot 0 a default item
 * chosen by the "class" string. The b0 to b4 handlers place whatever the nested st2 of the shared
 * CollectMagic offers, and each placement destroys the previous instance held in thsgb and
 * refreshes CollectMagic.Magics. Update ties this slot's button, text and animator to
 * CollectMagic.slct, and OnApplicationQuit writes the number back.
 */
using UnityEngine.UI;
using UnityEngine;

public class placeHolder : MonoBehaviour {
    /// <summary>
    /// Shared CollectMagic that this slot reads and resets: its slots array gives spawn positions,
    /// its slct flag drives Update here, and its nested st2 supplies btnToinst and number to the b
    /// handlers.
    /// </summary>
    public CollectMagic st2;
    /// <summary>
    /// This slot's button image. Update changes only its raycastTarget, so the image stays visible
    /// but stops taking clicks while nothing is selected.
    /// </summary>
    public Image thsbtn;
    /// <summary>
    /// Parent of every instance this slot spawns; the fixed localScale and sibling index are
    /// applied relative to it.
    /// </summary>
    public RectTransform magicCanv;
    /// <summary>
    /// The instance currently shown in this slot. Every placement destroys the old one before
    /// storing the new one here.
    /// </summary>
    public GameObject thsgb;
    /// <summary>
    /// Prefabs chosen by spellnumber in Start: 2 to 11 follow the field order from berserk to
    /// shotgun, 12 is sweep and 13 is stoneskin (the reverse of their field order), and mauzer is
    /// used for both 1 and 14.
    /// </summary>
    public GameObject berserk;
    public GameObject blink;
    public GameObject charge;
    public GameObject fear;
    public GameObject frenzy;
    public GameObject grenade;
    public GameObject intimidate;
    public GameObject invis;
    public GameObject pistol;
    public GameObject shotgun;
    public GameObject stoneskin;
    public GameObject sweep;
    public GameObject mauzer;
    /// <summary>
    /// Prefabs for codes 15 to 22 in Start, in field order: Ak47 is 15 and PPSH is 22.
    /// </summary>
    public GameObject Ak47;
    public GameObject Ruzh;
    public GameObject Tokarev;
    public GameObject Fedorov;
    public GameObject SVD;
    public GameObject Mosina;
    public GameObject Ste4kin;
    public GameObject PPSH;
    /// <summary>
    /// Enabled only while CollectMagic.slct is true, together with thstxt and the button's raycast.
    /// </summary>
    public Animator thsanim;
    public Text thstxt;
    /// <summary>
    /// Code of the item in this slot, held as a float because it goes through PlayerPrefs.SetFloat
    /// and GetFloat. Only whole values from 1 to 22 spawn anything in Start.
    /// </summary>
    public float spellnumber;

	// Use this for initialization
	void Start () {

        // A missing "new" key reads as 0, so a first run takes this default path. Each class block
        // also requires this object to be st2.slots[0], so every other slot spawns nothing here
        // and keeps the spellnumber set in the Inspector.
        if (PlayerPrefs.GetInt("new") == 0)
        {
            // "Vor" gets invis as code 9. The four class checks are separate ifs, but at most one
            // can match because the string has a single value.
            if (PlayerPrefs.GetString("class") == "Vor" && gameObject == st2.slots[0])
            {

                // Spawns at slot 0's position instead of this transform's, unlike the restore path
                // below.
                GameObject spell1 = Instantiate(invis, st2.slots[0].transform.position, Quaternion.identity);
                spellnumber = 9;
                // Saved at once, so a later run with "new" set to 1 rebuilds the same item through
                // Awake and Start even if OnApplicationQuit never runs.
                PlayerPrefs.SetFloat(transform.name, spellnumber);
                // Parented before scaling, so localScale is measured against magicCanv.
                // SetParent's default keeps the spawn's world position.
                spell1.transform.SetParent(magicCanv);
                spell1.transform.localScale = new Vector3(.41f, 2.3f, 1);
                // Index 0 makes the item the first child of magicCanv, so UI siblings later in the
                // hierarchy draw over it.
                spell1.transform.SetSiblingIndex(0);
                // Same reset of CollectMagic as in the b handlers: selection off, its held thsitem
                // destroyed and cleared, pressed() called. pressedB is set after pressed(), so it
                // ends up false whatever pressed() does to it.
                st2.slct = false;
                Destroy(st2.thsitem);
                st2.thsitem = null;
                st2.pressed();
                st2.pressedB = false;
                // Rebuilt after the spawn, so the new instance is included if its prefab is active
                // and tagged "magic".
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");

                // Destroy is deferred to the end of the frame. The second check always passes
                // after the first, which leaves thsgb on the new item.
                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell1;
                }

            }

            // "Ko4ka" gets sweep as code 12, with the same steps as the "Vor" block.
            if (PlayerPrefs.GetString("class") == "Ko4ka" && gameObject == st2.slots[0])
            {

                GameObject spell1 = Instantiate(sweep, st2.slots[0].transform.position, Quaternion.identity);
                spellnumber = 12;
                PlayerPrefs.SetFloat(transform.name, spellnumber);
                spell1.transform.SetParent(magicCanv);
                spell1.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell1.transform.SetSiblingIndex(0);
                st2.slct = false;
                Destroy(st2.thsitem);
                st2.thsitem = null;
                st2.pressed();
                st2.pressedB = false;
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");

                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell1;
                }
            }
            // "Strelok" gets mauzer as code 1, the same prefab that the restore path also uses for
            // code 14.
            if (PlayerPrefs.GetString("class") == "Strelok" && gameObject == st2.slots[0])
            {

                GameObject spell1 = Instantiate(mauzer, st2.slots[0].transform.position, Quaternion.identity);
                spellnumber = 1;
                PlayerPrefs.SetFloat(transform.name, spellnumber);
                spell1.transform.SetParent(magicCanv);
                spell1.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell1.transform.SetSiblingIndex(0);
                st2.slct = false;
                Destroy(st2.thsitem);
                st2.thsitem = null;
                st2.pressed();
                st2.pressedB = false;
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");

                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell1;
                }

            }
            // "Fighter" gets frenzy as code 6.
            if (PlayerPrefs.GetString("class") == "Fighter" && gameObject == st2.slots[0])
            {

                GameObject spell1 = Instantiate(frenzy, st2.slots[0].transform.position, Quaternion.identity);
                spellnumber = 6;
                PlayerPrefs.SetFloat(transform.name, spellnumber);
                spell1.transform.SetParent(magicCanv);
                spell1.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell1.transform.SetSiblingIndex(0);
                st2.slct = false;
                Destroy(st2.thsitem);
                st2.thsitem = null;
                st2.pressed();
                st2.pressedB = false;
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");

                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell1;
                }
            }
        }


        // Restore path. spellnumber was already loaded in Awake, which runs first. A missing key
        // loads 0, and 0 or any value outside 1 to 22 matches no block, so the slot stays empty.
        // These blocks neither save the code nor reset CollectMagic's selection; they only spawn,
        // parent, scale, order and refresh Magics.
        if (PlayerPrefs.GetInt("new") == 1)
        {
            // Exact float equality holds because stored codes are small whole numbers. For
            // example, 6f saved by the "Fighter" default reads back as 6f and reaches the frenzy
            // block.
            if (spellnumber == 1)
            {
                // Spawns at this slot's own position, because on restore each slot rebuilds itself
                // instead of slot 0 doing it.
                GameObject spell1 = Instantiate(mauzer, transform.position, Quaternion.identity);
                spell1.transform.SetParent(magicCanv);
                spell1.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell1.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");
                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell1;
                }


            }

            // Codes 2 to 13 repeat the same steps, each with its own prefab.
            if (spellnumber == 2)
            {
                GameObject spell1 = Instantiate(berserk, transform.position, Quaternion.identity);
                spell1.transform.SetParent(magicCanv);
                spell1.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell1.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");
                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell1;
                }
            }

            if (spellnumber == 3)
            {
                GameObject spell1 = Instantiate(blink, transform.position, Quaternion.identity);
                spell1.transform.SetParent(magicCanv);
                spell1.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell1.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");
                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell1;
                }
            }

            if (spellnumber == 4)
            {
                GameObject spell1 = Instantiate(charge, transform.position, Quaternion.identity);
                spell1.transform.SetParent(magicCanv);
                spell1.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell1.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");

                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell1;
                }
            }
            if (spellnumber == 5)
            {
                GameObject spell1 = Instantiate(fear, transform.position, Quaternion.identity);
                spell1.transform.SetParent(magicCanv);
                spell1.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell1.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");

                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell1;
                }
            }

            if (spellnumber == 6)
            {
                GameObject spell1 = Instantiate(frenzy, transform.position, Quaternion.identity);
                spell1.transform.SetParent(magicCanv);
                spell1.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell1.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");

                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell1;
                }
            }

            if (spellnumber == 7)
            {
                GameObject spell1 = Instantiate(grenade, transform.position, Quaternion.identity);
                spell1.transform.SetParent(magicCanv);
                spell1.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell1.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");

                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell1;
                }
            }
            if (spellnumber == 8)
            {
                GameObject spell1 = Instantiate(intimidate, transform.position, Quaternion.identity);
                spell1.transform.SetParent(magicCanv);
                spell1.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell1.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");

                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell1;
                }
            }
            if (spellnumber == 9)
            {
                GameObject spell1 = Instantiate(invis, transform.position, Quaternion.identity);
                spell1.transform.SetParent(magicCanv);
                spell1.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell1.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");

                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell1;
                }
            }
            if (spellnumber == 10)
            {
                GameObject spell1 = Instantiate(pistol, transform.position, Quaternion.identity);
                spell1.transform.SetParent(magicCanv);
                spell1.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell1.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");

                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell1;
                }
            }
            if (spellnumber == 11)
            {
                GameObject spell1 = Instantiate(shotgun, transform.position, Quaternion.identity);
                spell1.transform.SetParent(magicCanv);
                spell1.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell1.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");

                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell1;
                }
            }

            if (spellnumber == 12)
            {
                GameObject spell1 = Instantiate(sweep, transform.position, Quaternion.identity);
                spell1.transform.SetParent(magicCanv);
                spell1.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell1.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");

                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell1;
                }
            }
            if (spellnumber == 13)
            {
                GameObject spell1 = Instantiate(stoneskin, transform.position, Quaternion.identity);
                spell1.transform.SetParent(magicCanv);
                spell1.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell1.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");

                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell1;
                }
            }
            // Code 14 spawns mauzer as code 1 does, so the two look the same in the slot.
            if (spellnumber == 14)
            {
                GameObject spell1 = Instantiate(mauzer, transform.position, Quaternion.identity);
                spell1.transform.SetParent(magicCanv);
                spell1.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell1.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");
                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell1;
                }
            }
            // From here on each block uses its own local name, but the steps match the blocks
            // above.
            if (spellnumber == 15)
            {
                GameObject spell2 = Instantiate(Ak47, transform.position, Quaternion.identity);
                spell2.transform.SetParent(magicCanv);
                spell2.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell2.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");
                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell2;
                }
            }
            if (spellnumber == 16)
            {
                GameObject spell3 = Instantiate(Ruzh, transform.position, Quaternion.identity);
                spell3.transform.SetParent(magicCanv);
                spell3.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell3.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");
                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell3;
                }
            }
            if (spellnumber == 17)
            {
                GameObject spell4 = Instantiate(Tokarev, transform.position, Quaternion.identity);
                spell4.transform.SetParent(magicCanv);
                spell4.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell4.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");
                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell4;
                }
            }
            if (spellnumber == 18)
            {
                GameObject spell5 = Instantiate(Fedorov, transform.position, Quaternion.identity);
                spell5.transform.SetParent(magicCanv);
                spell5.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell5.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");
                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell5;
                }
            }
            if (spellnumber == 19)
            {
                GameObject spell6 = Instantiate(SVD, transform.position, Quaternion.identity);
                spell6.transform.SetParent(magicCanv);
                spell6.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell6.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");
                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell6;
                }
            }
            if (spellnumber == 20)
            {
                GameObject spell7 = Instantiate(Mosina, transform.position, Quaternion.identity);
                spell7.transform.SetParent(magicCanv);
                spell7.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell7.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");
                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell7;
                }
            }
            if (spellnumber == 21)
            {
                GameObject spell8 = Instantiate(Ste4kin, transform.position, Quaternion.identity);
                spell8.transform.SetParent(magicCanv);
                spell8.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell8.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");
                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell8;
                }
            }
            if (spellnumber == 22)
            {
                GameObject spell9 = Instantiate(PPSH, transform.position, Quaternion.identity);
                spell9.transform.SetParent(magicCanv);
                spell9.transform.localScale = new Vector3(.41f, 2.3f, 1);
                spell9.transform.SetSiblingIndex(0);
                st2.Magics = GameObject.FindGameObjectsWithTag("magic");
                if (thsgb != null)
                {
                    Destroy(thsgb);
                    thsgb = null;
                }
                if (thsgb == null)
                {
                    thsgb = spell9;
                }
            }
            
        }

    }
    /// <summary>
    /// Runs before Start, so Start's restore branch sees the saved code. The key is transform.name,
    /// so two slots with the same name read and write one value. When "new" is not 1, nothing is
    /// loaded and the Inspector value stays.
    /// </summary>
    void Awake()
    {
        if (PlayerPrefs.GetInt("new") == 1)
        {
            spellnumber = PlayerPrefs.GetFloat(transform.name);
        }


    }

    /// <summary>
    /// Saves the current code again on quit. This includes values never passed through SetFloat
    /// before: on the restore path with a missing key, for example, spellnumber is 0 and 0 is
    /// written.
    /// </summary>
    void OnApplicationQuit()
    {
        PlayerPrefs.SetFloat(transform.name, spellnumber);
    }
    /// <summary>
    /// Handler for slot index 0. It spawns CollectMagic's nested btnToinst at slots[0], takes the
    /// nested number as this slot's code and saves it. b1 to b4 differ only in the slots index, so
    /// only the position changes; the save key is still this object's name.
    /// </summary>
    public void b0()
    {
        // An index past the end of slots throws before anything is spawned or saved. b4 needs at
        // least five entries.
        GameObject spell = Instantiate(st2.st2.btnToinst, st2.slots[0].transform.position, Quaternion.identity);
        spellnumber = st2.st2.number;
        PlayerPrefs.SetFloat(transform.name, spellnumber);
        spell.transform.SetParent(magicCanv);
        spell.transform.localScale = new Vector3(.41f, 2.3f, 1);
        spell.transform.SetSiblingIndex(0);
        // Clears the selection, so on the next frame Update on every slot reading this
        // CollectMagic turns its button, text and animator off.
        st2.slct = false;
        Destroy(st2.thsitem);
        st2.thsitem = null;
        st2.pressed();
        st2.pressedB = false;
        // Refreshed before the old thsgb is destroyed. Because Destroy is deferred, objects
        // destroyed in this call can still be found here.
        st2.Magics = GameObject.FindGameObjectsWithTag("magic");

        // The old instance is destroyed and the new one is kept in thsgb, so repeated clicks do
        // not leave extra copies tracked by this slot.
        if (thsgb != null)
        {
            Destroy(thsgb);
            thsgb = null;
        }
        if (thsgb == null)
        {
            thsgb = spell;
        }
    }

    /// <summary>
    /// Same as b0, but placed at slots[1].
    /// </summary>
    public void b1()
    {
        GameObject spell = Instantiate(st2.st2.btnToinst, st2.slots[1].transform.position, Quaternion.identity);
        spellnumber = st2.st2.number;
        PlayerPrefs.SetFloat(transform.name, spellnumber);
        spell.transform.SetParent(magicCanv);
        spell.transform.localScale = new Vector3(.41f, 2.3f, 1);
        spell.transform.SetSiblingIndex(0);
        st2.slct = false;
        Destroy(st2.thsitem);
        st2.thsitem = null;
        st2.pressed();
        st2.pressedB = false;
        st2.Magics = GameObject.FindGameObjectsWithTag("magic");

        if (thsgb != null)
        {
            Destroy(thsgb);
            thsgb = null;
        }
        if (thsgb == null)
        {
            thsgb = spell;
        }
    }

    /// <summary>
    /// Same as b0, but placed at slots[2].
    /// </summary>
    public void b2()
    {
        GameObject spell = Instantiate(st2.st2.btnToinst, st2.slots[2].transform.position, Quaternion.identity);
        spellnumber = st2.st2.number;
        PlayerPrefs.SetFloat(transform.name, spellnumber);
        spell.transform.SetParent(magicCanv);
        spell.transform.localScale = new Vector3(.41f, 2.3f, 1);
        spell.transform.SetSiblingIndex(0);
        st2.slct = false;
        Destroy(st2.thsitem);
        st2.thsitem = null;
        st2.pressed();
        st2.pressedB = false;
        st2.Magics = GameObject.FindGameObjectsWithTag("magic");

        if (thsgb != null)
        {
            Destroy(thsgb);
            thsgb = null;
        }
        if (thsgb == null)
        {
            thsgb = spell;
        }
    }
    /// <summary>
    /// Same as b0, but placed at slots[3].
    /// </summary>
    public void b3()
    {
        GameObject spell = Instantiate(st2.st2.btnToinst, st2.slots[3].transform.position, Quaternion.identity);
        spellnumber = st2.st2.number;
        PlayerPrefs.SetFloat(transform.name, spellnumber);
        spell.transform.SetParent(magicCanv);
        spell.transform.localScale = new Vector3(.41f, 2.3f, 1);
        spell.transform.SetSiblingIndex(0);
        st2.slct = false;
        Destroy(st2.thsitem);
        st2.thsitem = null;
        st2.pressed();
        st2.pressedB = false;
        st2.Magics = GameObject.FindGameObjectsWithTag("magic");

        if (thsgb != null)
        {
            Destroy(thsgb);
            thsgb = null;
        }
        if (thsgb == null)
        {
            thsgb = spell;
        }
    }
    /// <summary>
    /// Same as b0, but placed at slots[4].
    /// </summary>
    public void b4()
    {
        GameObject spell = Instantiate(st2.st2.btnToinst, st2.slots[4].transform.position, Quaternion.identity);
        spellnumber = st2.st2.number;
        PlayerPrefs.SetFloat(transform.name, spellnumber);
        spell.transform.SetParent(magicCanv);
        spell.transform.localScale = new Vector3(.41f, 2.3f, 1);
        spell.transform.SetSiblingIndex(0);
        st2.slct = false;
        Destroy(st2.thsitem);
        st2.thsitem = null;
        st2.pressed();
        st2.pressedB = false;
        st2.Magics = GameObject.FindGameObjectsWithTag("magic");

        if (thsgb != null)
        {
            Destroy(thsgb);
            thsgb = null;
        }
        if (thsgb == null)
        {
            thsgb = spell;
        }
    }

    // Update is called once per frame
    void Update () {

        // Checked every frame. slct is a bool, so exactly one of the two blocks runs. While it is
        // false, the button ignores pointer hits and the text and animator are off.
        if (!st2.slct)
        {
            thsbtn.raycastTarget = false;
            thstxt.enabled = false;
            thsanim.enabled = false;
        }
        // While a selection is active, this slot becomes clickable and shows its text and
        // animation, so a b handler can be triggered.
        if (st2.slct)
        {
            thsbtn.raycastTarget = true;
            thstxt.enabled = true;
            thsanim.enabled = true;
        }
    }
}
