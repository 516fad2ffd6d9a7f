/*
 * Drives the player character from start to death. On a fresh run Awake builds stats from the
 * class table; on a continued run it reads every saved field back, and Start then dresses the
 * character from the saved item numbers. Update handles movement, pickups, item offers, bush
 * hiding, timed stat modifiers, levelling, pausing and death, while OnCollisionStay resolves
 * combat with touching enemies and is skipped while hurt is set. Each stat is rebuilt as a
 * C-prefixed base plus six slot values (O, W, J, H, B, F, with WBdam for damage): atk, def, speed
 * and dam are multiplied by their modifier, maxhp is a plain sum and stealth adds its modifier.
 * justmenu and OnApplicationQuit write the same PlayerPrefs keys that Awake reads when new is 1,
 * so a saved field has to be added to all three lists.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Colorful;
using UnityEngine.UI;
using Steamworks;
public class MyChar2 : MonoBehaviour
{
 public AppId_t appID;
 public CGameID m_GameID;
    /// <summary>
    /// Poison level. Above 0 it lets landed hits in OnCollisionStay set enemies burning; levels
    /// past 1 and past 2 each add one more Burning stack per proc, up to three.
    /// </summary>
    public float poison;
    /// <summary>
    /// Perk bar state: Equip raises its perkkolvo count and uses that count to pick which of
    /// slot1..slot5 takes a newly equipped perk.
    /// </summary>
    public PerksParent st11;

    public SpriteRenderer bodySPR;
    public SpriteRenderer hatSPR;
    public SpriteRenderer weaponSPR;
    public SpriteRenderer shtanSPR;
    public SpriteRenderer obuvSPR;
    /// <summary>
    /// Floating text prefab, spawned for damage taken and for pickup gains. Its Text component is
    /// filled right after Instantiate.
    /// </summary>
    public GameObject StatText;
    public GameObject thsenemy;
    public Text ChanceToHitTXT;
    public Text ChanceToBlockTXT;
    public GameObject burning;
    public float defLVL;
    public float atkLVL;
    /// <summary>
    /// Extra factor on speed. Start sets it to 1, and every speed rebuild multiplies by it.
    /// </summary>
    public float runspeed;
    float runstealth;
    public TraelHelper st1;
    /// <summary>
    /// When true, Equip and Trash act on the magcollect reference instead of thisitem, and Update
    /// does not hide the item panel just because thisitem is null.
    /// </summary>
    public bool firearmed;
    public Text FireArmTXT;
    public Transform SR;
    public GameObject mauzer;
    public GameObject Ak47;
    public GameObject Ruzh;
    public GameObject Tokarev;
    public GameObject Fedorov;
    public GameObject SVD;
    public GameObject Mosina;
    public GameObject Ste4kin;
    public GameObject PPSH;
    /// <summary>
    /// Scales movement input in Update. Awake sets it to 1; at 0 the player stands still whatever
    /// speed is.
    /// </summary>
    public float done;
    public Sprite mauzerSPR;
    public Sprite Ak47SPR;
    public Sprite RuzhSPR;
    public Sprite TokarevSPR;
    public Sprite FedorovSPR;
    public Sprite SVDSPR;
    public Sprite MosinaSPR;
    public Sprite Ste4kinSPR;
    public Sprite PPSHSPR;
    /// <summary>
    /// Update clears this once hp drops below 0.
    /// </summary>
    public static bool nearboss;
    /// <summary>
    /// Firearm pickup handled by Equip and Trash while firearmed is true. Trash adds its price to
    /// rubli, flags it sold and drops the reference.
    /// </summary>
    public magcollect st679;
    public Transform slot1;
    public placeHolder slot1P;
    public RectTransform magcanv;
    /// <summary>
    /// Supplies babahtime for the stopbabah timer in Update. While it is null, that timer is not
    /// scheduled.
    /// </summary>
    public BowBtn st356;
    public GameObject BowGB;
    public static float BulletDamage;
    public float Hmaxhp;
    /// <summary>
    /// maxhp is the plain sum of Cmaxhp and the six slot maxhp values, rebuilt in Equip and on
    /// level-up. Cmaxhp starts as the class base from Awake and grows on each level.
    /// </summary>
    public float maxhp;
    public float Cmaxhp;
    /// <summary>
    /// dam is rebuilt from Cdam and the slot values times damModif. The double-damage cycle and
    /// defup/damup pickups overwrite it between rebuilds.
    /// </summary>
    public float Cdam;
    public float dam;

    /// <summary>
    /// One-shot: the next landed hit stuns the enemy with stunTimer 1, and the flag is cleared.
    /// </summary>
    public bool stunatk;
    /// <summary>
    /// One-shot: forces chancetohit to 999 so the next contact always lands. It is cleared once any
    /// hit resolves.
    /// </summary>
    public bool garantatk;
    /// <summary>
    /// Update sets this back to true 3 seconds after it goes false.
    /// </summary>
    public bool caninvis;
    public float speed;
    public float Cspeed;
    public float atk;
    public float def;
    /// <summary>
    /// Current health. At 0 or below, Update runs the death handling every frame. It is clamped to
    /// maxhp only after a pickup.
    /// </summary>
    public float hp;

    public float Cstealth;
    public float stealth;

    /// <summary>
    /// expneed grows by 100 per level. The bar therefore shows progress inside the current level as
    /// (expcur-(lvl-1)*100)/(expneed-(lvl-1)*100).
    /// </summary>
    public float expcur;
    public float expneed;
    public float lvl;

    public Image expimg;
   	
    /// <summary>
    /// Unspent points. Each level-up grants one, and newlvlTXT is shown while any remain.
    /// </summary>
    public float skillpoint;
    public Text skillpointTXT;

    /// <summary>
    /// Objects tagged regen. Update fetches them again every frame before checking pickups.
    /// </summary>
    public GameObject[] regens;

    public Sprite HeadwearIMG;
    public Sprite BodyIMG;
    public Sprite ShtanIMG;
    public Sprite ObuvIMG;
    public Sprite JewelryIMG;
    public Sprite WeaponIMG;
    public Sprite EmptUMG;

    /// <summary>
    /// While true, Update does not flip the character toward the movement direction. stopbabah
    /// clears it.
    /// </summary>
    public static bool babah;
    public Image HeadwearInv;
    public Image BodyInv;
    public Image ShtanInv;
    public Image ObuvInv;
    public Image JewelryInv;
    public Image WeaponInv;
    /// <summary>
    /// The H-prefixed values hold the six stats copied from the last Headwear item in Equip, and
    /// every stat sum includes them.
    /// </summary>
    [HideInInspector]
    public float Hspeed;
    [HideInInspector]
    public float Hatk;
    [HideInInspector]
    public float Hdef;
    [HideInInspector]
    public float Hdam;
    [HideInInspector]
    public float Hstealth;
    /// <summary>
    /// Bush bonus that only the per-frame stealth sum in Update adds. It is 2 while hiding and goes
    /// back to 0 through tstfalse 0.25 seconds after leaving.
    /// </summary>
    public float tempstealth;
    /// <summary>
    /// The B-prefixed values are the stats of the last Body item from Equip.
    /// </summary>
    [HideInInspector]
    public float Bspeed;
    [HideInInspector]
    public float Batk;
    [HideInInspector]
    public float Bdef;
    [HideInInspector]
    public float Bmaxhp;
    [HideInInspector]
    public float Bdam;
    [HideInInspector]
    public float Bstealth;
    /// <summary>
    /// The F-prefixed values are the stats of the last Shtan item from Equip.
    /// </summary>
    [HideInInspector]
    public float Fspeed;
    [HideInInspector]
    public float Fatk;
    [HideInInspector]
    public float Fdef;
    [HideInInspector]
    public float Fmaxhp;
    [HideInInspector]
    public float Fdam;
    [HideInInspector]
    public float Fstealth;
    /// <summary>
    /// The O-prefixed values are the stats of the last Obuv item from Equip.
    /// </summary>
    [HideInInspector]
    public float Ospeed;
    [HideInInspector]
    public float Oatk;
    [HideInInspector]
    public float Odef;
    [HideInInspector]
    public float Omaxhp;
    [HideInInspector]
    public float Odam;
    [HideInInspector]
    public float Ostealth;
    /// <summary>
    /// The J-prefixed values are the stats of the last Jewelry item from Equip.
    /// </summary>
    [HideInInspector]
    public float Jspeed;
    [HideInInspector]
    public float Jatk;
    [HideInInspector]
    public float Jdef;
    [HideInInspector]
    public float Jmaxhp;
    [HideInInspector]
    public float Jdam;
    [HideInInspector]
    public float Jstealth;
    /// <summary>
    /// The W-prefixed values are the stats of the last Weapon item from Equip; its damage is kept
    /// in WBdam below.
    /// </summary>
    [HideInInspector]
    public float Wspeed;
    [HideInInspector]
    public float Watk;
    [HideInInspector]
    public float Wdef;
    [HideInInspector]
    public float Wmaxhp;
    /// <summary>
    /// Weapon item damage. The damage sums read this field for the weapon slot.
    /// </summary>
    public float WBdam;
    [HideInInspector]
    public float Wstealth;
    /// <summary>
    /// Class base values. Awake sets them from the class table plus stored bonuses, and atkup and
    /// defup pickups raise Catk and Cdef directly.
    /// </summary>
    [HideInInspector]
    public float Catk;
    [HideInInspector]
    public float Cdef;
    [HideInInspector]
    public float Chp;
    /// <summary>
    /// Money. Selling in Trash and rubl pickups raise it; buy1..buy3 spend it.
    /// </summary>
    public float rubli;
    /// <summary>
    /// Update moves the body by setting its velocity.
    /// </summary>
    public Rigidbody cc;
    public Animator thsAnim;
    public Image hpimg;

    public GameObject[] item;
    public GameObject[] kust;
    public GameObject collparticle;
    public GameObject dodgeparticle;
    public GameObject bloodpart;
    public GameObject enblood;
    /// <summary>
    /// Static handle to this player's GameObject, set in Awake.
    /// </summary>
    public static GameObject plr;
    /// <summary>
    /// Per-frame velocity parts from the input axes, speed, 0.12 and done.
    /// </summary>
    float hm;
    float vm;
    /// <summary>
    /// Combat cooldown: while true, OnCollisionStay resolves nothing. stophurt clears it 0.4
    /// seconds later.
    /// </summary>
    public bool hurt;
    /// <summary>
    /// Percent chance to land a hit. Against an attacking enemy it is kept within 20..80; it is 999
    /// for a guaranteed hit.
    /// </summary>
    public float chancetohit;
    /// <summary>
    /// Enemy's chance to hurt the player. It has a floor of 20 and no upper cap, and the block
    /// label shows 100 minus it.
    /// </summary>
    public float chancen;
    /// <summary>
    /// Multiplier on health restored by pickups. Start turns 0 into 1.
    /// </summary>
    public float regenCH;
    /// <summary>
    /// Field index used by the OnCollisionStay loop. The Update item loop declares its own local i.
    /// </summary>
    int i;
    /// <summary>
    /// Bush the player last entered. Leaving is judged by distance to this bush only.
    /// </summary>
    GameObject thiskust;
    /// <summary>
    /// Item currently offered in the item panel. Equip, Trash, No and unlck all act on it.
    /// </summary>
    public GameObject thisitem;
    /// <summary>
    /// Keeps the bush sound and bonus from repeating every frame while the player stays inside.
    /// </summary>
    bool inkust;
    [HideInInspector]
    public bool on;
    public Text hidetxt;
    public GameObject itemfound;
    public GameObject statsGB;
    public itemscr st3;
    [HideInInspector]
    public float berserk;
    public enscr st2;
    public Text atktxt;
    public Text deftxt;
    public Text damtxt;
    public Text heatxt;
    public Text stetxt;
    public Text spetxt;
    /// <summary>
    /// Sets new to 1 so the next Awake restores saved state. No stats are written here; the save
    /// comes from OnApplicationQuit.
    /// </summary>
    public void justquit() {
    TraelHelper.firstchoice=false;
    Application.Quit();
    PlayerPrefs.SetInt("new",1);
    }
    /// <summary>
    /// Saves the run and returns to scene 0. It writes the same keys as OnApplicationQuit plus
    /// roomnumPR as roomnum minus 1, and sets new to 1 so Awake takes the restore branch.
    /// </summary>
    public void justmenu() {
    TraelHelper.firstchoice=false;
     PlayerPrefs.SetFloat("atkModifPR",atkModif);
     PlayerPrefs.SetFloat("spdModifPR",spdModif);
     PlayerPrefs.SetFloat("steModifPR",steModif);
     PlayerPrefs.SetFloat("defModifPR",defModif);
     PlayerPrefs.SetFloat("damModifPR",damModif);
     PlayerPrefs.SetInt("roomnumPR",st1.roomnum-1);
 PlayerPrefs.SetFloat("rubliPR",rubli);
 PlayerPrefs.SetFloat("poisonPR",poison);
 PlayerPrefs.SetFloat("AslavaPR",Aslava);
 PlayerPrefs.SetFloat("OspeedPR",Ospeed);
 PlayerPrefs.SetFloat("WspeedPR",Wspeed);
 PlayerPrefs.SetFloat("JspeedPR",Jspeed);
 PlayerPrefs.SetFloat("HspeedPR",Hspeed);
 PlayerPrefs.SetFloat("BspeedPR",Bspeed);
 PlayerPrefs.SetFloat("FspeedPR",Fspeed);
 PlayerPrefs.SetFloat("OatkPR",Oatk);
 PlayerPrefs.SetFloat("WatkPR",Watk);
 PlayerPrefs.SetFloat("JatkPR",Jatk);
 PlayerPrefs.SetFloat("HatkPR",Hatk);
 PlayerPrefs.SetFloat("BatkPR",Batk);
 PlayerPrefs.SetFloat("FatkPR",Fatk);
 PlayerPrefs.SetFloat("OdefPR",Odef);
 PlayerPrefs.SetFloat("WdefPR",Wdef);
 PlayerPrefs.SetFloat("JdefPR",Jdef);
 PlayerPrefs.SetFloat("HdefPR",Hdef);
 PlayerPrefs.SetFloat("BdefPR",Bdef);
 PlayerPrefs.SetFloat("FdefPR",Fdef);
 PlayerPrefs.SetFloat("OmaxhpPR",Omaxhp);
 PlayerPrefs.SetFloat("WmaxhpPR",Wmaxhp);
 PlayerPrefs.SetFloat("JmaxhpPR",Jmaxhp);
 PlayerPrefs.SetFloat("HmaxhpPR",Hmaxhp);
 PlayerPrefs.SetFloat("BmaxhpPR",Bmaxhp);
 PlayerPrefs.SetFloat("FmaxhpPR",Fmaxhp);
 PlayerPrefs.SetFloat("OdamPR",Odam);
 PlayerPrefs.SetFloat("WBdamPR",WBdam);
 PlayerPrefs.SetFloat("JdamPR",Jdam);
 PlayerPrefs.SetFloat("HdamPR",Hdam);
 PlayerPrefs.SetFloat("BdamPR",Bdam);
 PlayerPrefs.SetFloat("FdamPR",Fdam);
 PlayerPrefs.SetFloat("OstealthPR",Ostealth);
 PlayerPrefs.SetFloat("WstealthPR",Wstealth);
 PlayerPrefs.SetFloat("JstealthPR",Jstealth);
 PlayerPrefs.SetFloat("HstealthPR",Hstealth);
 PlayerPrefs.SetFloat("BstealthPR",Bstealth);
 PlayerPrefs.SetFloat("FstealthPR",Fstealth);
 PlayerPrefs.SetFloat("tempstealthPR",tempstealth);
 PlayerPrefs.SetFloat("skillpointPR",skillpoint);
 PlayerPrefs.SetFloat("bodyNPR",bodyN);
 PlayerPrefs.SetFloat("hatNPR",hatN);
 PlayerPrefs.SetFloat("legsNPR",legsN);
 PlayerPrefs.SetFloat("shoesNPR",shoesN);
 PlayerPrefs.SetFloat("weapNPR",weapN);
 PlayerPrefs.SetFloat("jewNPR",jewN);
 PlayerPrefs.SetFloat("expcurPR",expcur);
 PlayerPrefs.SetFloat("expneedPR",expneed);
 PlayerPrefs.SetFloat("lvlPR",lvl);
 PlayerPrefs.SetFloat("atkPR",atk);
 PlayerPrefs.SetFloat("defPR",def);
 PlayerPrefs.SetFloat("maxhpPR",maxhp);
 PlayerPrefs.SetFloat("hpPR",hp);
 PlayerPrefs.SetFloat("speedPR",speed);
 PlayerPrefs.SetFloat("CspeedPR",Cspeed);
 PlayerPrefs.SetFloat("CatkPR",Catk);
 PlayerPrefs.SetFloat("CdefPR",Cdef);
 PlayerPrefs.SetFloat("CmaxhpPR",Cmaxhp);
 PlayerPrefs.SetFloat("CdamPR",Cdam);
 PlayerPrefs.SetFloat("CstealthPR",Cstealth);
 PlayerPrefs.SetFloat("stealthPR",stealth);
 PlayerPrefs.SetFloat("damPR",dam);
 PlayerPrefs.SetFloat("stunbackPR",stunback);
 PlayerPrefs.SetFloat("ShadowWalkLPR",ShadowWalkL);
 PlayerPrefs.SetFloat("doubleDPR",doubleD);
 PlayerPrefs.SetFloat("doubleCPR",doubleC);
 PlayerPrefs.SetFloat("avoidDPR",avoidD);
 PlayerPrefs.SetFloat("regenCHPR",regenCH);
        PlayerPrefs.SetInt("new",1);
        SceneManager.LoadScene(0);
    }
    /// <summary>
    /// Update invokes this SkillTimer.normatk seconds after atkModif moves off 1. It resets the
    /// modifier, rebuilds atk from its seven parts, refreshes the label and clears the shared
    /// debuff label.
    /// </summary>
    void normalizeatk() {
        debuffTXT.text = "";
        atkModif=1f;
        atk = (Catk + Oatk + Watk + Jatk + Hatk + Batk + Fatk)*atkModif;
        atktxt.text = ((int)atk).ToString();
    }
    /// <summary>
    /// Timed reset for defModif, scheduled by Update with SkillTimer.normdef, rebuilding def the
    /// same way.
    /// </summary>
    void normalizedef() {
        debuffTXT.text = "";
        defModif=1f;
        def = (Cdef + Odef + Wdef + Jdef + Hdef + Bdef + Fdef)*defModif;
        deftxt.text = ((int)def).ToString();
    }
    /// <summary>
    /// Stealth adds steModif to the sum instead of multiplying, so after the reset stealth is its
    /// parts plus 1. tempstealth is left out here and comes back with the next Update sum.
    /// </summary>
    void normalizeste() {
        debuffTXT.text = "";
        steModif=1f;
         stealth = Cstealth + Ostealth + Wstealth + Jstealth + Hstealth + Bstealth + Fstealth+steModif;
         stetxt.text = ((int)stealth).ToString();
    }
    /// <summary>
    /// Speed also carries runspeed. Example: parts summing to 12 with runspeed 1 give speed 12.
    /// </summary>
    void normalizespd() {
        debuffTXT.text = "";
        spdModif=1f;
        speed = (Cspeed + Ospeed + Wspeed + Jspeed + Hspeed + Bspeed + Fspeed)*spdModif*runspeed;
        spetxt.text = ((int)speed).ToString();
    }
    /// <summary>
    /// Timed reset for damModif with SkillTimer.normdam. It also overwrites any doubled dam from
    /// the double-damage cycle.
    /// </summary>
    void normalizedam() {
        debuffTXT.text = "";
        damModif=1f;
        dam = (Cdam + Odam + WBdam + Jdam + Hdam + Bdam + Fdam)*damModif;
        damtxt.text = ((int)dam).ToString();
    }
    /// <summary>
    /// When 1, a hit on a non-attacking enemy stuns it and deals extra damage, as traced in
    /// OnCollisionStay.
    /// </summary>
    public float stunback;
    public float ShadowWalkL;
    /// <summary>
    /// When 1, every landed hit advances the doubleC counter.
    /// </summary>
    public float doubleD;
    /// <summary>
    /// Dodge level. Level 1 avoids an enemy hit on 26 of 100 rolls and level 2 on 51, since
    /// Random.Range(0, 100) yields 0..99.
    /// </summary>
    public float avoidD;
    /// <summary>
    /// Counter for the double-damage cycle. It is saved and restored with the run.
    /// </summary>
    float doubleC;
    public GameObject FighterW;
    public GameObject VorW;
    public GameObject Ko4kaW;
    public GameObject RangerW;
    /// <summary>
    /// Numbers of the equipped pieces, saved with the run and turned back into sprites by Start. A
    /// 0 or an unlisted number leaves the default sprite.
    /// </summary>
    public float bodyN;
    public float hatN;
    public float legsN;
    public float shoesN;
    public float weapN;
    public float jewN;
    public Image newitem;
    public Image olditem;
    public Text prevstats;
    public Text nextstats;
    public Text discrskilz;
    public static bool endgame;
    public GameObject Frenzy;
    public GameObject VjbanE;
    public GameObject Yarost;
    public GameObject KGBist;
    public GameObject Kamen;
    public ParticleSystem shot;
    public ParticleSystem dim;
    public Material fighterS;
    public Material vorS;
    public Material strelokS;
    public GameObject HaskiDog;
    public Material boxerS;

    public MeshRenderer thsmesh;

    /// <summary>
    /// Temporary stat multipliers. Any value other than 1 makes Update start a timed reset. They
    /// are saved with the run, so a value reloaded off 1 restarts its timer on the first frame.
    /// </summary>
    public float atkModif;
    public float spdModif;
    public float defModif;
    public float steModif;
    public float damModif;
    /// <summary>
    /// Scheduled repeatedly from Update; each call ends the state that blocks facing flips.
    /// </summary>
    void stopbabah()
    {
        babah=false;
    }
    public Text critTXT;
    public GameObject EquipBtn;
    /// <summary>
    /// Buys shop slot 1. It needs enough rubli and an unsold slot, where randomI1 is not -1. The
    /// good spawns 3 units above the player turned 180 degrees, and the slot becomes -1 so it
    /// cannot be bought twice. Example: rubli 50 and price1 30 leave 20.
    /// </summary>
    public void buy1()
    {
        if (rubli>= price1&&st4.randomI1!=-1)
 {
 		GameObject go=Instantiate(gGB1,new Vector3(this.transform.position.x,this.transform.position.y+3f,this.transform.position.z),Quaternion.Euler(0,180,0));
 		go.transform.name=go.transform.name + "(instance)";
        rubli -= price1;
        st4.randomI1=-1;
 }
    }
    /// <summary>
    /// Same as buy1 for the second slot, with price2, gGB2 and randomI2.
    /// </summary>
    public void buy2()
    {
        if (rubli >= price2&&st4.randomI2!=-1)
 {
 		GameObject go=Instantiate(gGB2,new Vector3(this.transform.position.x,this.transform.position.y+3f,this.transform.position.z),Quaternion.Euler(0,180,0));
 		go.transform.name=go.transform.name + "(instance)";
        rubli -= price2;
         st4.randomI2=-1;
 }
    }
    /// <summary>
    /// Same as buy1 for the third slot, with price3, gGB3 and randomI3.
    /// </summary>
    public void buy3()
    {
        if (rubli >= price3&&st4.randomI3!=-1)
 {
 		GameObject go=Instantiate(gGB3,new Vector3(this.transform.position.x,this.transform.position.y+3f,this.transform.position.z),Quaternion.Euler(0,180,0));
 		go.transform.name=go.transform.name + "(instance)";
        rubli -= price3;
         st4.randomI3=-1;
 }
    }
    /// <summary>
    /// Running total raised by tvcrap pickups. Awake loads it, every save path writes it (retry and
    /// quit included), and the death screen shows it.
    /// </summary>
    public float Aslava;
    public Text AslavaTXT;
    public GameObject gamovGB;
    public GameObject kritpart;
    public AudioSource steps;
    public GameObject kustsound;
    public Text newlvlTXT;
    public Text DefAtTxt;
    /// <summary>
    /// Enabled when the player takes damage; stophurt disables it.
    /// </summary>
    public FastVignette dameff;
    /// <summary>
    /// One label shared by all five modifier timers, so the last timer to write in a frame decides
    /// the text and colour.
    /// </summary>
    public Text debuffTXT;

    public GameObject BossBeaten1;
    public GameObject BossBeaten2;
    public GameObject BossBeaten3;
    public GameObject BossBeaten4;
    public Text RublTXT;
    public Text shoprubl;
    public Image good1;
    public Image good2;
    public Image good3;
    public GameObject gGB1;
    public GameObject gGB2;
    public GameObject gGB3;
    public float price1;
    public float price2;
    public float price3;
    /// <summary>
    /// Shop state: randomI1..randomI3 are set to -1 when a slot is bought.
    /// </summary>
    public TraderScr st4;
    public GameObject shopgb;
    public Text pricetosell;
    public ParticleSystem lvluppart;
    public AudioSource lvlupsound;
    /// <summary>
    /// Static copy of hurt, refreshed every frame in Update.
    /// </summary>
    public static bool restoreonhit;
    public Transform leninHead;
    public Transform leninTorso;
    public GameObject quitmen;
    /// <summary>
    /// True while the quit menu is open. Escape toggles it, and while it holds time stays paused.
    /// </summary>
    public bool qu;
    public GameObject dogsTRGT;
    public ShadowsMidtonesHighlights ef1;
    public RadialBlur ef2;
    public AnalogTV ef3;
    public Grayscale ef5;
    public LoFiPalette ef6;
    public Light ef4;
    /// <summary>
    /// Builds or restores the character before Start. With new at 0 a fresh run begins: flags are
    /// reset and stats come from the class table. Otherwise every saved field is read back. Both
    /// paths enable the class weapon object and material.
    /// </summary>
    void Awake()
    {
        
        Aslava = PlayerPrefs.GetFloat("AslavaPR");
        plr = gameObject;
        done = 1;
        
        // NOIR is read before the fresh-run reset below sets it to 0, so its screen effects stay
        // on for this session either way.
        if (PlayerPrefs.GetInt("NOIR") == 1)
        {
            ef5.enabled = true;
            ef6.enabled = true;
        }
        // Fresh run: these flags all start at 0.
        if (PlayerPrefs.GetInt("new") == 0) {
PlayerPrefs.SetInt("KULAKI",0);
PlayerPrefs.SetInt("ALLERG",0);
PlayerPrefs.SetInt("CLOSE",0);
PlayerPrefs.SetInt("INYAN",0);
PlayerPrefs.SetInt("NOIR",0);
PlayerPrefs.SetInt("ZOZH",0);
PlayerPrefs.SetInt("MISTAKE",0);
PlayerPrefs.SetInt("ONELIFE",0);
PlayerPrefs.SetInt("CHESTLOVER",0);
PlayerPrefs.SetInt("PRIVET",0);
PlayerPrefs.SetInt("ADREN",0);
PlayerPrefs.SetInt("VANPA",0);
PlayerPrefs.SetInt("DIVMIR",0);
            // An unset language or class falls back to eng and Ko4ka, so when nothing is stored
            // the Ko4ka branch below runs.
            if (PlayerPrefs.GetString("lang") == "")
            {
                PlayerPrefs.SetString("lang", "eng");
            }
            if (PlayerPrefs.GetString("class") == "")
            {
                PlayerPrefs.SetString("class", "Ko4ka");
            }
            // Class table: each stat is a class constant plus a stored bonus. Example: Fighter
            // with atkb 2 gets atk 13. The values are copied into the C-prefixed bases so later
            // sums start from them, and hp starts full.
            if (PlayerPrefs.GetString("class") == "Fighter")
            {
                atk=11+PlayerPrefs.GetInt("atkb");
                def=10+PlayerPrefs.GetInt("defb");
                maxhp=20+PlayerPrefs.GetInt("maxhpb");
                speed=10+PlayerPrefs.GetInt("speedb");
                stealth=-1+PlayerPrefs.GetInt("stealthb");
                dam=1+PlayerPrefs.GetFloat("damb");
                Cspeed=speed;
                Catk=atk;
                Cdef=def;
                Cmaxhp=maxhp;
                Cdam=dam;
                Cstealth=stealth;
                thsmesh.material=fighterS;
                FighterW.SetActive(true);
                hp=maxhp;
                DonDestr.ac4=1;
            }
            if (PlayerPrefs.GetString("class") == "Vor")
            {
                atk=20+PlayerPrefs.GetInt("atkb");
                def=8+PlayerPrefs.GetInt("defb");
                maxhp=16+PlayerPrefs.GetInt("maxhpb");
                speed=10+PlayerPrefs.GetInt("speedb");
                stealth=1+PlayerPrefs.GetInt("stealthb");
                dam=1+PlayerPrefs.GetFloat("damb");
                Cspeed=speed;
                Catk=atk;
                Cdef=def;
                Cmaxhp=maxhp;
                Cdam=dam;
                Cstealth=stealth;
                thsmesh.material=vorS;
                VorW.SetActive(true);
                hp=maxhp;
                DonDestr.ac8=1;
            }
            // Strelok also enables mauzer, and HaskiDog unless ALLERG is 1. With ONELIFE at 1 its
            // maxhp is fixed at 1.
            if (PlayerPrefs.GetString("class") == "Strelok")
            {
                DonDestr.ac48=1;
                atk=8+PlayerPrefs.GetInt("atkb");
                def=7+PlayerPrefs.GetInt("defb");
                if(PlayerPrefs.GetInt("ONELIFE") == 0)
                {
                maxhp=16+PlayerPrefs.GetInt("maxhpb");
                }
                if(PlayerPrefs.GetInt("ONELIFE") == 1) {
                maxhp=1;
                }
                
                speed=12+PlayerPrefs.GetInt("speedb");
                stealth=0+PlayerPrefs.GetInt("stealthb");
                dam=1+PlayerPrefs.GetFloat("damb");
                Cspeed=speed;
                Catk=atk;
                Cdef=def;
                Cmaxhp=maxhp;
                Cdam=dam;
                Cstealth=stealth;
                thsmesh.material=strelokS;
                RangerW.SetActive(true);
                mauzer.SetActive(true);
                if (PlayerPrefs.GetInt("ALLERG")==0)
                {
                HaskiDog.SetActive(true);
                }
                hp=maxhp;
            }
            if (PlayerPrefs.GetString("class") == "Ko4ka")
            {
                atk=14+PlayerPrefs.GetInt("atkb");
                def=12+PlayerPrefs.GetInt("defb");
                maxhp=30+PlayerPrefs.GetInt("maxhpb");
                speed=10+PlayerPrefs.GetInt("speedb");
                stealth=0+PlayerPrefs.GetInt("stealthb");
                dam=6+PlayerPrefs.GetFloat("damb");
                Cspeed=speed;
                Catk=atk;
                Cdef=def;
                Cmaxhp=maxhp;
                Cdam=dam;
                Cstealth=stealth;
                thsmesh.material=boxerS;
                Ko4kaW.SetActive(true);
                hp=maxhp;
                DonDestr.ac7=1;
            }
        } else {
            // Continued run. The Strelok dog is enabled here as well, again unless ALLERG is 1.
            if (PlayerPrefs.GetString("class") == "Strelok")
            {
            DonDestr.ac48=1;
                            if (PlayerPrefs.GetInt("ALLERG")==0)
                {
                HaskiDog.SetActive(true);
                }
            }
            TraelHelper.BossesKilled=PlayerPrefs.GetInt("BossesKilledPR");
            // Item descriptions return to the inventory panels. Equip writes these same keys when
            // a piece is put on.
            obuvDiscr.discrS = PlayerPrefs.GetString("obuvDiscrPR");
            shtanDiscr.discrS = PlayerPrefs.GetString("shtanDiscrPR");
            weaponDiscr.discrS = PlayerPrefs.GetString("weaponDiscrPR");
            bodyDiscr.discrS = PlayerPrefs.GetString("bodyDiscrPR");
            hatDiscr.discrS = PlayerPrefs.GetString("hatDiscrPR");

            // Modifiers come back as saved. A value other than 1 makes Update start its timed
            // reset on the first frame.
            atkModif = PlayerPrefs.GetFloat("atkModifPR");
            defModif = PlayerPrefs.GetFloat("defModifPR");
            steModif = PlayerPrefs.GetFloat("steModifPR");
            spdModif = PlayerPrefs.GetFloat("spdModifPR");
            damModif = PlayerPrefs.GetFloat("damModifPR");
            poison=PlayerPrefs.GetFloat("poisonPR");
            rubli=PlayerPrefs.GetFloat("rubliPR");
            Aslava=PlayerPrefs.GetFloat("AslavaPR");
            tempstealth=PlayerPrefs.GetFloat("tempstealthPR");
            Ospeed=PlayerPrefs.GetFloat("OspeedPR");
            Wspeed=PlayerPrefs.GetFloat("WspeedPR");
            Jspeed=PlayerPrefs.GetFloat("JspeedPR");
            Hspeed=PlayerPrefs.GetFloat("HspeedPR");
            Bspeed=PlayerPrefs.GetFloat("BspeedPR");
            Fspeed=PlayerPrefs.GetFloat("FspeedPR");
            Oatk=PlayerPrefs.GetFloat("OatkPR");
            Watk=PlayerPrefs.GetFloat("WatkPR");
            Jatk=PlayerPrefs.GetFloat("JatkPR");
            Hatk=PlayerPrefs.GetFloat("HatkPR");
            Batk=PlayerPrefs.GetFloat("BatkPR");
            Fatk=PlayerPrefs.GetFloat("FatkPR");
            Odef=PlayerPrefs.GetFloat("OdefPR");
            Wdef=PlayerPrefs.GetFloat("WdefPR");
            Jdef=PlayerPrefs.GetFloat("JdefPR");
            Hdef=PlayerPrefs.GetFloat("HdefPR");
            Bdef=PlayerPrefs.GetFloat("BdefPR");
            Fdef=PlayerPrefs.GetFloat("FdefPR");
            Omaxhp=PlayerPrefs.GetFloat("OmaxhpPR");
            Wmaxhp=PlayerPrefs.GetFloat("WmaxhpPR");
            Jmaxhp=PlayerPrefs.GetFloat("JmaxhpPR");
            Hmaxhp=PlayerPrefs.GetFloat("HmaxhpPR");
            Bmaxhp=PlayerPrefs.GetFloat("BmaxhpPR");
            Fmaxhp=PlayerPrefs.GetFloat("FmaxhpPR");
            Odam=PlayerPrefs.GetFloat("OdamPR");
            WBdam=PlayerPrefs.GetFloat("WBdamPR");
            Jdam=PlayerPrefs.GetFloat("JdamPR");
            Hdam=PlayerPrefs.GetFloat("HdamPR");
            Bdam=PlayerPrefs.GetFloat("BdamPR");
            Fdam=PlayerPrefs.GetFloat("FdamPR");
            Ostealth=PlayerPrefs.GetFloat("OstealthPR");
            Wstealth=PlayerPrefs.GetFloat("WstealthPR");
            Jstealth=PlayerPrefs.GetFloat("JstealthPR");
            Hstealth=PlayerPrefs.GetFloat("HstealthPR");
            Bstealth=PlayerPrefs.GetFloat("BstealthPR");
            Fstealth=PlayerPrefs.GetFloat("FstealthPR");
            defLVL=PlayerPrefs.GetFloat("defLVLPR");
            atkLVL=PlayerPrefs.GetFloat("atkLVLPR");
                        skillpoint=PlayerPrefs.GetFloat("skillpointPR");
            lvl=PlayerPrefs.GetFloat("lvlPR");
            expneed=PlayerPrefs.GetFloat("expneedPR");
            expcur=PlayerPrefs.GetFloat("expcurPR");
            bodyN=PlayerPrefs.GetFloat("bodyNPR");
            hatN=PlayerPrefs.GetFloat("hatNPR");
            legsN=PlayerPrefs.GetFloat("legsNPR");
            shoesN=PlayerPrefs.GetFloat("shoesNPR");
            weapN=PlayerPrefs.GetFloat("weapNPR");
            jewN=PlayerPrefs.GetFloat("jewNPR");
            // Totals are loaded as saved rather than rebuilt from their parts, so they match the
            // parts only if they did at save time.
            atk=PlayerPrefs.GetFloat("atkPR");
            def=PlayerPrefs.GetFloat("defPR");
            maxhp=PlayerPrefs.GetFloat("maxhpPR");
            hp=PlayerPrefs.GetFloat("hpPR");
            speed=PlayerPrefs.GetFloat("speedPR");
            Cspeed=PlayerPrefs.GetFloat("CspeedPR");
            Catk=PlayerPrefs.GetFloat("CatkPR");
            Cdef=PlayerPrefs.GetFloat("CdefPR");
            Cmaxhp=PlayerPrefs.GetFloat("CmaxhpPR");
            Cdam=PlayerPrefs.GetFloat("CdamPR");
            Cstealth=PlayerPrefs.GetFloat("CstealthPR");
            stealth=PlayerPrefs.GetFloat("stealthPR");
            dam=PlayerPrefs.GetFloat("damPR");
            stunback=PlayerPrefs.GetFloat("stunbackPR");
            ShadowWalkL=PlayerPrefs.GetFloat("ShadowWalkLPR");
            doubleD=PlayerPrefs.GetFloat("doubleDPR");
            doubleC=PlayerPrefs.GetFloat("doubleCPR");
            avoidD=PlayerPrefs.GetFloat("avoidDPR");
            regenCH=PlayerPrefs.GetFloat("regenCHPR");

            // Only the class weapon object and material are reapplied here; stats come from the
            // keys above.
            if (PlayerPrefs.GetString("class") == "Fighter")
            {
                FighterW.SetActive(true);
                thsmesh.material=fighterS;
            }
            if (PlayerPrefs.GetString("class") == "Vor")
            {
                VorW.SetActive(true);
                thsmesh.material=vorS;
            }
            if (PlayerPrefs.GetString("class") == "Strelok")
            {
                RangerW.SetActive(true);
                thsmesh.material=strelokS;
            }
            if (PlayerPrefs.GetString("class") == "Ko4ka")
            {
                Ko4kaW.SetActive(true);
                thsmesh.material=boxerS;
            }
            
        }
        // effectsOFF turns off three screen effects and the light's shadows.
        if (DonDestr.effectsOFF==1) {
            ef1.enabled=false;
            ef2.enabled=false;
            ef3.enabled=false;
            ef4.shadows = LightShadows.None;
        }
    }
    /// <summary>
    /// Saves the whole run on exit and sets new to 1 so the next Awake restores it. The key list
    /// matches justmenu except roomnumPR, which only justmenu writes.
    /// </summary>
    void OnApplicationQuit() {
        PlayerPrefs.SetFloat("atkModifPR", atkModif);
        PlayerPrefs.SetFloat("defModifPR", defModif);
        PlayerPrefs.SetFloat("spdModifPR", spdModif);
        PlayerPrefs.SetFloat("steModifPR", steModif);
        PlayerPrefs.SetFloat("damModifPR", damModif);
        PlayerPrefs.SetFloat("poisonPR",poison);
        PlayerPrefs.SetFloat("rubliPR",rubli);
        PlayerPrefs.SetFloat("AslavaPR",Aslava);
        PlayerPrefs.SetFloat("OspeedPR",Ospeed);
        PlayerPrefs.SetFloat("WspeedPR",Wspeed);
        PlayerPrefs.SetFloat("JspeedPR",Jspeed);
        PlayerPrefs.SetFloat("HspeedPR",Hspeed);
        PlayerPrefs.SetFloat("BspeedPR",Bspeed);
        PlayerPrefs.SetFloat("FspeedPR",Fspeed);
        PlayerPrefs.SetFloat("OatkPR",Oatk);
        PlayerPrefs.SetFloat("WatkPR",Watk);
        PlayerPrefs.SetFloat("JatkPR",Jatk);
        PlayerPrefs.SetFloat("HatkPR",Hatk);
        PlayerPrefs.SetFloat("BatkPR",Batk);
        PlayerPrefs.SetFloat("FatkPR",Fatk);
        PlayerPrefs.SetFloat("OdefPR",Odef);
        PlayerPrefs.SetFloat("WdefPR",Wdef);
        PlayerPrefs.SetFloat("JdefPR",Jdef);
        PlayerPrefs.SetFloat("HdefPR",Hdef);
        PlayerPrefs.SetFloat("BdefPR",Bdef);
        PlayerPrefs.SetFloat("FdefPR",Fdef);
        PlayerPrefs.SetFloat("OmaxhpPR",Omaxhp);
        PlayerPrefs.SetFloat("WmaxhpPR",Wmaxhp);
        PlayerPrefs.SetFloat("JmaxhpPR",Jmaxhp);
        PlayerPrefs.SetFloat("HmaxhpPR",Hmaxhp);
        PlayerPrefs.SetFloat("BmaxhpPR",Bmaxhp);
        PlayerPrefs.SetFloat("FmaxhpPR",Fmaxhp);
        PlayerPrefs.SetFloat("OdamPR",Odam);
        PlayerPrefs.SetFloat("WBdamPR",WBdam);
        PlayerPrefs.SetFloat("JdamPR",Jdam);
        PlayerPrefs.SetFloat("HdamPR",Hdam);
        PlayerPrefs.SetFloat("BdamPR",Bdam);
        PlayerPrefs.SetFloat("FdamPR",Fdam);
        PlayerPrefs.SetFloat("OstealthPR",Ostealth);
        PlayerPrefs.SetFloat("WstealthPR",Wstealth);
        PlayerPrefs.SetFloat("JstealthPR",Jstealth);
        PlayerPrefs.SetFloat("HstealthPR",Hstealth);
        PlayerPrefs.SetFloat("BstealthPR",Bstealth);
        PlayerPrefs.SetFloat("FstealthPR",Fstealth);
        PlayerPrefs.SetFloat("tempstealthPR",tempstealth);
        PlayerPrefs.SetFloat("skillpointPR",skillpoint);
        PlayerPrefs.SetFloat("bodyNPR",bodyN);
        PlayerPrefs.SetFloat("hatNPR",hatN);
        PlayerPrefs.SetFloat("legsNPR",legsN);
        PlayerPrefs.SetFloat("shoesNPR",shoesN);
        PlayerPrefs.SetFloat("weapNPR",weapN);
        PlayerPrefs.SetFloat("jewNPR",jewN);
        PlayerPrefs.SetFloat("expneedPR",expneed);
        PlayerPrefs.SetFloat("expcurPR",expcur);
        PlayerPrefs.SetFloat("lvlPR",lvl);
        PlayerPrefs.SetFloat("atkPR",atk);
        PlayerPrefs.SetFloat("defPR",def);
        PlayerPrefs.SetFloat("maxhpPR",maxhp);
        PlayerPrefs.SetFloat("hpPR",hp);
        PlayerPrefs.SetFloat("speedPR",speed);
        PlayerPrefs.SetFloat("CspeedPR",Cspeed);
        PlayerPrefs.SetFloat("CatkPR",Catk);
        PlayerPrefs.SetFloat("CdefPR",Cdef);
        PlayerPrefs.SetFloat("CmaxhpPR",Cmaxhp);
        PlayerPrefs.SetFloat("CdamPR",Cdam);
        PlayerPrefs.SetFloat("CstealthPR",Cstealth);
        PlayerPrefs.SetFloat("stealthPR",stealth);
        PlayerPrefs.SetFloat("damPR",dam);
        PlayerPrefs.SetFloat("stunbackPR",stunback);
        PlayerPrefs.SetFloat("ShadowWalkLPR",ShadowWalkL);
        PlayerPrefs.SetFloat("doubleDPR",doubleD);
        PlayerPrefs.SetFloat("doubleCPR",doubleC);
        PlayerPrefs.SetFloat("avoidDPR",avoidD);
        PlayerPrefs.SetFloat("regenCHPR",regenCH);
        PlayerPrefs.SetInt("new",1);
    }
    /// <summary>
    /// Runs after Awake. It unpauses time, refreshes the bars and the money label, maps the saved
    /// item numbers to sprites and gathers the tagged scene objects.
    /// </summary>
    void Start()
    {
        Time.timeScale = 1;
        endgame = false;
        runspeed=1;
        // Example: lvl 3, expneed 300 and expcur 250 give (250-200)/(300-200) = 0.5.
        expimg.fillAmount = (expcur - (lvl - 1) * 100) / (expneed - (lvl - 1) * 100);
        hpimg.fillAmount=hp/maxhp;
        RublTXT.text = ((int)rubli).ToString();
        // bodyN 1..16 sets the body sprite on the character, in the inventory and in BodyIMG.
        if (bodyN == 1)
        {
            bodySPR.sprite=copSPR;
            BodyInv.sprite=copSPR;
            BodyIMG=copSPR;
        }
        if (bodyN == 2)
        {
            bodySPR.sprite=fakelSPR;
            BodyInv.sprite=fakelSPR;
            BodyIMG=fakelSPR;
        }
        if (bodyN == 3)
        {
            bodySPR.sprite=flowerSPR;
            BodyInv.sprite=flowerSPR;
            BodyIMG=flowerSPR;
        }
        if (bodyN == 4)
        {
            bodySPR.sprite=krestianskoeSPR;
            BodyInv.sprite=krestianskoeSPR;
            BodyIMG=krestianskoeSPR;
        }
        if (bodyN == 5)
        {
            bodySPR.sprite=matrosSPR;
            BodyInv.sprite=matrosSPR;
            BodyIMG=matrosSPR;
        }
        if (bodyN == 6)
        {
            bodySPR.sprite=punkSPR;
            BodyInv.sprite=punkSPR;
            BodyIMG=punkSPR;
        }
        if (bodyN == 7)
        {
            bodySPR.sprite=raveSPR;
            BodyInv.sprite=raveSPR;
            BodyIMG=raveSPR;
        }
        if (bodyN == 8)
        {
            bodySPR.sprite=rubahaSPR;
            BodyInv.sprite=rubahaSPR;
            BodyIMG=rubahaSPR;
        }
        if (bodyN == 9)
        {
            bodySPR.sprite=militarSPR;
            BodyInv.sprite=militarSPR;
            BodyIMG=militarSPR;
        }
        if (bodyN == 10)
        {
            bodySPR.sprite=prisonSPR;
            BodyInv.sprite=prisonSPR;
            BodyIMG=prisonSPR;
        }
        if (bodyN == 11)
        {
            bodySPR.sprite=armor;
            BodyInv.sprite=armor;
            BodyIMG=armor;
        }
        if (bodyN == 12)
        {
            bodySPR.sprite=baddesign;
            BodyInv.sprite=baddesign;
            BodyIMG=baddesign;
        }
        if (bodyN == 13)
        {
            bodySPR.sprite=heavyARM;
            BodyInv.sprite=heavyARM;
            BodyIMG=heavyARM;
        }
        if (bodyN == 14)
        {
            bodySPR.sprite=spudimen;
            BodyInv.sprite=spudimen;
            BodyIMG=spudimen;
        }
        if (bodyN == 15)
        {
            bodySPR.sprite=ussr;
            BodyInv.sprite=ussr;
            BodyIMG=ussr;
        }
        if (bodyN == 16)
        {
            bodySPR.sprite=welove;
            BodyInv.sprite=welove;
            BodyIMG=welove;
        }



        // hatN 1..16 sets the headwear sprite. Numbers 4, 6, 8 and 16 also set DonDestr flags.
        if (hatN == 1)
        {
            hatSPR.sprite=applehatSPR;
            HeadwearInv.sprite=applehatSPR;
            HeadwearIMG=applehatSPR;
        }
        if (hatN == 2)
        {
            hatSPR.sprite=gopshapSPR;
            HeadwearInv.sprite=gopshapSPR;
            HeadwearIMG=gopshapSPR;
        }
        if (hatN == 3)
        {
            hatSPR.sprite=kastrulSPR;
            HeadwearInv.sprite=kastrulSPR;
            HeadwearIMG=kastrulSPR;
        }
        if (hatN == 4)
        {
            hatSPR.sprite=kepkaSPR;
            HeadwearInv.sprite=kepkaSPR;
            HeadwearIMG=kepkaSPR;
            DonDestr.ac22=1;
        }
        if (hatN == 5)
        {
            hatSPR.sprite=militarySPR;
            HeadwearInv.sprite=militarySPR;
            HeadwearIMG=militarySPR;
        }
        if (hatN == 6)
        {
            hatSPR.sprite=paketSPR;
            HeadwearInv.sprite=paketSPR;
            DonDestr.ac3=1;
            HeadwearIMG=paketSPR;
        }
        if (hatN == 7)
        {
            hatSPR.sprite=shapkaSPR;
            HeadwearInv.sprite=shapkaSPR;
            HeadwearIMG=shapkaSPR;
        }
        if (hatN == 8)
        {
            hatSPR.sprite=shlypaSPR;
            HeadwearInv.sprite=shlypaSPR;
            HeadwearIMG=shlypaSPR;
            DonDestr.ac23=1;
        }
        if (hatN == 9)
        {
            hatSPR.sprite=skovorodaSPR;
            HeadwearInv.sprite=skovorodaSPR;
            HeadwearIMG=skovorodaSPR;
        }
        if (hatN == 10)
        {
            hatSPR.sprite=BeeHat;
            HeadwearInv.sprite=BeeHat;
            HeadwearIMG=BeeHat;
        }
        if (hatN == 11)
        {
            hatSPR.sprite=CatHat;
            HeadwearInv.sprite=CatHat;
            HeadwearIMG=CatHat;
        }
        if (hatN == 12)
        {
            hatSPR.sprite=ConHat;
            HeadwearInv.sprite=ConHat;
            HeadwearIMG=ConHat;
        }
        if (hatN == 13)
        {
            hatSPR.sprite=Crownhat;
            HeadwearInv.sprite=Crownhat;
            HeadwearIMG=Crownhat;
        }
        if (hatN == 14)
        {
            hatSPR.sprite=ProvolkHat;
            HeadwearInv.sprite=ProvolkHat;
            HeadwearIMG=ProvolkHat;
        }
        if (hatN == 15)
        {
            hatSPR.sprite=SpikeHat;
            HeadwearInv.sprite=SpikeHat;
            HeadwearIMG=SpikeHat;
        }
        if (hatN == 16)
        {
            hatSPR.sprite=Vantus;
            HeadwearInv.sprite=Vantus;
            HeadwearIMG=Vantus;
            DonDestr.ac24=1;
        }

        // shoesN sets shtanSPR and ShtanIMG and writes ObuvInv. The legsN block below writes
        // ObuvInv again, so when both are set ObuvInv ends on the legsN sprite.
        if (shoesN == 1)
        {
            shtanSPR.sprite=brykiSPR;
            ObuvInv.sprite=brykiSPR;
            ShtanIMG=brykiSPR;
        }
        if (shoesN == 2)
        {
            shtanSPR.sprite=fakelSSPR;
            ObuvInv.sprite=fakelSSPR;
            ShtanIMG=fakelSSPR;
        }
        if (shoesN == 3)
        {
            shtanSPR.sprite=funnySPR;
            ObuvInv.sprite=funnySPR;
            ShtanIMG=funnySPR;
        }
        if (shoesN == 4)
        {
            shtanSPR.sprite=jeansSPR;
            ObuvInv.sprite=jeansSPR;
            ShtanIMG=jeansSPR;
        }
        if (shoesN == 5)
        {
            shtanSPR.sprite=krestianinSPR;
            ObuvInv.sprite=krestianinSPR;
            ShtanIMG=krestianinSPR;
        }
        if (shoesN == 6)
        {
            shtanSPR.sprite=matrosSSPR;
            ObuvInv.sprite=matrosSSPR;
            ShtanIMG=matrosSSPR;
        }
        if (shoesN == 7)
        {
            shtanSPR.sprite=militarySSPR;
            ObuvInv.sprite=militarySSPR;
            ShtanIMG=militarySSPR;
        }
        if (shoesN == 8)
        {
            shtanSPR.sprite=policeSPR;
            ObuvInv.sprite=policeSPR;
            ShtanIMG=policeSPR;
        }
        if (shoesN == 9)
        {
            shtanSPR.sprite=punkSSPR;
            ObuvInv.sprite=punkSSPR;
            ShtanIMG=punkSSPR;
        }
        if (shoesN == 10)
        {
            shtanSPR.sprite=prisonSH;
            ObuvInv.sprite=prisonSH;
            ShtanIMG=prisonSH;
        }
        if (shoesN == 11)
        {
            shtanSPR.sprite=ArmSHspr;
            ObuvInv.sprite=ArmSHspr;
            ShtanIMG=ArmSHspr;
        }
        if (shoesN == 12)
        {
            shtanSPR.sprite=BadDesSHspr;
            ObuvInv.sprite=BadDesSHspr;
            ShtanIMG=BadDesSHspr;
        }
        if (shoesN == 13)
        {
            shtanSPR.sprite=ColoredSH;
            ObuvInv.sprite=ColoredSH;
            ShtanIMG=ColoredSH;
        }
        if (shoesN == 14)
        {
            shtanSPR.sprite=HeavARMsh;
            ObuvInv.sprite=HeavARMsh;
            ShtanIMG=HeavARMsh;
        }
        if (shoesN == 15)
        {
            shtanSPR.sprite=SpudiSHspr;
            ObuvInv.sprite=SpudiSHspr;
            ShtanIMG=SpudiSHspr;
        }
        if (shoesN == 16)
        {
            shtanSPR.sprite=USSRshSpr;
            ObuvInv.sprite=USSRshSpr;
            ShtanIMG=USSRshSpr;
        }


        // legsN 1..16 sets obuvSPR and ObuvIMG.
        if (legsN == 1)
        {
            obuvSPR.sprite=brownSPR;
            ObuvInv.sprite=brownSPR;
            ObuvIMG=brownSPR;
        }
        if (legsN == 2)
        {
            obuvSPR.sprite=kediSPR;
            ObuvInv.sprite=kediSPR;
            ObuvIMG=kediSPR;
        }
        if (legsN == 3)
        {
            obuvSPR.sprite=krossiSPR;
            ObuvInv.sprite=krossiSPR;
            ObuvIMG=krossiSPR;
        }
        if (legsN == 4)
        {
            obuvSPR.sprite=rezinaSPR;
            ObuvInv.sprite=rezinaSPR;
            ObuvIMG=rezinaSPR;
        }
        if (legsN == 5)
        {
            obuvSPR.sprite=shlepkSPR;
            ObuvInv.sprite=shlepkSPR;
            ObuvIMG=shlepkSPR;
        }
        if (legsN == 6)
        {
            obuvSPR.sprite=valenkiSPR;
            ObuvInv.sprite=valenkiSPR;
            ObuvIMG=valenkiSPR;
        }
        if (legsN == 7)
        {
            obuvSPR.sprite=BadDesOb;
            ObuvInv.sprite=BadDesOb;
            ObuvIMG=BadDesOb;
        }
        if (legsN == 8)
        {
            obuvSPR.sprite=fakelOB;
            ObuvInv.sprite=fakelOB;
            ObuvIMG=fakelOB;
        }
        if (legsN == 9)
        {
            obuvSPR.sprite=FunnyOb;
            ObuvInv.sprite=FunnyOb;
            ObuvIMG=FunnyOb;
        }
        if (legsN == 10)
        {
            obuvSPR.sprite=HeavyArOb;
            ObuvInv.sprite=HeavyArOb;
            ObuvIMG=HeavyArOb;
        }
        if (legsN == 11)
        {
            obuvSPR.sprite=krossi2OB;
            ObuvInv.sprite=krossi2OB;
            ObuvIMG=krossi2OB;
        }
        if (legsN == 12)
        {
            obuvSPR.sprite=lizzOB;
            ObuvInv.sprite=lizzOB;
            ObuvIMG=lizzOB;
        }
        if (legsN == 13)
        {
            obuvSPR.sprite=smileOB;
            ObuvInv.sprite=smileOB;
            ObuvIMG=smileOB;
        }
        if (legsN == 14)
        {
            obuvSPR.sprite=spudiOB;
            ObuvInv.sprite=spudiOB;
            ObuvIMG=spudiOB;
        }
        if (legsN == 15)
        {
            obuvSPR.sprite=sunOB;
            ObuvInv.sprite=sunOB;
            ObuvIMG=sunOB;
        }
        if (legsN == 16)
        {
            obuvSPR.sprite=USSRob;
            ObuvInv.sprite=USSRob;
            ObuvIMG=USSRob;
        }



        // weapN 1..26 sets the weapon sprite. Numbers 12..20 use the firearm sprites declared near
        // the top.
        if (weapN == 1)
        {
            weaponSPR.sprite=viliSPR;
            WeaponInv.sprite=viliSPR;
            WeaponIMG=viliSPR;
        }
        if (weapN == 2)
        {
            weaponSPR.sprite=toporSPR;
            WeaponInv.sprite=toporSPR;
            WeaponIMG=toporSPR;
        }
        if (weapN == 3)
        {
            weaponSPR.sprite=grabliSPR;
            WeaponInv.sprite=grabliSPR;
            WeaponIMG=grabliSPR;
        }
        if (weapN == 4)
        {
            weaponSPR.sprite=lopataSPR;
            WeaponInv.sprite=lopataSPR;
            WeaponIMG=lopataSPR;
        }
        if (weapN == 5)
        {
            weaponSPR.sprite=pilaSPR;
            WeaponInv.sprite=pilaSPR;
            WeaponIMG=pilaSPR;
        }
        if (weapN == 6)
        {
            weaponSPR.sprite=kosaSPR;
            WeaponInv.sprite=kosaSPR;
            WeaponIMG=kosaSPR;
        }
        if (weapN == 7)
        {
            weaponSPR.sprite=shotgunSPR;
            WeaponInv.sprite=shotgunSPR;
            WeaponIMG=shotgunSPR;
        }
        if (weapN == 8)
        {
            weaponSPR.sprite=kitchenkniveSPR;
            WeaponInv.sprite=kitchenkniveSPR;
            WeaponIMG=kitchenkniveSPR;
        }
        if (weapN == 9)
        {
            weaponSPR.sprite=nozhnicSPR;
            WeaponInv.sprite=nozhnicSPR;
            WeaponIMG=nozhnicSPR;
        }
        if (weapN == 10)
        {
            weaponSPR.sprite=otkrivatelSPR;
            WeaponInv.sprite=otkrivatelSPR;
            WeaponIMG=otkrivatelSPR;
        }
        if (weapN == 11)
        {
            weaponSPR.sprite=penSPR;
            WeaponInv.sprite=penSPR;
            WeaponIMG=penSPR;
        }
        if (weapN == 12)
        {
            weaponSPR.sprite=mauzerSPR;
            WeaponInv.sprite=mauzerSPR;
            WeaponIMG=mauzerSPR;
        }
        if (weapN == 13)
        {
            weaponSPR.sprite=Ak47SPR;
            WeaponInv.sprite=Ak47SPR;
            WeaponIMG=Ak47SPR;
        }
        if (weapN == 14)
        {
            weaponSPR.sprite=RuzhSPR;
            WeaponInv.sprite=RuzhSPR;
            WeaponIMG=RuzhSPR;
        }
        if (weapN == 15)
        {
            weaponSPR.sprite=TokarevSPR;
            WeaponInv.sprite=TokarevSPR;
            WeaponIMG=TokarevSPR;
        }
        if (weapN == 16)
        {
            weaponSPR.sprite=FedorovSPR;
            WeaponInv.sprite=FedorovSPR;
            WeaponIMG=FedorovSPR;
        }
        if (weapN == 17)
        {
            weaponSPR.sprite=SVDSPR;
            WeaponInv.sprite=SVDSPR;
            WeaponIMG=SVDSPR;
        }
        if (weapN == 18)
        {
            weaponSPR.sprite=MosinaSPR;
            WeaponInv.sprite=MosinaSPR;
            WeaponIMG=MosinaSPR;
        }
        if (weapN == 19)
        {
            weaponSPR.sprite=Ste4kinSPR;
            WeaponInv.sprite=Ste4kinSPR;
            WeaponIMG=Ste4kinSPR;
        }
        if (weapN == 20)
        {
            weaponSPR.sprite=PPSHSPR;
            WeaponInv.sprite=PPSHSPR;
            WeaponIMG=PPSHSPR;
        }
        if (weapN == 21)
        {
            weaponSPR.sprite=dubinaSPR;
            WeaponInv.sprite=dubinaSPR;
            WeaponIMG=dubinaSPR;
        }
        if (weapN == 22)
        {
            weaponSPR.sprite=gusSPR;
            WeaponInv.sprite=gusSPR;
            WeaponIMG=gusSPR;
        }
        if (weapN == 23)
        {
            weaponSPR.sprite=spikeSPR;
            WeaponInv.sprite=spikeSPR;
            WeaponIMG=spikeSPR;
        }
        if (weapN == 24)
        {
            weaponSPR.sprite=venikSPR;
            WeaponInv.sprite=venikSPR;
            WeaponIMG=venikSPR;
        }
        if (weapN == 25)
        {
            weaponSPR.sprite=maceSPR;
            WeaponInv.sprite=maceSPR;
            WeaponIMG=maceSPR;
        }
        if (weapN == 26)
        {
            weaponSPR.sprite=swordSPR;
            WeaponInv.sprite=swordSPR;
            WeaponIMG=swordSPR;
        }




        // Both are multipliers, so 0 would cancel all damage taken or all healing. 1 is neutral.
        if (berserk == 0){
            berserk = 1;
        }
        if (regenCH == 0) {
            regenCH = 1;
        }
        // The bush list must hold at least one object, because thiskust starts as kust[0].
        item=GameObject.FindGameObjectsWithTag("item");
        kust=GameObject.FindGameObjectsWithTag("kust");
        regens= GameObject.FindGameObjectsWithTag("regen");
        thiskust=kust[0];
        skillpointTXT.text=skillpoint + " очков";
        // A game saved while standing in a bush stores a stealth total that includes the bush
        // bonus of 2. That bonus is taken back out here, and cleared so Update does not add it.
        if (tempstealth == 2)
        {
            stealth -= tempstealth;
            tempstealth = 0;
        }
 // Shows the run score kept in TraelHelper.
 CrapTXT.text=((int)TraelHelper.score).ToString();
    }
    /// <summary>
    /// Ends the combat cooldown and the damage vignette. It is scheduled 0.4 seconds after a
    /// contact, and by Update whenever hurt is set with no call pending.
    /// </summary>
    public void stophurt(){
    dameff.enabled=false;
        hurt=false;
    }
    /// <summary>
    /// Resolves one exchange with a touching enemy from TraelHelper.RoomEn; nothing happens while
    /// hurt is set. The player's attack comes first, then the enemy's reply, each with its own
    /// random rolls. The enemy's enscr component supplies def, atk, dam, hp and atkB. An enemy with
    /// atkB false is always hit, for bonus damage.
    /// </summary>
    public void OnCollisionStay(Collision coll)
    {
        for (i=0; i<TraelHelper.RoomEn.Count; i++)
        {
            if (coll.gameObject==TraelHelper.RoomEn[i]&&hurt == false)
            {

        thsenemy=TraelHelper.RoomEn[i];
        st2=TraelHelper.RoomEn[i].GetComponent<enscr>();
        Invoke("stophurt", 0.4f);
        // A non-attacking enemy is always hit, since 999 beats any roll of 1..99.
        if (st2.atkB==false)
        {
            chancetohit=999;
            chancen=0;
        }
        if (garantatk==true)
        {
            chancetohit=999;
        }

        // Example: atk 14 against def 10 gives 50 + 4*3 = 62 percent. atk 4 against def 10 gives
        // 32. The result is kept within 20..80.
        if (garantatk==false&&st2.atkB==true)
                {
                    chancetohit = (50 + (atk - st2.def)*3);
                    if (chancetohit < 20) {
                        chancetohit = 20;
                    }
                    if (chancetohit > 80) {
                        chancetohit = 80;
                    }
                    ChanceToHitTXT.text = ((int)chancetohit).ToString() + "%";
                }
                // Random.Range(1, 100) returns 1..99, so a chance of 62 lands on 62 of 99 rolls.
                if (chancetohit >= UnityEngine.Random.Range(1, 100))
                {
                    // This is a double-damage cycle. Starting from doubleC 0, the 5th hit deals
                    // dam*2 and the 6th rebuilds dam from its parts and sets doubleC to 1. After that, every
                    // 4th further hit is doubled (doubleC 2,3,4,5).
                    if (doubleD == 1)
                    {
                        doubleC++;
                        if (doubleC == 5)
                        {
                            dam=dam*2;
                        }
                        if (doubleC == 6)
                        {
                        doubleC=1;
                        dam=(Cdam + Odam + WBdam + Jdam + Hdam + Bdam + Fdam)*damModif;
                        }
                    }
                    // Hit on an attacking enemy: plain dam, plus a possible burn.
                    if (st2.atkB==true)
                    {
                        GameObject a = Instantiate(enblood, new Vector3(TraelHelper.RoomEn[i].transform.position.x, -5.5f, TraelHelper.RoomEn[i].transform.position.z+0.14f), Quaternion.Euler(270, 0, 0));
                        Destroy(a, 2);
                    st2.hp=st2.hp-dam;
                    // Burn proc: 55 > roll succeeds on rolls 1..54. Each proc adds 1 Burning,
                    // another if poison > 1 and one more if poison > 2, and attaches a burning
                    // effect to the enemy with unit scale.
                    if (poison > 0) {
                            if (55 > UnityEngine.Random.Range(1, 100))
                            {
                                st2.Burning = st2.Burning + 1;
                                if (poison > 1)
                                {
                                    st2.Burning = st2.Burning + 1;
                                }
                                if (poison > 2)
                                {
                                    st2.Burning = st2.Burning + 1;
                                }

                                GameObject fire = Instantiate(burning, new Vector3(transform.position.x, -5.5f, transform.position.z),Quaternion.Euler(270,0,0));
                                fire.transform.parent = TraelHelper.RoomEn[i].transform;
                                fire.transform.localScale=Vector3.one;
                                fire.transform.localPosition = new Vector3(-0.15f, 1, 45000);
                            }
                        }
                        hurt = true;
                        st2.hurt = true;
                    }
                    // Hit on an enemy that was not attacking yet.
                    if (st2.atkB==false)
                    {
                        GameObject a = Instantiate(kritpart, new Vector3(TraelHelper.RoomEn[i].transform.position.x, -5.5f, TraelHelper.RoomEn[i].transform.position.z+0.14f), Quaternion.Euler(270, 0, 0));
                        Destroy(a, 2);

                        // With stunback the enemy is stunned and takes dam*3. Because it is now
                        // stunned, the stuned == true branch below also takes dam, so the total is
                        // dam*4; dam 6 removes 24 hp. A target stunned this way makes no reply in
                        // this contact.
                        if (stunback == 1)
                        {
                            st2.stuned = true;
                            st2.stunTimer = 1;
                    st2.hurt=true;
                    hurt=true;
                    st2.hp=st2.hp-dam*3;
                        }
                        // Unstunned target without stunback: it takes dam*1.5, the crit label
                        // shows for 1 second, and the enemy turns to attacking with detectchance
                        // 0. steModif is forced to 1 and normalizeste is scheduled, which ends any
                        // stealth modifier.
                        if (st2.stuned == false) {
                     st2.hp=st2.hp-dam*1.5f;
                    critTXT.enabled = true;
                    Invoke("critTXTV", 1);
                    hurt = true;
                    st2.hurt = true;
                    st2.atkB = true;
                        st2.detectchance=0;
                        KGBist.SetActive(false);
                        steModif=1;
                        Invoke("normalizeste",0.1f);
                        }
                        if (st2.stuned == true)
                        {
                            st2.hp=st2.hp-dam*1;
                    hurt=true;
                    st2.hurt=true;
                        }
                    }
                    // Any landed hit uses up garantatk.
                    garantatk=false;
                st2.hpimg.fillAmount=st2.hp/st2.maxhp;
                    // stunatk stuns the target after the damage and is used up. Because this runs
                    // before the enemy reply, that reply is skipped.
                    if (stunatk == true) {
                        st2.stuned = true;
                        stunatk = false;
                        st2.stunTimer = 1;
                    }
                }

                // The miss effect rolls again on 0..99, separate from the hit roll. With chance 62
                // it shows on rolls 63..99 (37 of 100), whether or not the hit landed.
                if (chancetohit < UnityEngine.Random.Range(0, 100))
                {
                    GameObject a= Instantiate(collparticle, new Vector3(TraelHelper.RoomEn[i].transform.position.x, -5.5f, TraelHelper.RoomEn[i].transform.position.z+0.14f), Quaternion.Euler(270, 0, 0));
                    Destroy(a, 2);
                    hurt=true;
                    st2.hurt=true;
                }


                // Enemy reply. Example: enemy atk 8 against def 12 gives 50 - 12 = 38, shown as a
                // 62% block. Values below 20 are raised to 20, and there is no cap above.
                chancen = (50 + (st2.atk - def)*3);
                if (chancen < 20) {
                    chancen = 20;
                }
ChanceToBlockTXT.text=((int)(100-chancen)).ToString() + "%";
                    // Block and damage use separate rolls, and neither applies to a stunned or
                    // non-attacking enemy. The sneak hit above sets atkB true first, so the enemy
                    // replies in the same contact unless it was stunned.
                    if (chancen < UnityEngine.Random.Range(0, 100)&&st2.stuned==false&&st2.atkB==true)
                    {
                    GameObject a= Instantiate(collparticle, new Vector3(transform.position.x, -5.5f, transform.position.z), Quaternion.Euler(270, 0, 0));
                    Destroy(a, 2);
                    hurt = true;
                    st2.hurt = true;
                    }

                // chancen >= roll on 0..99: a chance of 38 hurts the player on rolls 0..38, 39 of
                // 100.
                if (chancen >= UnityEngine.Random.Range(0, 100) && st2.stuned == false && st2.atkB == true)
                {
                        // avoidD 1 dodges on rolls 0..25. Random.Range(1, 1) returns 1, so damage
                        // taken is st2.dam times berserk; this level also spawns a floating damage
                        // label.
                        if (avoidD == 1)
                        {
                            if (25 >= UnityEngine.Random.Range(0, 100))
                            {
                                GameObject a = Instantiate(dodgeparticle, new Vector3(transform.position.x, -5.5f, transform.position.z - 0.3f), Quaternion.identity);
                                Destroy(a, 2);
                                hurt = true;
                                st2.hurt = true;
                            }
                            else
                            {
                                GameObject a = Instantiate(bloodpart, new Vector3(transform.position.x, -5.5f, transform.position.z), Quaternion.Euler(270, 0, 0));
                                Destroy(a, 2);
                                hp = hp - st2.dam*UnityEngine.Random.Range(1,1)*berserk;
                                GameObject b = Instantiate(StatText,transform.position, Quaternion.identity);
                                b.GetComponent<Text>().text = "HP - " + (st2.dam * UnityEngine.Random.Range(1, 1) * berserk).ToString();
                                hpimg.fillAmount = hp / maxhp;
                                dameff.enabled = true;
                                hurt = true;
                                st2.hurt = true;
                            }
                        }
                        // avoidD 2 dodges on rolls 0..50, 51 of 100. On a failed dodge no floating
                        // label is spawned here.
                        if (avoidD == 2)
                        {
                            if (50 >= UnityEngine.Random.Range(0, 100))
                            {
                                GameObject a = Instantiate(dodgeparticle, new Vector3(transform.position.x, -5.5f, transform.position.z - 0.3f), Quaternion.identity);
                                Destroy(a, 2);
                                hurt = true;
                                st2.hurt = true;
                            }
                            else
                            {
                                GameObject a = Instantiate(bloodpart, new Vector3(transform.position.x, -5.5f, transform.position.z), Quaternion.Euler(270, 0, 0));
                                Destroy(a, 2);
                                hp = hp - st2.dam * UnityEngine.Random.Range(1, 1)*berserk;
                                hpimg.fillAmount = hp / maxhp;
                                dameff.enabled = true;
                                hurt = true;
                                st2.hurt = true;
                            }
                        }
                        // No dodge: st2.dam times berserk on every pass through this branch.
                        if (avoidD == 0)
                        {
                                GameObject a = Instantiate(bloodpart, new Vector3(transform.position.x, -5.5f, transform.position.z), Quaternion.Euler(270, 0, 0));
                                Destroy(a, 2);
                                hp = hp - st2.dam * UnityEngine.Random.Range(1, 1) * berserk;
                                hpimg.fillAmount = hp / maxhp;
                            dameff.enabled = true;
                            hurt = true;
                                st2.hurt = true;
                        }
                        // Any enemy that reached this branch is left attacking, with detectchance
                        // 0.
                        st2.atkB=true;
                        st2.detectchance=0;
                    }
       }

        }
    }
    /// <summary>
    /// Hides the crit label one second after a sneak hit shows it.
    /// </summary>
    void critTXTV()
    {
        critTXT.enabled = false;
    }
    /// <summary>
    /// Applies the offered item. For a firearm it only flags the magcollect reference and shows the
    /// button. Otherwise the item type picks a slot, the item's six stats are copied into that
    /// slot's fields, its sprite goes to the character and inventory, the item is destroyed, and
    /// the totals are rebuilt from their parts.
    /// </summary>
    public void Equip()
    {
        itemfound.SetActive(false);
        if (firearmed)
        {
        st679.pressed=true;
        EquipBtn.SetActive(true);
        }
        if (!firearmed)
        {
        item=GameObject.FindGameObjectsWithTag("item");
        st3=thisitem.GetComponent<itemscr>();
        // Headwear fills the H-prefixed fields and hatN, and its description is saved to
        // PlayerPrefs at once.
        if (st3.type == "Headwear")
        {
PlayerPrefs.SetString("hatDiscrPR",st3.FinalDiscr);
hatDiscr.discrS=st3.FinalDiscr;
            // Sprites are read before Destroy. Destroy takes effect at the end of the frame, so
            // st3 stays readable for the perk and number checks below.
            hatSPR.sprite=thisitem.GetComponent<SpriteRenderer>().sprite;
            HeadwearInv.sprite = thisitem.GetComponent<SpriteRenderer>().sprite;
            HeadwearIMG = thisitem.GetComponent<SpriteRenderer>().sprite;
            Hspeed = st3.speed;
            Hatk = st3.atk;
            Hdef = st3.def;
            Hmaxhp = st3.maxhp;
            Hdam = st3.dam;
            Hstealth = st3.stealth;
            hatN=st3.number;
            Destroy(thisitem);
            thisitem = null;
        }
        if (st3.type == "Body")
        {
PlayerPrefs.SetString("bodyDiscrPR",st3.FinalDiscr);
bodyDiscr.discrS=st3.FinalDiscr;
            bodyN=st3.number;
            bodySPR.sprite=thisitem.GetComponent<SpriteRenderer>().sprite;
            BodyInv.sprite = thisitem.GetComponent<SpriteRenderer>().sprite;
            BodyIMG = thisitem.GetComponent<SpriteRenderer>().sprite;
            Bspeed = st3.speed;
            Batk = st3.atk;
            Bdef = st3.def;
            Bmaxhp = st3.maxhp;
            Bdam = st3.dam;
            Bstealth = st3.stealth;
            Destroy(thisitem);
            thisitem = null;
        }
        // Shtan sets shoesN and the F-prefixed fields, and writes ObuvInv.
        if (st3.type == "Shtan")
        {
PlayerPrefs.SetString("shtanDiscrPR",st3.FinalDiscr);
shtanDiscr.discrS=st3.FinalDiscr;
            shoesN = st3.number;
            shtanSPR.sprite = thisitem.GetComponent<SpriteRenderer>().sprite;
            ObuvInv.sprite = thisitem.GetComponent<SpriteRenderer>().sprite;
            ShtanIMG = thisitem.GetComponent<SpriteRenderer>().sprite;
            Fspeed = st3.speed;
            Fatk = st3.atk;
            Fdef = st3.def;
            Fmaxhp = st3.maxhp;
            Fdam = st3.dam;
            Fstealth = st3.stealth;
            Destroy(thisitem);
            thisitem = null;
        }
        // Obuv sets legsN and the O-prefixed fields, and writes ShtanInv.
        if (st3.type == "Obuv")
        {
PlayerPrefs.SetString("obuvDiscrPR",st3.FinalDiscr);
obuvDiscr.discrS=st3.FinalDiscr;
            legsN = st3.number;
            obuvSPR.sprite = thisitem.GetComponent<SpriteRenderer>().sprite;
            ShtanInv.sprite = thisitem.GetComponent<SpriteRenderer>().sprite;
            ObuvIMG = thisitem.GetComponent<SpriteRenderer>().sprite;
            Ospeed = st3.speed;
            Oatk = st3.atk;
            Odef = st3.def;
            Omaxhp = st3.maxhp;
            Odam = st3.dam;
            Ostealth = st3.stealth;
            Destroy(thisitem);
            thisitem = null;
        }
        // Jewelry sets no number and saves no description; only its J-prefixed stats and images
        // change.
        if (st3.type == "Jewelry")
        {
            JewelryInv.sprite = thisitem.GetComponent<SpriteRenderer>().sprite;
            JewelryIMG = thisitem.GetComponent<SpriteRenderer>().sprite;
            Jspeed = st3.speed;
            Jatk = st3.atk;
            Jdef = st3.def;
            Jmaxhp = st3.maxhp;
            Jdam = st3.dam;
            Jstealth = st3.stealth;
            Destroy(thisitem);
            thisitem = null;
        }
        // Weapon damage goes to WBdam, the field the damage sums read.
        if (st3.type == "Weapon")
        {
PlayerPrefs.SetString("weaponDiscrPR",st3.FinalDiscr);
weaponDiscr.discrS=st3.FinalDiscr;
            weapN = st3.number;
            weaponSPR.sprite = thisitem.GetComponent<SpriteRenderer>().sprite;
            WeaponInv.sprite = thisitem.GetComponent<SpriteRenderer>().sprite;
            WeaponIMG = thisitem.GetComponent<SpriteRenderer>().sprite;
            Wspeed = st3.speed;
            Watk = st3.atk;
            Wdef = st3.def;
            Wmaxhp = st3.maxhp;
            WBdam = st3.dam;
            Wstealth = st3.stealth;
            Destroy(thisitem);
            thisitem = null;
        }


        // speed, atk and def are rebuilt here; maxhp, dam and stealth follow after the perk steps.
        speed =(Cspeed + Ospeed + Wspeed + Jspeed + Hspeed + Bspeed + Fspeed)*spdModif*runspeed;
        atk = (Catk + Oatk + Watk + Jatk + Hatk + Batk + Fatk)*atkModif;
        def = (Cdef + Odef + Wdef + Jdef + Hdef + Bdef + Fdef)*defModif;
        // perkNomer 16..25 and item numbers 1, 4, 6, 8, 24 and 25 each set a DonDestr flag.
        if (st3.perkNomer == 16)
        {
            DonDestr.ac56=1;
        }
        if (st3.perkNomer == 17)
        {
            DonDestr.ac57=1;
        }
        if (st3.perkNomer == 18)
        {
            DonDestr.ac58=1;
        }
        if (st3.perkNomer == 19)
        {
            DonDestr.ac61=1;
        }
        if (st3.perkNomer == 20)
        {
            DonDestr.ac59=1;
        }
        if (st3.perkNomer == 21)
        {
            DonDestr.ac63=1;
        }
        if (st3.perkNomer == 22)
        {
            DonDestr.ac60=1;
            Debug.Log(DonDestr.ac60);
        }
        if (st3.perkNomer == 23)
        {
            DonDestr.ac64=1;
        }
        if (st3.perkNomer == 24)
        {
            DonDestr.ac62=1;
        }
        if (st3.perkNomer == 25)
        {
            DonDestr.ac55=1;
        }
        if (st3.number == 1)
        {
            DonDestr.ac21=1;
        }
        if (st3.number == 8)
        {
            DonDestr.ac23=1;
        }
        if (st3.number == 25)
        {
            DonDestr.ac24=1;
        }
        if (st3.number == 24)
        {
            DonDestr.ac25=1;
        }
        if (st3.number == 4)
        {
            DonDestr.ac22=1;
        }
        if (st3.number == 6)
        {
            DonDestr.ac3=1;
        }


        // A perk item raises perkkolvo. If the count is 1..5 and that slot does not already hold
        // this perk, the perk icon is shown there. Slots sit 80 units apart, from x -360 to -40,
        // so a sixth perk gets no slot.
        if (st3.perkNomer!=0)
        {
            st11.perkkolvo++;
            if (st11.perkkolvo == 1&&st11.slot1!=st3.perkNomer) {
                st11.slot1=st3.perkNomer;
                st11.perkSlots[st11.slot1].SetActive(true);
                st11.perkSlots[st11.slot1].transform.localPosition=new Vector3(-360,-234,0);
            }
            if (st11.perkkolvo == 2 && st11.slot2 != st3.perkNomer) {
                st11.slot2=st3.perkNomer;
                st11.perkSlots[st11.slot2].SetActive(true);
                st11.perkSlots[st11.slot2].transform.localPosition=new Vector3(-280,-234,0);
            }
            if (st11.perkkolvo == 3 && st11.slot3 != st3.perkNomer) {
                st11.slot3=st3.perkNomer;
                st11.perkSlots[st11.slot3].SetActive(true);
                st11.perkSlots[st11.slot3].transform.localPosition=new Vector3(-200,-234,0);
            }
            if (st11.perkkolvo == 4 && st11.slot4 != st3.perkNomer) {
                st11.slot4=st3.perkNomer;
                st11.perkSlots[st11.slot4].SetActive(true);
                st11.perkSlots[st11.slot4].transform.localPosition=new Vector3(-120,-234,0);
            }
            if (st11.perkkolvo == 5 && st11.slot5 != st3.perkNomer) {
                st11.slot5=st3.perkNomer;
                st11.perkSlots[st11.slot5].SetActive(true);
                st11.perkSlots[st11.slot5].transform.localPosition=new Vector3(-40,-234,0);
            }
 
        }

        // Under ONELIFE, maxhp and hp stay as they are. Otherwise maxhp is rebuilt and hp rises by
        // the new item's full maxhp; hp 20 with an item maxhp of 5 gives 25.
        if (PlayerPrefs.GetInt("ONELIFE") == 0)
        {
        maxhp = (Cmaxhp + Omaxhp + Wmaxhp + Jmaxhp + Hmaxhp + Bmaxhp + Fmaxhp);
        hp=hp+st3.maxhp;
        hpimg.fillAmount=hp/maxhp;
        }
        dam=(Cdam + Odam + WBdam + Jdam + Hdam + Bdam + Fdam)*damModif;
        // Stealth adds steModif instead of multiplying. The Update sum adds tempstealth back next
        // frame.
        stealth = Cstealth + Ostealth + Wstealth + Jstealth + Hstealth + Bstealth + Fstealth+steModif;
        }
    }
    /// <summary>
    /// Declines the offer. was1 stays set so Update does not offer the same item again until the
    /// player moves 0.6 units away; then the panel closes.
    /// </summary>
    public void No()
    {
        st3=thisitem.GetComponent<itemscr>();
        st3.was1=true;
        st3=null;
        itemfound.SetActive(false);
    }
    /// <summary>
    /// Unlocks the offered item by taking its unlockPrice from TraelHelper.score. The unlock is
    /// stored in PlayerPrefs under the item's object name, and the panel switches from the closed
    /// view to the opened view.
    /// </summary>
    public void unlck()
    {
    st3=thisitem.GetComponent<itemscr>();
        st3.opened = 1;
        TraelHelper.score -= st3.unlockPrice;
        CrapTXT.text=((int)TraelHelper.score).ToString();
        st3.stop.SetActive(false);
        st3.priceTXT.enabled = false;
        PlayerPrefs.SetInt(st3.transform.name, 1);
        ClosedItem.SetActive(false);
        OpenedItem.SetActive(true);

    }
    /// <summary>
    /// Sells instead of equipping. A firearm adds the magcollect price and flags it sold; a normal
    /// item adds its price and is destroyed. The item list is fetched again afterwards.
    /// </summary>
    public void Trash()
    {
        if (firearmed)
        {
        rubli=rubli+st679.price;
        st679.sellthis=true;
        RublTXT.text = ((int)rubli).ToString();
        st679=null;
        }
        // With no item offered, only the panel closes.
        if (thisitem == null)
        {
        itemfound.SetActive(false);
        st3=null;
        item=GameObject.FindGameObjectsWithTag("item");
        }
        if (!firearmed&&thisitem != null)
        {
        st3=thisitem.GetComponent<itemscr>();
        rubli=rubli+st3.price;
        itemfound.SetActive(false);
        st3=null;
        RublTXT.text = ((int)rubli).ToString();
        Destroy(thisitem);
        item=GameObject.FindGameObjectsWithTag("item");
        }
    }
    /// <summary>
    /// Clears the bush bonus. Update schedules this 0.25 seconds after the player leaves a bush.
    /// </summary>
    void tstfalse()
    {
        tempstealth = 0;
    }
    /// <summary>
    /// Update invokes this 3 seconds after caninvis goes false.
    /// </summary>
    void invisok()
    {
    caninvis=true;
    }
    public GameObject MapUI;
    /// <summary>
    /// Used while WingedDoomScr.nearbird holds: false hides the map on that frame and true shows
    /// it. Update then sets it to true.
    /// </summary>
    public bool mapn;
    public int roomnumb;
    public Text GameText;
    public GameObject ClosedItem;
    public GameObject OpenedItem;
    public Text CrapTXT;


    public Text arATK2;
    public Text arDEF2;
    public Text arDAM2;
    public Text arHP2;
    public Text arSTE2;
    public Text arSPD2;
    public Sprite shotgunSPR;
    public Sprite viliSPR;
    public Sprite toporSPR;
    public Sprite lopataSPR;
    public Sprite grabliSPR;
    public Sprite kosaSPR;
    public Sprite pilaSPR;
    public Sprite kitchenkniveSPR;
    public Sprite nozhnicSPR;
    public Sprite otkrivatelSPR;
    public Sprite penSPR;
    public Sprite dubinaSPR;
    public Sprite gusSPR;
    public Sprite spikeSPR;
    public Sprite venikSPR;
    public Sprite maceSPR;
    public Sprite swordSPR;
    public Sprite armor;
    public Sprite baddesign;
    public Sprite heavyARM;
    public Sprite spudimen;
    public Sprite ussr;
    public Sprite welove;
    public Sprite copSPR;
    public Sprite fakelSPR;
    public Sprite flowerSPR;
    public Sprite krestianskoeSPR;
    public Sprite matrosSPR;
    public Sprite militarSPR;
    public Sprite punkSPR;
    public Sprite raveSPR;
    public Sprite rubahaSPR;
    public Sprite prisonSPR;
    public Sprite BadDesOb;
    public Sprite fakelOB;
    public Sprite FunnyOb;
    public Sprite HeavyArOb;
    public Sprite krossi2OB;
    public Sprite lizzOB;
    public Sprite smileOB;
    public Sprite spudiOB;
    public Sprite sunOB;
    public Sprite USSRob;
    public Sprite brownSPR;
    public Sprite kediSPR;
    public Sprite krossiSPR;
    public Sprite rezinaSPR;
    public Sprite shlepkSPR;
    public Sprite valenkiSPR;
    public Sprite BeeHat;
    public Sprite CatHat;
    public Sprite ConHat;
    public Sprite Crownhat;
    public Sprite ProvolkHat;
    public Sprite SpikeHat;
    public Sprite Vantus;
    public Sprite applehatSPR;
    public Sprite gopshapSPR;
    public Sprite kastrulSPR;
    public Sprite kepkaSPR;
    public Sprite paketSPR;
    public Sprite shapkaSPR;
    public Sprite shlypaSPR;
    public Sprite skovorodaSPR;
    public Sprite militarySPR;
    public Sprite ArmSHspr;
    public Sprite BadDesSHspr;
    public Sprite HeavARMsh;
    public Sprite SpudiSHspr;
    public Sprite USSRshSpr;
    public Sprite ColoredSH;
    public Sprite brykiSPR;
    public Sprite fakelSSPR;
    public Sprite funnySPR;
    public Sprite jeansSPR;
    public Sprite krestianinSPR;
    public Sprite militarySSPR;
    public Sprite policeSPR;
    public Sprite punkSSPR;
    public Sprite matrosSSPR;
    public Sprite prisonSH;



    public InventoryDiscr obuvDiscr;
    public InventoryDiscr shtanDiscr;
    public InventoryDiscr weaponDiscr;
    public InventoryDiscr bodyDiscr;
    public InventoryDiscr hatDiscr;
    /// <summary>
    /// Per-frame driver. Steps run in this order: bird and map state, drain, timers, the stealth
    /// sum and modifier timers, time scale, pickups, levelling, menus, item offers, bushes,
    /// movement and facing. Death handling comes last and repeats every frame while hp is 0 or
    /// below.
    /// </summary>
    void Update()
    {
        Debug.Log(endgame);
        Debug.Log(Time.timeScale);
         // Near the bird the player is moved to 999,999,999. The first such frame hides the map
         // because mapn is still false; later frames show the map and close the stats screen.
         if (WingedDoomScr.nearbird)
     {
         if (mapn==false)
         {
        MapUI.SetActive(false);
        GameText.enabled=true;
         }
         if (mapn==true)
         {
        MapUI.SetActive(true);
        on=false;
        GameText.enabled=false;
         }
        transform.position=new Vector3(999,999,999);
        mapn=true;
     }
     if (TraelHelper.danger == true && TraelHelper.firstchoice == true && WingedDoomScr.nearbird == false)
     {
        MapUI.SetActive(false);
     }
     if (hp < 0){
        MapUI.SetActive(false);
        nearboss=false;
     }

// ADREN drains a ten-thousandth of maxhp per unpaused frame, so the loss depends on frame rate.
// Example: maxhp 30 loses 0.003 per frame, 0.18 per second at 60 frames.
if (PlayerPrefs.GetInt("ADREN")==1&&Time.timeScale==1)
{
    hp=hp-maxhp/10*0.001f;
    hpimg.fillAmount=hp/maxhp;
}


        // A new stopbabah timer starts as soon as the last one has fired. babah is therefore
        // cleared on a repeating babahtime cycle, not babahtime after it was set.
        if (IsInvoking("stopbabah") == false && st356 != null){
            Invoke("stopbabah",st356.babahtime);
        }
        // Standing within 2.1 units of leninHead or leninTorso sets the matching DonDestr flag.
        if (Vector3.Distance(transform.position, leninHead.transform.position) < 2.1f)
        {
            DonDestr.ac5=1;
        }
        if (Vector3.Distance(transform.position, leninTorso.transform.position) < 2.1f)
        {
            DonDestr.ac6=1;
        }
// caninvis returns to true 3 seconds after it goes false.
if (caninvis==false){
        if (!IsInvoking("invisok"))
        {
            Invoke ("invisok", 3f);
        }
        }
        if (hurt == true)
        {
            restoreonhit=true;
        }
        if (hurt == false)
        {
            restoreonhit=false;
        }
        // Stealth is rebuilt every frame from its parts, the bush bonus and steModif, so a direct
        // write elsewhere lasts one frame at most.
        stealth = Cstealth + Ostealth + Wstealth + Jstealth + Hstealth + Bstealth + Fstealth + tempstealth + steModif;
        regens = GameObject.FindGameObjectsWithTag("regen");
        if (skillpoint > 0)
        {
            newlvlTXT.enabled = true;
        }
        // The level-up hint hides when no points are left, when dead or while the stats screen is
        // open. This check runs after the one above, so it wins.
        if(skillpoint <= 0 || hp <= 0 || on==true) {
            newlvlTXT.enabled = false;
        }
        // Modifier timers: a modifier other than 1 with no reset pending schedules the matching
        // normalize call after its SkillTimer delay, shows the modifier in debuffTXT (red below 1,
        // green otherwise) and applies it. Example: atkModif 0.5 over parts summing to 20 shows
        // ATK *0.5 in red and atk 10 until normalizeatk runs.
        if (atkModif != 1 && IsInvoking("normalizeatk") == false)
        {
            Invoke("normalizeatk", SkillTimer.normatk);
            debuffTXT.text = "ATK *" + atkModif.ToString();
            if (atkModif < 1) {
                debuffTXT.color = Color.red;
            }
            if (atkModif >= 1) {
                debuffTXT.color = Color.green;
            }
            atk = (Catk + Oatk + Watk + Jatk + Hatk + Batk + Fatk)*atkModif;
            atktxt.text = ((int)atk).ToString();
        }
        if (defModif != 1 && IsInvoking("normalizedef") == false)
        {
            Invoke("normalizedef", SkillTimer.normdef);
            debuffTXT.text = "DEF *" + defModif.ToString();
            if (defModif < 1) {
                debuffTXT.color = Color.red;
            }
            if (defModif >= 1) {
                debuffTXT.color = Color.green;
            }
            def = (Cdef + Odef + Wdef + Jdef + Hdef + Bdef + Fdef)*defModif;
            deftxt.text = ((int)def).ToString();
        }
        if (steModif != 1 && IsInvoking("normalizeste") == false)
        {
            Invoke("normalizeste", SkillTimer.normste);
            debuffTXT.text = "STE *" + steModif.ToString();
            if (steModif < 1) {
                debuffTXT.color = Color.red;
            }
            if (steModif >= 1) {
                debuffTXT.color = Color.green;
            }
            // On the frame the timer starts, this overwrites the per-frame sum above and leaves
            // out tempstealth.
            stealth = Cstealth + Ostealth + Wstealth + Jstealth + Hstealth + Bstealth + Fstealth+steModif;
            stetxt.text = ((int)stealth).ToString(); 
        }
        if (spdModif != 1 && IsInvoking("normalizespd") == false)
        {
            Invoke("normalizespd", SkillTimer.normspd);
            debuffTXT.text = "SPD *" + spdModif.ToString();
            if (spdModif < 1) {
                debuffTXT.color = Color.red;
            }
            if (spdModif >= 1) {
                debuffTXT.color = Color.green;
            }
            speed = (Cspeed + Ospeed + Wspeed + Jspeed + Hspeed + Bspeed + Fspeed)*spdModif*runspeed;
            spetxt.text = ((int)speed).ToString();
        }
        if (damModif != 1 && IsInvoking("normalizedam") == false)
        {
            Invoke("normalizedam", SkillTimer.normdam);
            debuffTXT.text = "DAM *" + damModif.ToString();
            if (damModif < 1) {
                debuffTXT.color = Color.red;
            }
            if (damModif >= 1) {
                debuffTXT.color = Color.green;
            }
            dam = (Cdam + Odam + WBdam + Jdam + Hdam + Bdam + Fdam)*damModif;
            damtxt.text = ((int)dam).ToString();
        }
        // Update restores time only with the stats screen and quit menu closed, hp above 0 and
        // endgame false. The quit menu check below can pause it again in the same frame.
        if (on == true)
        {
            Time.timeScale = 0;
        }
        if (on == false && hp > 0 && endgame == false && qu == false)
        {
            Time.timeScale = 1;
        }
        // Pickups: a regen object within 0.3 units is taken according to the flags on its
        // RegenPrice, and price is the amount for each kind.
        for (int z = 0; z < regens.Length; z++)
        {
            if (regens.Length != 0 && regens[z] != null && Vector3.Distance(transform.position, regens[z].transform.position) < 0.3)
            {
                RegenPrice st100=regens[z].GetComponent<RegenPrice>();
                // tvcrap pickups that allow picking add price to both the run score and Aslava,
                // save the score at once and show the amount in black.
                if (st100.tvcrap == true && st100.canpick == true)
                {
                        GameObject a= Instantiate(st100.collectsound, new Vector3(transform.position.x, -5.5f, transform.position.z + 0.14f), Quaternion.Euler(270, 0, 0));
                        Destroy(a, 2);
                    TraelHelper.score = TraelHelper.score + st100.price;
                    Aslava = Aslava + st100.price;
                    PlayerPrefs.SetFloat("scorePR", TraelHelper.score);
                    GameObject b = Instantiate(StatText, new Vector3(transform.position.x + UnityEngine.Random.Range(-0.2f, 0.2f), transform.position.y + UnityEngine.Random.Range(-0.2f, 0.2f), transform.position.z + UnityEngine.Random.Range(-0.2f, 0.2f)), Quaternion.identity);
                    b.GetComponent<Text>().text = ((int)st100.price).ToString();
                    b.GetComponent<Text>().color = Color.black;
                    Destroy(regens[z]);
                    CrapTXT.text=((int)TraelHelper.score).ToString();
                }
                // With ZOZH or VANPA on, health pickups are still consumed but restore nothing and
                // show no gain.
                if (st100.hpup == true)
                {
                    if (PlayerPrefs.GetInt("ZOZH") == 0&&PlayerPrefs.GetInt("VANPA") == 0)
                    {
                        // Example: price 5.7 and regenCH 1.5 add 8.55 hp, while the label casts
                        // price first and shows 7.5.
                        hp = hp + st100.price*regenCH;
                        GameObject b = Instantiate(StatText, transform.position, Quaternion.identity);
                        b.GetComponent<Text>().text = "HP + " + ((int)st100.price*regenCH).ToString();
                        b.GetComponent<Text>().color = Color.green;
                    }
                        GameObject a= Instantiate(st100.collectsound, new Vector3(transform.position.x, -5.5f, transform.position.z + 0.14f), Quaternion.Euler(270, 0, 0));
                        Destroy(a, 2);
                    hpimg.fillAmount = hp / maxhp;
                    RublTXT.text = ((int)rubli).ToString();
                    Destroy(regens[z]);
                }
                if (st100.atkup == true)
                {
                    // atkup raises the base Catk and reapplies atkModif. A price of 0 or below
                    // shows the label in red.
                    Catk = Catk + st100.price;
                    atk = (Catk + Oatk + Watk + Jatk + Hatk + Batk + Fatk)*atkModif;
                    GameObject a= Instantiate(st100.collectsound, new Vector3(transform.position.x, -5.5f, transform.position.z + 0.14f), Quaternion.Euler(270, 0, 0));
                    Destroy(a, 2);
                    hpimg.fillAmount = hp / maxhp;
                    RublTXT.text = ((int)rubli).ToString();
                    GameObject b = Instantiate(StatText, transform.position, Quaternion.identity);
                    b.GetComponent<Text>().text = "ATK + " + ((int)st100.price).ToString();
                    if (st100.price > 0)
                    {
                        b.GetComponent<Text>().color = Color.green;
                    }
                    if (st100.price <= 0)
                    {
                        b.GetComponent<Text>().color = Color.red;
                    }
                    Destroy(regens[z]);
                }
                // defup and damup rebuild def and dam as plain sums, without defModif or damModif.
                if (st100.defup == true)
                {
                    Cdef = Cdef + st100.price;
                    def = (Cdef + Odef + Wdef + Jdef + Hdef + Bdef + Fdef);
                    GameObject a= Instantiate(st100.collectsound, new Vector3(transform.position.x, -5.5f, transform.position.z + 0.14f), Quaternion.Euler(270, 0, 0));
                    Destroy(a, 2);
                    hpimg.fillAmount = hp / maxhp;
                    RublTXT.text = ((int)rubli).ToString();
                    GameObject b = Instantiate(StatText, transform.position, Quaternion.identity);
                    b.GetComponent<Text>().text = "DEF + " + ((int)st100.price).ToString();
                    if (st100.price > 0)
                    {
                        b.GetComponent<Text>().color = Color.green;
                    }
                    if (st100.price <= 0)
                    {
                        b.GetComponent<Text>().color = Color.red;
                    }
                    Destroy(regens[z]);
                }
                if (st100.damup == true)
                {
                    Cdam = Cdam + st100.price;
                    dam = (Cdam + Odam + WBdam + Jdam + Hdam + Bdam + Fdam);
                    DonDestr.ac13=1;
                    GameObject a= Instantiate(st100.collectsound, new Vector3(transform.position.x, -5.5f, transform.position.z + 0.14f), Quaternion.Euler(270, 0, 0));
                    Destroy(a, 2);
                    hpimg.fillAmount = hp / maxhp;
                    RublTXT.text = ((int)rubli).ToString();
                    GameObject b = Instantiate(StatText, transform.position, Quaternion.identity);
                    b.GetComponent<Text>().text = "DAM + " + ((int)st100.price).ToString();
                    if (st100.price > 0)
                    {
                        b.GetComponent<Text>().color = Color.green;
                    }
                    if (st100.price <= 0)
                    {
                        b.GetComponent<Text>().color = Color.red;
                    }
                    Destroy(regens[z]);
                }
                if (st100.rubl == true)
                {
                    // rubl adds a random float in price-5..price+5, both ends included; price 20
                    // gives 15..25.
                    float a1 = UnityEngine.Random.Range(st100.price - 5, st100.price + 5);
                    rubli = rubli + a1;
                    DonDestr.ac12=1;
                    GameObject a= Instantiate(st100.collectsound, new Vector3(transform.position.x, -5.5f, transform.position.z + 0.14f), Quaternion.Euler(270, 0, 0));
                    Destroy(a, 2);
                    hpimg.fillAmount = hp / maxhp;
                    RublTXT.text = ((int)rubli).ToString();
                    GameObject b = Instantiate(StatText, transform.position, Quaternion.identity);
                    b.GetComponent<Text>().text = "RUB + " + ((int)a1).ToString();
                    b.GetComponent<Text>().color = Color.yellow;
                    Destroy(regens[z]);
                }

                // Clamped here, after a pickup, and nowhere else.
                if (hp > maxhp)
                {
                    hp = maxhp;
                }
            }
            if (regens[z] == null)
            {
                regens = GameObject.FindGameObjectsWithTag("regen");
            }
        }
        expimg.fillAmount = (expcur - (lvl - 1) * 100) / (expneed - (lvl - 1) * 100);
        // At most one level per frame, up to level 20. Each level adds 100 to expneed and one
        // skill point. Without ONELIFE, Cmaxhp grows by 4, or by 2 for Strelok along with 10
        // DogMaxhp. hp itself is not raised; only the bar is refreshed.
        if (expcur >= expneed && lvl < 20)
        {
            lvl++;
            expneed = expneed + 100;
            skillpoint = skillpoint + 1;
            skillpointTXT.text=skillpoint + " очков";
            lvluppart.Play();
            lvlupsound.Play();
            if (PlayerPrefs.GetString("class") != "Strelok" && PlayerPrefs.GetInt("ONELIFE") == 0)
            {
            Cmaxhp = Cmaxhp + 4;
            }
            if (PlayerPrefs.GetString("class") == "Strelok" && PlayerPrefs.GetInt("ONELIFE") == 0)
            {
            Cmaxhp = Cmaxhp + 2;
            DogScr.DogMaxhp = DogScr.DogMaxhp + 10;
            }
            maxhp = (Cmaxhp + Omaxhp + Wmaxhp + Jmaxhp + Hmaxhp + Bmaxhp + Fmaxhp);
        hpimg.fillAmount=hp/maxhp;
        }
        if (on == true && hp > 0)
        {
            statsGB.SetActive(true);
        }
        if (on == false)
        {
            statsGB.SetActive(false);
        }
        // Escape toggles the quit menu while alive and not at game end. The open menu forces time
        // to 0 and closes the stats screen.
        if (Input.GetKeyDown(KeyCode.Escape)&&endgame==false&&hp > 0)
        {
            qu=!qu;
        }
        if (qu==true)
        {
        quitmen.SetActive(true);
            Time.timeScale=0;
            on=false;
            }
            if (qu==false)
            {
                quitmen.SetActive(false);
            }

        // The stats button refreshes all six labels before toggling the screen.
        if (Input.GetButtonDown("stats")&&endgame==false)
        {
            atktxt.text = ((int)atk).ToString();
            deftxt.text = ((int)def).ToString();
            damtxt.text = ((int)dam).ToString();
            heatxt.text = ((int)maxhp).ToString();
            stetxt.text = ((int)stealth).ToString();
            spetxt.text = ((int)speed).ToString();
            on = !on;
        }
        // Item offers: an item within 0.6 units whose was1 is false becomes thisitem and is marked
        // offered. An opened item shows the opened view. A locked one shows the closed view, and
        // the panel itself opens only if TraelHelper.score covers unlockPrice.
        item=GameObject.FindGameObjectsWithTag("item");
        for (int i = 0; i < item.Length; i++)
        {
            if (Vector3.Distance(transform.position, item[i].transform.position) < 0.6 && item[i] != null)
            {
            st3=item[i].GetComponent<itemscr>();
                if (st3.was1 == false)
                {
                if (st3.opened==1)
        {
            ClosedItem.SetActive(false);
            OpenedItem.SetActive(true);
            itemfound.SetActive(true);
        }
        if (st3.opened==0&&st3.unlockPrice<=TraelHelper.score)
        {
            itemfound.SetActive(true);
            ClosedItem.SetActive(true);
            OpenedItem.SetActive(false);
        }
        if (st3.opened==0&&st3.unlockPrice>TraelHelper.score)
        {
            ClosedItem.SetActive(true);
            OpenedItem.SetActive(false);
        }
                st3.was1 = true;
                thisitem = item[i];
                    // The equip button depends on class. Strelok gets it for Headwear and Weapon,
                    // Vor for all but Headwear and Body, and Fighter with KULAKI 1 for all but
                    // Weapon; Ko4ka hides it. Other cases leave the button as it was.
                    if (PlayerPrefs.GetString("class") == "Strelok")
                    {
                        if (st3.type == "Headwear")
                        {
                            EquipBtn.SetActive(true);
                        }
                        if (st3.type == "Body")
                        {
                            EquipBtn.SetActive(false);
                        }
                        if (st3.type == "Shtan")
                        {
                            EquipBtn.SetActive(false);
                        }
                        if (st3.type == "Obuv")
                        {
                            EquipBtn.SetActive(false);
                        }
                        if (st3.type == "Jewelry")
                        {
                            EquipBtn.SetActive(false);
                        }
                        if (st3.type == "Weapon")
                        {
                            EquipBtn.SetActive(true);
                        }
                    }
                    if (PlayerPrefs.GetString("class") == "Vor")
                    {
                        if (st3.type == "Headwear")
                        {
                            EquipBtn.SetActive(false);
                        }
                        if (st3.type == "Body")
                        {
                            EquipBtn.SetActive(false);
                        }
                        if (st3.type == "Shtan")
                        {
                            EquipBtn.SetActive(true);
                        }
                        if (st3.type == "Obuv")
                        {
                            EquipBtn.SetActive(true);
                        }
                        if (st3.type == "Jewelry")
                        {
                            EquipBtn.SetActive(true);
                        }
                        if (st3.type == "Weapon")
                        {
                            EquipBtn.SetActive(true);
                        }
                    }
                    if (PlayerPrefs.GetString("class") == "Fighter"&&PlayerPrefs.GetInt("KULAKI")==1)
                    {
                        if (st3.type == "Headwear")
                        {
                            EquipBtn.SetActive(true);
                        }
                        if (st3.type == "Body")
                        {
                            EquipBtn.SetActive(true);
                        }
                        if (st3.type == "Shtan")
                        {
                            EquipBtn.SetActive(true);
                        }
                        if (st3.type == "Obuv")
                        {
                            EquipBtn.SetActive(true);
                        }
                        if (st3.type == "Jewelry")
                        {
                            EquipBtn.SetActive(true);
                        }
                        if (st3.type == "Weapon")
                        {
                            EquipBtn.SetActive(false);
                        }
                    }
                    if (PlayerPrefs.GetString("class") == "Ko4ka")
                    {
                        EquipBtn.SetActive(false);
                    }
                }
            }
            if (thisitem == null && !firearmed)
            {
                itemfound.SetActive(false);
            }
            // Moving 0.6 units or more from the offered item clears was1 and hides the panel, so
            // coming back offers it again.
            if(thisitem != null && Vector3.Distance(transform.position, thisitem.transform.position) >= 0.6f && st3.was1==true)
            {
                st3.was1=false;
                itemfound.SetActive(false);
            }
        }

        for (int i = 0; i < kust.Length; i++)
        {
            // Hiding needs the bush within 0.6 units and between 0 and 0.76 units lower in z than
            // the player. inkust stops the sound and bonus from repeating while the player stays
            // inside.
            if (Vector3.Distance(transform.position, kust[i].transform.position) < 0.6f && kust[i].transform.position.z-transform.position.z>-0.76f&& kust[i].transform.position.z-transform.position.z<0f && inkust == false)
            {
                GameObject a= Instantiate(kustsound, new Vector3(transform.position.x, -5.5f, transform.position.z + 0.14f), Quaternion.Euler(270, 0, 0));
                Destroy(a, 2);
                thiskust = kust[i];
                inkust = true;

                tempstealth = 2;
                hidetxt.enabled = true;
            }

            // Leaving is judged only against thiskust, so the bonus ends 0.25 seconds after the
            // player is 0.6 units from that bush.
            if (Vector3.Distance(transform.position, thiskust.transform.position)>=0.6f&&inkust==true)
            {
                inkust = false;
                Invoke("tstfalse", 0.25f);
                hidetxt.enabled = false;
            }
        }
        if (IsInvoking("stophurt") == false&& hurt==true){
            Invoke("stophurt", 0.4f);
        }
        // Example: speed 10 at full stick gives 10*0.12 = 1.2 units per second along that axis.
        // done at 0 stops movement.
        hm = Input.GetAxis("Horizontal") * speed*0.12f*done;
        vm = Input.GetAxis("Vertical") * speed*0.12f*done;
            if (hm != 0 || vm != 0)
            {
        thsAnim.SetBool("walk",true);
        if (steps.isPlaying==false) {
        steps.Play();
        }
            }
            else
            {
        thsAnim.SetBool("walk",false);
        steps.Stop();
        }
        // Velocity is applied only when y sits exactly at -5.74. Otherwise the position is snapped
        // back, and velocity is applied on the next frame.
        if(transform.position.y==-5.74f){
                cc.velocity = new Vector3(hm,0, vm);
                }
         if(transform.position.y!=-5.74f){
             transform.position = new Vector3(transform.position.x, -5.74f, transform.position.z);
                }

        // Facing flips with the sign of horizontal input unless babah holds. With no input the
        // last facing is kept.
        if (hm < 0 && babah==false)
        {
            transform.localScale = new Vector3(-1f, 0.6f, 0.01f);
        }

        if (hm > 0 && babah == false)
        {
            transform.localScale = new Vector3(1f, 0.6f, 0.01f);
        }
        
        // Death clears the room's enemies, shows the game-over screen with the Aslava total, moves
        // the player far away and resets the TraelHelper run state. It repeats every frame while
        // hp stays at 0 or below.
        if (hp <= 0)
        {
            TraelHelper.RoomEn.Clear();
            gamovGB.SetActive(true);
            st1.roomnum=0;
            AslavaTXT.text = ((int)Aslava).ToString()+ " славы";
            on=false;
            mapn=false;
MapUI.SetActive(false);
            transform.position=new Vector3(9999,9999,9999);
    TraelHelper.firstchoice = false;
    TraelHelper.danger = false;
            TraelHelper.score = 0;
        }
    }
    /// <summary>
    /// Starts a fresh run. new at 0 makes the next Awake use the class table, the perk keys and dog
    /// values return to their starting values, Aslava is kept, and scene 1 loads.
    /// </summary>
    public void retrybtn()
    {
        PlayerPrefs.SetInt("new",0);
        TraelHelper.score = 0;
        PlayerPrefs.SetFloat("scorePR", 0);
        TraelHelper.danger = false;
        TraelHelper.firstchoice = false;
        Time.timeScale = 1;
        gamovGB.SetActive(false);
        mapn=true;
        endgame = false;
        PlayerPrefs.SetFloat("DogCOnnectedPr",0);
        PlayerPrefs.SetFloat("NapalmPr",0);
        PlayerPrefs.SetFloat("DogDamPr",1);
        PlayerPrefs.SetFloat("DogMaxhpPr",10);
        PlayerPrefs.SetFloat("damBulletPr",1);
        PlayerPrefs.SetInt("new",0);
        PlayerPrefs.SetFloat("Attack",0);
        PlayerPrefs.SetFloat("Attack (2)",0);
        PlayerPrefs.SetFloat("Attack (3)",0);
        PlayerPrefs.SetFloat("Bait",0);
        PlayerPrefs.SetFloat("Blink",0);
        PlayerPrefs.SetFloat("Charge",0);
        PlayerPrefs.SetFloat("Dam",0);
        PlayerPrefs.SetFloat("Defence",0);
        PlayerPrefs.SetFloat("DogConnect",0);
        PlayerPrefs.SetFloat("DogUron",0);
        PlayerPrefs.SetFloat("DoubleDamage",0);
        PlayerPrefs.SetFloat("Fear",0);
        PlayerPrefs.SetFloat("Fear1",0);
        PlayerPrefs.SetFloat("FireShot",0);
        PlayerPrefs.SetFloat("FlashBomb",0);
        PlayerPrefs.SetFloat("HpUp",0);
        PlayerPrefs.SetFloat("HpUp (1)",0);
        PlayerPrefs.SetFloat("HpUp (2)",0);
        PlayerPrefs.SetFloat("HpUp (3)",0);
        PlayerPrefs.SetFloat("Impact",0);
        PlayerPrefs.SetFloat("Impact (2)",0);
        PlayerPrefs.SetFloat("Regen",0);
        PlayerPrefs.SetFloat("Regen (2)",0);
        PlayerPrefs.SetFloat("ShadowWalk",0);
        PlayerPrefs.SetFloat("Speed",0);
        PlayerPrefs.SetFloat("Stealth",0);
        PlayerPrefs.SetFloat("Stels",0);
        PlayerPrefs.SetFloat("StoneSkin",0);
        PlayerPrefs.SetFloat("StunCrit",0);
        PlayerPrefs.SetFloat("Berserk",0);
        PlayerPrefs.SetFloat("dodge",0);
        PlayerPrefs.SetFloat("AslavaPR", Aslava);
        SceneManager.LoadScene(1);
    }

    /// <summary>
    /// With both DonDestr.ac65 and ac66 at 0, the run is reset in place and the player is moved to
    /// -126, -5.75, -234. If either is 1, the run ends through quitbtn instead.
    /// </summary>
    public void diasableBoss2()
    {
        if (DonDestr.ac65 == 0&&DonDestr.ac66==0)
        {
            BossBeaten4.SetActive(false);
        TraelHelper.RoomEn.Clear();
            st1.roomnum=0;
            on=false;
            mapn=false;
MapUI.SetActive(false);
            transform.position=new Vector3(-126,-5.75f,-234);
    TraelHelper.firstchoice = false;
    TraelHelper.danger = false;
            TraelHelper.score = 0;
        }
        if (DonDestr.ac65 == 1||DonDestr.ac66==1)
        {
            quitbtn();
        }
    }
    /// <summary>
    /// Hides the three boss panels and runs the same reset as death, showing the game-over screen.
    /// </summary>
    public void diasableBoss()
    {
        BossBeaten1.SetActive(false);
        BossBeaten2.SetActive(false);
        BossBeaten3.SetActive(false);
        TraelHelper.RoomEn.Clear();
        gamovGB.SetActive(true);
        st1.roomnum=0;
        AslavaTXT.text = ((int)Aslava).ToString()+ " славы";
        on=false;
        mapn=false;
MapUI.SetActive(false);
        transform.position=new Vector3(9999,9999,9999);
    TraelHelper.firstchoice = false;
    TraelHelper.danger = false;
        TraelHelper.score = 0;
    }
    /// <summary>
    /// Same reset as retrybtn, but it loads scene 0. LoadScene finishes on the next frame, so the
    /// line after it still runs.
    /// </summary>
    public void quitbtn()
    {
        endgame = false;
        PlayerPrefs.SetFloat("DogCOnnectedPr",0);
        PlayerPrefs.SetFloat("NapalmPr",0);
        PlayerPrefs.SetFloat("DogDamPr",1);
        PlayerPrefs.SetFloat("DogMaxhpPr",10);
        PlayerPrefs.SetFloat("damBulletPr",1);
        PlayerPrefs.SetInt("new",0);
        PlayerPrefs.SetFloat("Attack",0);
        PlayerPrefs.SetFloat("Attack (2)",0);
        PlayerPrefs.SetFloat("Attack (3)",0);
        PlayerPrefs.SetFloat("Bait",0);
        PlayerPrefs.SetFloat("Blink",0);
        PlayerPrefs.SetFloat("Charge",0);
        PlayerPrefs.SetFloat("Dam",0);
        PlayerPrefs.SetFloat("Defence",0);
        PlayerPrefs.SetFloat("DogConnect",0);
        PlayerPrefs.SetFloat("DogUron",0);
        PlayerPrefs.SetFloat("DoubleDamage",0);
        PlayerPrefs.SetFloat("Fear",0);
        PlayerPrefs.SetFloat("Fear1",0);
        PlayerPrefs.SetFloat("FireShot",0);
        PlayerPrefs.SetFloat("FlashBomb",0);
        PlayerPrefs.SetFloat("HpUp",0);
        PlayerPrefs.SetFloat("HpUp (1)",0);
        PlayerPrefs.SetFloat("HpUp (2)",0);
        PlayerPrefs.SetFloat("HpUp (3)",0);
        PlayerPrefs.SetFloat("Impact",0);
        PlayerPrefs.SetFloat("Impact (2)",0);
        PlayerPrefs.SetFloat("Regen",0);
        PlayerPrefs.SetFloat("Regen (2)",0);
        PlayerPrefs.SetFloat("ShadowWalk",0);
        PlayerPrefs.SetFloat("Speed",0);
        PlayerPrefs.SetFloat("Stealth",0);
        PlayerPrefs.SetFloat("Stels",0);
        PlayerPrefs.SetFloat("StoneSkin",0);
        PlayerPrefs.SetFloat("StunCrit",0);
        PlayerPrefs.SetFloat("Berserk",0);
        PlayerPrefs.SetFloat("dodge",0);
        PlayerPrefs.SetFloat("AslavaPR", Aslava);
        SceneManager.LoadScene(0);
                TraelHelper.firstchoice = false;
    }
}
