/*
 * Controls one in-world item that sinks to a resting height, shows its unlock price, and fills the
 * player's shared comparison panel while the player stands on it. Awake restores the unlocked flag
 * from PlayerPrefs under the GameObject's name. Start then fetches the MyChar2 component from
 * MyChar2.plr and copies that component's Text and Image references, which Update writes through
 * every frame. Update checks two distances to the player: within 6 units it recolours the unlock
 * price by TraelHelper.score, and within 0.6 units it picks a branch by the type string and
 * previews stats. Each preview stat is the player's current stat plus this item's stat minus the
 * matching slot value held on st2, and an arrow per stat shows whether the preview rises, stays
 * equal or falls.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every instance copies its panel references from the same MyChar2 component, so all items write
/// to one shared set of Text and Image objects. Whichever instance writes last in a frame decides
/// what the panel shows.
/// </summary>
public class itemscr : MonoBehaviour
{
    public int perkNomer;
    /// <summary>
    /// Compared with TraelHelper.score using &gt;= for affordable, so a score equal to the price
    /// counts as affordable: score 50 with unlockPrice 50 turns the text white.
    /// </summary>
    public int unlockPrice;
    /// <summary>
    /// The stat fields atk, def, dam, maxhp, stealth and speed are each added into the preview. In
    /// the same branch, a slot value on st2 is subtracted from each one.
    /// </summary>
    public float atk;
    public float def;
    public float dam;
    public float maxhp;
    /// <summary>
    /// The six arrow Text fields are overwritten in Start with st2's arATK2 to arSPD2, so anything
    /// assigned in the Inspector is replaced before Update reads them.
    /// </summary>
    public Text arATK;
    public Text arDEF;
    public Text arDAM;
    public Text arHP;
    public Text arSTE;
    public Text arSPD;
    /// <summary>
    /// Shows the sell price for opened items and the unlock price for unopened ones. After Start,
    /// Update only changes its colour, never its text.
    /// </summary>
    public Text priceTXT;
    /// <summary>
    /// Hidden in Start once the item is opened. While opened is 0 it keeps whatever active state
    /// the scene gave it.
    /// </summary>
    public GameObject stop;
    /// <summary>
    /// Matched exactly and case-sensitively in Update. "Headwear", "Body", "Shtan", "Obuv" and
    /// "Weapon" preview stats, and "Jewelry" only swaps the old-item sprite. Any other value
    /// updates only the new-item sprite and the sell price.
    /// </summary>
    public string type;
    public float stealth;
    /// <summary>
    /// Written to priceTXT in Start, and to st2.pricetosell on every frame the player is within 0.6
    /// units.
    /// </summary>
    public float price;
    public float speed;
    /// <summary>
    /// Both are reassigned in Start. thstxt gets st2.prevstats and shows the current stats; thstxt2
    /// gets st2.nextstats and shows the predicted ones.
    /// </summary>
    public Text thstxt;
    public Text thstxt2;
    /// <summary>
    /// Stays null until Start runs, and every branch of Update reads through it.
    /// </summary>
    public MyChar2 st2;
    /// <summary>
    /// Holds the last arrow symbol written for each stat. Each one is set and used within the same
    /// branch, right before it is copied into the arrow Text.
    /// </summary>
    public string speedT;
    public string atkT;
    public string defT;
    public string maxhpT;
    public string damT;
    public string steT;
    /// <summary>
    /// Unity runs Awake before Start, so opened is already restored when Start chooses between
    /// showing the unlock price and hiding stop. A stored value other than 1, including the 0 that
    /// GetInt returns for a missing key, leaves opened at 0. The key is transform.name, so two
    /// items with the same GameObject name share one flag.
    /// </summary>
    private void Awake()
    {
        if (PlayerPrefs.GetInt(transform.name) == 1)
        {
            opened = 1;
        }
    }
    /// <summary>
    /// Only 0 (locked) and 1 (unlocked) are tested. Any other Inspector value skips both branches
    /// in Start and the price recolouring in Update.
    /// </summary>
    public int opened = 0;
    /// <summary>
    /// oldItem receives the sprite held on st2 for the matching slot, and newItem receives this
    /// item's thsimg. Both references are replaced from st2 in Start.
    /// </summary>
    public Image oldItem;
    public Image newItem;
    /// <summary>
    /// This item's sprite, placed into newItem on every frame the player is within 0.6 units.
    /// </summary>
    public Sprite thsimg;
    /// <summary>
    /// This class only ever clears the flag, through was1false, one second after the player comes
    /// within 0.6 units while it is true.
    /// </summary>
    public bool was1;
    public int number;
    /// <summary>
    /// DiscrE and DiscrR are the English and Russian texts. Start copies one of them into
    /// FinalDiscr according to the "lang" preference.
    /// </summary>
    public string DiscrE;
    public string DiscrR;
    public string FinalDiscr;
    // Start is called before the first frame update
    void Start()
    {
        // These are two independent checks. "rus" picks DiscrR and "eng" picks DiscrE. Any other
        // value, including the empty string GetString returns for an absent key, leaves FinalDiscr
        // as serialized.
        if (PlayerPrefs.GetString("lang") == "rus")
        {
            FinalDiscr = DiscrR;
        }

        if (PlayerPrefs.GetString("lang") == "eng")
        {
            FinalDiscr = DiscrE;
        }

        // MyChar2.plr must be set before this Start runs; otherwise this line throws and none of
        // the references below get assigned.
        st2 = MyChar2.plr.GetComponent<MyChar2>();
        // This first shows the sell price. An unopened item below replaces it with the unlock
        // price.
        priceTXT.text = price.ToString();
        // Copying these panel references from st2 is what makes every item share the same arrows,
        // images and stat texts.
        arATK = st2.arATK2;
        arDEF = st2.arDEF2;
        arDAM = st2.arDAM2;
        arHP = st2.arHP2;
        arSTE = st2.arSTE2;
        arSPD = st2.arSPD2;
        // oldItem and newItem point to st2's olditem and newitem, the two images shown side by
        // side while comparing.
        oldItem = st2.olditem;
        newItem = st2.newitem;
        thstxt = st2.prevstats;
        thstxt2 = st2.nextstats;



        // Opened items hide stop and keep the sell price that was written into priceTXT above.
        if (opened == 1)
        {
            stop.SetActive(false);
        }

        // Unopened items replace the text with unlockPrice. For example, price 30 and unlockPrice
        // 100 leaves "100" showing.
        if (opened == 0)
        {
            priceTXT.text = unlockPrice.ToString();
            // Only the unaffordable case is coloured here. An affordable unopened item keeps the
            // colour set above until the player comes within range in Update.
            if (TraelHelper.score < unlockPrice)
            {
                priceTXT.color = Color.red;
                priceTXT.enabled = true;
            }
            
        }
        


    }
    /// <summary>
    /// Called by name through Invoke in Update, so renaming this method also means changing the
    /// string there.
    /// </summary>
    void was1false()
    {
        was1 = false;
    }
    // Update is called once per frame
    void Update()
    {
        // Moves 0.05 units down per frame in the object's own space, not scaled by Time.deltaTime,
        // until world y is at or below -5.7. The last step can pass the limit: starting from
        // -5.68, the item stops at -5.73.
        if (transform.position.y > -5.7f)
        {
            transform.Translate(Vector3.down * 0.05f);
        }
        // Within 6 units only unopened items react. The two checks split score >= unlockPrice
        // (white) from score < unlockPrice (red), so exactly one applies. Beyond 6 units the
        // colour stays as last set.
        if (Vector3.Distance(this.transform.position, MyChar2.plr.transform.position) < 6)
        {
            if (opened == 0)
            {
                if (TraelHelper.score >= unlockPrice)
                {
                    priceTXT.color = Color.white;
                }
            }
            if (opened == 0)
            {
                if (TraelHelper.score < unlockPrice)
                {
                    priceTXT.color = Color.red;
                }
            }
            
        }

        // The 0.6-unit zone lies inside the 6-unit one, so on these frames the price colour has
        // already been refreshed above. The panel is rewritten every frame the player stays this
        // close.
        if (Vector3.Distance(this.transform.position, MyChar2.plr.transform.position) < 0.6)
        {
            
            // The IsInvoking guard keeps a single one-second timer pending. Without it, each frame
            // in range would queue another was1false call.
            if (was1 == true)
            {
                if (!IsInvoking("was1false"))
                {
                    Invoke("was1false",1f);
                }
                
            }
            // These two writes happen for every type, including unrecognised ones, before any type
            // branch runs.
            newItem.sprite = thsimg;
            st2.pricetosell.text = price.ToString();
            // For Headwear the old-item image shows HeadwearIMG, or EmptUMG when HeadwearIMG is
            // null.
            if (type == "Headwear")
            {
                if (st2.HeadwearIMG != null)
                {
                    oldItem.sprite = st2.HeadwearIMG;
                }
                if (st2.HeadwearIMG == null)
                {
                    oldItem.sprite = st2.EmptUMG;
                }
                // Builds six newline-separated lines in the order atk, def, dam, hp, ste, spd,
                // matching the order of thstxt's labels. Each line is the current stat plus this
                // item's stat minus the H value. For example, st2.atk 10.7, atk 4 and Hatk 2 give
                // (int)10.7 + 4 - 2 = 12. Only dam is cast to int after the sum; the other lines
                // print the float result, so a fractional item value can show a decimal.
                thstxt2.text = ((int)st2.atk + atk- st2.Hatk).ToString() + "\n" + ((int)st2.def + def- st2.Hdef).ToString() + "\n"
                    + ((int)(st2.dam + dam- st2.Hdam)).ToString() + "\n" +
                    (st2.maxhp + maxhp- st2.Hmaxhp).ToString() + "\n" + (st2.stealth + stealth- (int)st2.Hstealth).ToString() + "\n" +
                    (st2.speed + speed- (int)st2.Hspeed).ToString();
                // Each current stat is truncated toward zero and printed after its label, one per
                // line.
                thstxt.text = "atk " + (int)st2.atk + "\ndef " + (int)st2.def + "\ndam " + (int)st2.dam + "\nhp " + (int)st2.maxhp + "\nste " + (int)st2.stealth
                    + "\nspd " + (int)st2.speed;

                // Three comparisons pick each arrow: ⇈ in dark green (0, 0.5, 0) when the preview
                // is higher, = in black when equal, and ⇊ in red when lower. The current value
                // appears on both sides, so the result follows the sign of the item value minus
                // the H value. For example, speed 1 and Hspeed 3 give ⇊.
                if (st2.speed < (st2.speed + speed- st2.Hspeed))
                {
                    speedT = "⇈";
                    arSPD.text = speedT;
                    arSPD.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.speed == (st2.speed + speed- st2.Hspeed))
                {
                    speedT = "=";
                    arSPD.text = speedT;
                    arSPD.color = Color.black;
                }
                if (st2.speed > (st2.speed + speed- st2.Hspeed))
                {
                    speedT = "⇊";
                    arSPD.text = speedT;
                    arSPD.color = Color.red;
                }

                // The defence arrow uses the truncated current def on both sides, so only def
                // minus Hdef decides it.
                if (((int)st2.def) < ((int)st2.def + def- st2.Hdef))
                {
                    defT = "⇈";
                    arDEF.text = defT;
                    arDEF.color = new Color(0, 0.5f, 0, 1);
                }
                if (((int)st2.def) == ((int)st2.def + def- st2.Hdef))
                {
                    defT = "=";
                    arDEF.text = defT;
                    arDEF.color = Color.black;
                }
                if (((int)st2.def) > ((int)st2.def + def- st2.Hdef))
                {
                    defT = "⇊";
                    arDEF.text = defT;
                    arDEF.color = Color.red;
                }


                if (st2.maxhp < (st2.maxhp + maxhp- st2.Hmaxhp))
                {
                    maxhpT = "⇈";
                    arHP.text = maxhpT;
                    arHP.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.maxhp == (st2.maxhp + maxhp- st2.Hmaxhp))
                {
                    maxhpT = "=";
                    arHP.text = maxhpT;
                    arHP.color = Color.black;
                }
                if (st2.maxhp > (st2.maxhp + maxhp- st2.Hmaxhp))
                {
                    maxhpT = "⇊";
                    arHP.text = maxhpT;
                    arHP.color = Color.red;
                }

                if (st2.stealth < (st2.stealth + stealth- st2.Hstealth))
                {
                    steT = "⇈";
                    arSTE.text = steT;
                    arSTE.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.stealth == (st2.stealth + stealth- st2.Hstealth))
                {
                    steT = "=";
                    arSTE.text = steT;
                    arSTE.color = Color.black;
                }
                if (st2.stealth > (st2.stealth + stealth- st2.Hstealth))
                {
                    steT = "⇊";
                    arSTE.text = steT;
                    arSTE.color = Color.red;
                }

                // Hatk is truncated before the subtraction. With atk 3 and Hatk 2.7, only 2 is
                // subtracted, so the difference of 1 gives ⇈.
                if (((int)st2.atk) < ((int)st2.atk + atk - (int)st2.Hatk))
                {
                    atkT = "⇈";
                    arATK.text = atkT;
                    arATK.color = new Color(0, 0.5f, 0, 1);
                }
                if (((int)st2.atk ) == ((int)st2.atk + atk - (int)st2.Hatk))
                {
                    atkT = "=";
                    arATK.text = atkT;
                    arATK.color = Color.black;
                }
                if (((int)st2.atk) > ((int)st2.atk + atk - (int)st2.Hatk))
                {
                    atkT = "⇊";
                    arATK.text = atkT;
                    arATK.color = Color.red;
                }

                // The damage arrow uses the same three-way rule, with Hdam truncated before it is
                // subtracted.
                if (st2.dam < ((int)st2.dam + dam - (int)st2.Hdam))
                {
                    damT = "⇈";
                    arDAM.text = damT;
                    arDAM.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.dam == ((int)st2.dam + dam - (int)st2.Hdam))
                {
                    damT = "=";
                    arDAM.text = damT;
                    arDAM.color = Color.black;
                }
                if (st2.dam > ((int)st2.dam + dam - (int)st2.Hdam))
                {
                    damT = "⇊";
                    arDAM.text = damT;
                    arDAM.color = Color.red;
                }


                
            }
            // Body repeats the Headwear steps, using BodyIMG for the old sprite and the B-prefixed
            // values, each truncated before subtraction.
            if (type == "Body")
            {
                if (st2.BodyIMG != null)
                {
                    oldItem.sprite = st2.BodyIMG;
                }
                if (st2.BodyIMG == null)
                {
                    oldItem.sprite = st2.EmptUMG;
                }
                // Def example: st2.def 8.9, def 5 and Bdef 2.4 give (int)8.9 + 5 - (int)2.4 = 8 +
                // 5 - 2 = 11 on the second line.
                thstxt2.text = ((int)st2.atk + atk - (int)st2.Batk).ToString() + "\n" + ((int)st2.def + def - (int)st2.Bdef).ToString() + "\n"
                    + ((int)(st2.dam + dam - (int)st2.Bdam)).ToString() + "\n" +
                    (st2.maxhp + maxhp - (int)st2.Bmaxhp).ToString() + "\n" + (st2.stealth + stealth - (int)st2.Bstealth).ToString() + "\n" +
                    (st2.speed + speed - (int)st2.Bspeed).ToString();
                thstxt.text = "atk " + (int)st2.atk + "\ndef " + (int)st2.def + "\ndam " + (int)st2.dam + "\nhp " + (int)st2.maxhp + "\nste " + (int)st2.stealth
                    + "\nspd " + (int)st2.speed;

                if (st2.speed < ((int)st2.speed + speed - (int)st2.Bspeed))
                {
                    speedT = "⇈";
                    arSPD.text = speedT;
                    arSPD.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.speed == ((int)st2.speed + speed - (int)st2.Bspeed))
                {
                    speedT = "=";
                    arSPD.text = speedT;
                    arSPD.color = Color.black;
                }
                if (st2.speed > ((int)st2.speed + speed - (int)st2.Bspeed))
                {
                    speedT = "⇊";
                    arSPD.text = speedT;
                    arSPD.color = Color.red;
                }

                // The defence arrow here depends only on def minus the truncated Bdef, since the
                // truncated current def appears on both sides.
                if (((int)st2.def) < ((int)st2.def + def - (int)st2.Bdef))
                {
                    defT = "⇈";
                    arDEF.text = defT;
                    arDEF.color = new Color(0, 0.5f, 0, 1);
                }
                if (((int)st2.def ) == ((int)st2.def + def - (int)st2.Bdef))
                {
                    defT = "=";
                    arDEF.text = defT;
                    arDEF.color = Color.black;
                }
                if (((int)st2.def) > ((int)st2.def + def - (int)st2.Bdef))
                {
                    defT = "⇊";
                    arDEF.text = defT;
                    arDEF.color = Color.red;
                }


                if (st2.maxhp < ((int)st2.maxhp + maxhp - (int)st2.Bmaxhp))
                {
                    maxhpT = "⇈";
                    arHP.text = maxhpT;
                    arHP.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.maxhp == ((int)st2.maxhp + maxhp - (int)st2.Bmaxhp))
                {
                    maxhpT = "=";
                    arHP.text = maxhpT;
                    arHP.color = Color.black;
                }
                if (st2.maxhp > ((int)st2.maxhp + maxhp - (int)st2.Bmaxhp))
                {
                    maxhpT = "⇊";
                    arHP.text = maxhpT;
                    arHP.color = Color.red;
                }

                if (st2.stealth < ((int)st2.stealth + stealth - (int)st2.Bstealth))
                {
                    steT = "⇈";
                    arSTE.text = steT;
                    arSTE.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.stealth == ((int)st2.stealth + stealth - (int)st2.Bstealth))
                {
                    steT = "=";
                    arSTE.text = steT;
                    arSTE.color = Color.black;
                }
                if (st2.stealth > ((int)st2.stealth + stealth - (int)st2.Bstealth))
                {
                    steT = "⇊";
                    arSTE.text = steT;
                    arSTE.color = Color.red;
                }

                // Atk example: atk 0 and Batk 1.9 subtract 1, so the preview sits one below the
                // current value and the arrow is ⇊.
                if (((int)st2.atk) < ((int)st2.atk + atk - (int)st2.Batk))
                {
                    atkT = "⇈";
                    arATK.text = atkT;
                    arATK.color = new Color(0, 0.5f, 0, 1);
                }
                if (((int)st2.atk ) == ((int)st2.atk + atk - (int)st2.Batk))
                {
                    atkT = "=";
                    arATK.text = atkT;
                    arATK.color = Color.black;
                }
                if (((int)st2.atk) > ((int)st2.atk + atk - (int)st2.Batk))
                {
                    atkT = "⇊";
                    arATK.text = atkT;
                    arATK.color = Color.red;
                }

                if (st2.dam < ((int)st2.dam + dam - (int)st2.Bdam))
                {
                    damT = "⇈";
                    arDAM.text = damT;
                    arDAM.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.dam == ((int)st2.dam + dam - (int)st2.Bdam))
                {
                    damT = "=";
                    arDAM.text = damT;
                    arDAM.color = Color.black;
                }
                if (st2.dam > ((int)st2.dam + dam - (int)st2.Bdam))
                {
                    damT = "⇊";
                    arDAM.text = damT;
                    arDAM.color = Color.red;
                }


            }
            // Shtan repeats the same steps, using ShtanIMG for the old sprite and the F-prefixed
            // values.
            if (type == "Shtan")
            {
                if (st2.ShtanIMG != null)
                {
                    oldItem.sprite = st2.ShtanIMG;
                }
                if (st2.ShtanIMG == null)
                {
                    oldItem.sprite = st2.EmptUMG;
                }
                // Dam example: st2.dam 7.5, dam 2 and Fdam 1.9 give 7.5 + 2 - 1 = 8.5, which the
                // outer cast prints as 8.
                thstxt2.text = ((int)st2.atk + atk - (int)st2.Fatk).ToString() + "\n" + ((int)st2.def + def - (int)st2.Fdef).ToString() + "\n"
                    + ((int)(st2.dam + dam - (int)st2.Fdam)).ToString() + "\n" +
                    (st2.maxhp + maxhp - (int)st2.Fmaxhp).ToString() + "\n" + (st2.stealth + stealth - (int)st2.Fstealth).ToString() + "\n" +
                    (st2.speed + speed - (int)st2.Fspeed).ToString();
                thstxt.text = "atk " + (int)st2.atk + "\ndef " + (int)st2.def + "\ndam " + (int)st2.dam + "\nhp " + (int)st2.maxhp + "\nste " + (int)st2.stealth
                    + "\nspd " + (int)st2.speed;

                if (st2.speed < ((int)st2.speed + speed - (int)st2.Fspeed))
                {
                    speedT = "⇈";
                    arSPD.text = speedT;
                    arSPD.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.speed == ((int)st2.speed + speed - (int)st2.Fspeed))
                {
                    speedT = "=";
                    arSPD.text = speedT;
                    arSPD.color = Color.black;
                }
                if (st2.speed > ((int)st2.speed + speed - (int)st2.Fspeed))
                {
                    speedT = "⇊";
                    arSPD.text = speedT;
                    arSPD.color = Color.red;
                }

                if (((int)st2.def ) < ((int)st2.def + def - (int)st2.Fdef))
                {
                    defT = "⇈";
                    arDEF.text = defT;
                    arDEF.color = new Color(0, 0.5f, 0, 1);
                }
                if (((int)st2.def ) == ((int)st2.def + def - (int)st2.Fdef))
                {
                    defT = "=";
                    arDEF.text = defT;
                    arDEF.color = Color.black;
                }
                if (((int)st2.def) > ((int)st2.def + def - (int)st2.Fdef))
                {
                    defT = "⇊";
                    arDEF.text = defT;
                    arDEF.color = Color.red;
                }


                if (st2.maxhp < ((int)st2.maxhp + maxhp - (int)st2.Fmaxhp))
                {
                    maxhpT = "⇈";
                    arHP.text = maxhpT;
                    arHP.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.maxhp == ((int)st2.maxhp + maxhp - (int)st2.Fmaxhp))
                {
                    maxhpT = "=";
                    arHP.text = maxhpT;
                    arHP.color = Color.black;
                }
                if (st2.maxhp > ((int)st2.maxhp + maxhp - (int)st2.Fmaxhp))
                {
                    maxhpT = "⇊";
                    arHP.text = maxhpT;
                    arHP.color = Color.red;
                }

                if (st2.stealth < ((int)st2.stealth + stealth - (int)st2.Fstealth))
                {
                    steT = "⇈";
                    arSTE.text = steT;
                    arSTE.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.stealth == ((int)st2.stealth + stealth - (int)st2.Fstealth))
                {
                    steT = "=";
                    arSTE.text = steT;
                    arSTE.color = Color.black;
                }
                if (st2.stealth > ((int)st2.stealth + stealth - (int)st2.Fstealth))
                {
                    steT = "⇊";
                    arSTE.text = steT;
                    arSTE.color = Color.red;
                }

                // Atk arrow for this slot, following the same rule with Fatk truncated before
                // subtraction.
                if (((int)st2.atk) < ((int)st2.atk + atk - (int)st2.Fatk))
                {
                    atkT = "⇈";
                    arATK.text = atkT;
                    arATK.color = new Color(0, 0.5f, 0, 1);
                }
                if (((int)st2.atk ) == ((int)st2.atk + atk - (int)st2.Fatk))
                {
                    atkT = "=";
                    arATK.text = atkT;
                    arATK.color = Color.black;
                }
                if (((int)st2.atk) > ((int)st2.atk + atk - (int)st2.Fatk))
                {
                    atkT = "⇊";
                    arATK.text = atkT;
                    arATK.color = Color.red;
                }

                if (st2.dam < ((int)st2.dam + dam - (int)st2.Fdam))
                {
                    damT = "⇈";
                    arDAM.text = damT;
                    arDAM.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.dam == ((int)st2.dam + dam - (int)st2.Fdam))
                {
                    damT = "=";
                    arDAM.text = damT;
                    arDAM.color = Color.black;
                }
                if (st2.dam > ((int)st2.dam + dam - (int)st2.Fdam))
                {
                    damT = "⇊";
                    arDAM.text = damT;
                    arDAM.color = Color.red;
                }


                
            }
            // Obuv repeats the same steps, using ObuvIMG for the old sprite and the O-prefixed
            // values.
            if (type == "Obuv")
            {
                if (st2.ObuvIMG != null)
                {
                    oldItem.sprite = st2.ObuvIMG;
                }
                if (st2.ObuvIMG == null)
                {
                    oldItem.sprite = st2.EmptUMG;
                }
                // Hp example: st2.maxhp 100, maxhp 20 and Omaxhp 15.6 give 100 + 20 - 15 = 105 on
                // the fourth line.
                thstxt2.text = ((int)st2.atk + atk - (int)st2.Oatk).ToString() + "\n" + ((int)st2.def + def - (int)st2.Odef).ToString() + "\n"
                    + ((int)(st2.dam + dam - (int)st2.Odam)).ToString() + "\n" +
                    (st2.maxhp + maxhp - (int)st2.Omaxhp).ToString() + "\n" + (st2.stealth + stealth - (int)st2.Ostealth).ToString() + "\n" +
                    (st2.speed + speed - (int)st2.Ospeed).ToString();
                thstxt.text = "atk " + (int)st2.atk + "\ndef " + (int)st2.def + "\ndam " + (int)st2.dam + "\nhp " + (int)st2.maxhp + "\nste " + (int)st2.stealth
                    + "\nspd " + (int)st2.speed;

                if (st2.speed < ((int)st2.speed + speed - (int)st2.Ospeed))
                {
                    speedT = "⇈";
                    arSPD.text = speedT;
                    arSPD.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.speed == ((int)st2.speed + speed - (int)st2.Ospeed))
                {
                    speedT = "=";
                    arSPD.text = speedT;
                    arSPD.color = Color.black;
                }
                if (st2.speed > ((int)st2.speed + speed - (int)st2.Ospeed))
                {
                    speedT = "⇊";
                    arSPD.text = speedT;
                    arSPD.color = Color.red;
                }

                if (((int)st2.def ) < ((int)st2.def + def - (int)st2.Odef))
                {
                    defT = "⇈";
                    arDEF.text = defT;
                    arDEF.color = new Color(0, 0.5f, 0, 1);
                }
                if (((int)st2.def ) == ((int)st2.def + def - (int)st2.Odef))
                {
                    defT = "=";
                    arDEF.text = defT;
                    arDEF.color = Color.black;
                }
                if (((int)st2.def) > ((int)st2.def + def - (int)st2.Odef))
                {
                    defT = "⇊";
                    arDEF.text = defT;
                    arDEF.color = Color.red;
                }


                if (st2.maxhp < ((int)st2.maxhp + maxhp - (int)st2.Omaxhp))
                {
                    maxhpT = "⇈";
                    arHP.text = maxhpT;
                    arHP.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.maxhp == ((int)st2.maxhp + maxhp - (int)st2.Omaxhp))
                {
                    maxhpT = "=";
                    arHP.text = maxhpT;
                    arHP.color = Color.black;
                }
                if (st2.maxhp > ((int)st2.maxhp + maxhp - (int)st2.Omaxhp))
                {
                    maxhpT = "⇊";
                    arHP.text = maxhpT;
                    arHP.color = Color.red;
                }

                if (st2.stealth < ((int)st2.stealth + stealth - (int)st2.Ostealth))
                {
                    steT = "⇈";
                    arSTE.text = steT;
                    arSTE.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.stealth == ((int)st2.stealth + stealth - (int)st2.Ostealth))
                {
                    steT = "=";
                    arSTE.text = steT;
                    arSTE.color = Color.black;
                }
                if (st2.stealth > ((int)st2.stealth + stealth - (int)st2.Ostealth))
                {
                    steT = "⇊";
                    arSTE.text = steT;
                    arSTE.color = Color.red;
                }

                // Atk arrow for this slot, following the same rule with Oatk truncated before
                // subtraction.
                if (((int)st2.atk) < ((int)st2.atk + atk - (int)st2.Oatk))
                {
                    atkT = "⇈";
                    arATK.text = atkT;
                    arATK.color = new Color(0, 0.5f, 0, 1);
                }
                if (((int)st2.atk ) == ((int)st2.atk + atk - (int)st2.Oatk))
                {
                    atkT = "=";
                    arATK.text = atkT;
                    arATK.color = Color.black;
                }
                if (((int)st2.atk) > ((int)st2.atk + atk - (int)st2.Oatk))
                {
                    atkT = "⇊";
                    arATK.text = atkT;
                    arATK.color = Color.red;
                }

                if (st2.dam < ((int)st2.dam + dam - (int)st2.Odam))
                {
                    damT = "⇈";
                    arDAM.text = damT;
                    arDAM.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.dam == ((int)st2.dam + dam - (int)st2.Odam))
                {
                    damT = "=";
                    arDAM.text = damT;
                    arDAM.color = Color.black;
                }
                if (st2.dam > ((int)st2.dam + dam - (int)st2.Odam))
                {
                    damT = "⇊";
                    arDAM.text = damT;
                    arDAM.color = Color.red;
                }

                

            }
            // Jewelry assigns JewelryIMG as it is, without the EmptUMG substitution. The stat
            // texts and arrows keep whatever an earlier branch last wrote.
            if (type == "Jewelry")
            {
                oldItem.sprite = st2.JewelryIMG;
            }
            // Weapon repeats the same steps, using WeaponIMG for the old sprite and the W-prefixed
            // values, with WBdam as the damage value subtracted.
            if (type == "Weapon")
            {
                if (st2.WeaponIMG != null)
                {
                    oldItem.sprite = st2.WeaponIMG;
                }
                if (st2.WeaponIMG == null)
                {
                    oldItem.sprite = st2.EmptUMG;
                }
                // Ste example: st2.stealth 4, stealth 1.5 and Wstealth 2 give 4 + 1.5 - 2 = 3.5,
                // printed with its decimal on the fifth line.
                thstxt2.text = ((int)st2.atk + atk- (int)st2.Watk).ToString() + "\n" + ((int)st2.def + def- (int)st2.Wdef).ToString() + "\n"
                    + ((int)(st2.dam + dam- (int)st2.WBdam)).ToString() + "\n" +
                    (st2.maxhp + maxhp- (int)st2.Wmaxhp).ToString() + "\n" + (st2.stealth + stealth- (int)st2.Wstealth).ToString() + "\n" +
                    (st2.speed + speed- (int)st2.Wspeed).ToString();
                thstxt.text = "atk " + (int)st2.atk + "\ndef " + (int)st2.def + "\ndam " + (int)st2.dam + "\nhp " + (int)st2.maxhp + "\nste " + (int)st2.stealth
                    + "\nspd " + (int)st2.speed;

                if (st2.speed < ((int)st2.speed + speed- (int)st2.Wspeed))
                {
                    speedT = "⇈";
                    arSPD.text = speedT;
                    arSPD.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.speed == ((int)st2.speed + speed- (int)st2.Wspeed))
                {
                    speedT = "=";
                    arSPD.text = speedT;
                    arSPD.color = Color.black;
                }
                if (st2.speed > ((int)st2.speed + speed- (int)st2.Wspeed))
                {
                    speedT = "⇊";
                    arSPD.text = speedT;
                    arSPD.color = Color.red;
                }

                if (((int)st2.def ) < ((int)st2.def + def - (int)st2.Wdef))
                {
                    defT = "⇈";
                    arDEF.text = defT;
                    arDEF.color = new Color(0, 0.5f, 0, 1);
                }
                if (((int)st2.def ) == ((int)st2.def + def - (int)st2.Wdef))
                {
                    defT = "=";
                    arDEF.text = defT;
                    arDEF.color = Color.black;
                }
                if (((int)st2.def) > ((int)st2.def + def - (int)st2.Wdef))
                {
                    defT = "⇊";
                    arDEF.text = defT;
                    arDEF.color = Color.red;
                }


                if (st2.maxhp < ((int)st2.maxhp + maxhp - (int)st2.Wmaxhp))
                {
                    maxhpT = "⇈";
                    arHP.text = maxhpT;
                    arHP.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.maxhp == ((int)st2.maxhp + maxhp - (int)st2.Wmaxhp))
                {
                    maxhpT = "=";
                    arHP.text = maxhpT;
                    arHP.color = Color.black;
                }
                if (st2.maxhp > ((int)st2.maxhp + maxhp - (int)st2.Wmaxhp))
                {
                    maxhpT = "⇊";
                    arHP.text = maxhpT;
                    arHP.color = Color.red;
                }

                if (st2.stealth < ((int)st2.stealth + stealth - (int)st2.Wstealth))
                {
                    steT = "⇈";
                    arSTE.text = steT;
                    arSTE.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.stealth == ((int)st2.stealth + stealth - (int)st2.Wstealth))
                {
                    steT = "=";
                    arSTE.text = steT;
                    arSTE.color = Color.black;
                }
                if (st2.stealth > ((int)st2.stealth + stealth - (int)st2.Wstealth))
                {
                    steT = "⇊";
                    arSTE.text = steT;
                    arSTE.color = Color.red;
                }

                // Atk arrow for weapons. With atk 6 and Watk 6.4, 6 is subtracted, so the arrow is
                // =.
                if (((int)st2.atk) < ((int)st2.atk + atk - (int)st2.Watk))
                {
                    atkT = "⇈";
                    arATK.text = atkT;
                    arATK.color = new Color(0, 0.5f, 0, 1);
                }
                if (((int)st2.atk ) == ((int)st2.atk + atk - (int)st2.Watk))
                {
                    atkT = "=";
                    arATK.text = atkT;
                    arATK.color = Color.black;
                }
                if (((int)st2.atk) > ((int)st2.atk + atk - (int)st2.Watk))
                {
                    atkT = "⇊";
                    arATK.text = atkT;
                    arATK.color = Color.red;
                }

                // The damage arrow is compared against WBdam, the same value subtracted in the dam
                // line of thstxt2 above.
                if (st2.dam < ((int)st2.dam + dam - (int)st2.WBdam))
                {
                    damT = "⇈";
                    arDAM.text = damT;
                    arDAM.color = new Color(0, 0.5f, 0, 1);
                }
                if (st2.dam == ((int)st2.dam + dam - (int)st2.WBdam))
                {
                    damT = "=";
                    arDAM.text = damT;
                    arDAM.color = Color.black;
                }
                if (st2.dam > ((int)st2.dam + dam - (int)st2.WBdam))
                {
                    damT = "⇊";
                    arDAM.text = damT;
                    arDAM.color = Color.red;
                }


                
            }
        }
    }
}
