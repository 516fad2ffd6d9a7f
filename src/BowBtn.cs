/*
 * Ranged weapon controller. Awake registers it on the player's MyChar2 and reads the CLOSE perk.
 * Start borrows the player's particles, text and range marker, then loads the napalm flag and
 * bullet damage multiplier, which OnApplicationQuit saves back to PlayerPrefs. Each frame, a left
 * click outside reload fires homing BulletScr bullets at enemies in TraelHelper.RoomEn that are
 * near the cursor and in range, spending ammo from the fill image. Once the image empties, it
 * reloads until full.
 */
using UnityEngine.UI;
using UnityEngine;

public class BowBtn : MonoBehaviour
{
    public Text FT;
    public GameObject ShotSound;
    public AudioSource Recharge;
    public float shotDist;
    public float coold;
    public float WeaponDamage;
    public float babahtime;
    /// <summary>
    /// Fill spent per bullet fired, so the image fill acts as the magazine.
    /// </summary>
    public float emk; //перезарядка

    public Button thsbtn;
    public Image thsimag;

    public bool slct;
    public Texture2D curstrgt;
    public Texture2D cursnrm;
    public enscr st1;
    public BulletScr st2;
    public GameObject bullet;
    public float lifetime;
    public float speed;
    public GameObject player;
    public Text discr;
    public string discrS;

    public MyChar2 st3;
    public ParticleSystem shotP;
    public ParticleSystem dimP;
    public GameObject ShotLight;
    bool reload;
    public Vector3 pos;
    /// <summary>
    /// Static so BulletScr can read it. A value of 1 enables the burning chance on hit.
    /// </summary>
    public static float Napalm;
    private void OnApplicationQuit()
    {
        PlayerPrefs.SetFloat("damBulletPr", MyChar2.BulletDamage);
        PlayerPrefs.SetFloat("NapalmPr", Napalm);
    }
    public GameObject TestEmn;
    public float closePerk;
    public Transform shootRad;
    void Awake()
    {

        player = MyChar2.plr;
        st3 = MyChar2.plr.GetComponent<MyChar2>();
        st3.st356 = this;
        st3.BowGB = this.gameObject;

        if (PlayerPrefs.GetInt("CLOSE") == 1)
        {
            // The perk gives 2, which shrinks range by one unit and doubles reload speed. A
            // missing key reads 0 and gives 1.
            closePerk = 2;
        }
        if (PlayerPrefs.GetInt("CLOSE") == 0)
        {
            closePerk = 1;
        }


    }
    void Start()
    {
        st3.done = 1;
        shootRad = st3.SR;


        shotP = st3.shot;
        dimP = st3.dim;
        FT = st3.FireArmTXT;
        
        Napalm = PlayerPrefs.GetFloat("NapalmPr");
        MyChar2.BulletDamage = PlayerPrefs.GetFloat("damBulletPr");
        // GetFloat returns 0 for a missing key, so a zero multiplier is treated as 1.
        if (MyChar2.BulletDamage == 0f)
        {
            MyChar2.BulletDamage = 1f;
        }
        
    }
    public void pressed()
    {
        slct = true;
    }
    void shot()
    {

    }
    void Update()
    {
        if (st3.hp <= 0)
        {


            Cursor.SetCursor(cursnrm, Vector2.zero, CursorMode.Auto);
        }
        if (slct)
        {
            
            Cursor.SetCursor(curstrgt, Vector2.zero, CursorMode.Auto);
        }
        if (!slct)
        {

            Cursor.SetCursor(cursnrm, Vector2.zero, CursorMode.Auto);
        }



        // reload turns on only when the fill reaches 0 and off only when it reaches 1. A partly
        // filled magazine keeps whichever state it had.
        if (thsimag.fillAmount == 1)
        {
            reload = false;
        }

        if (thsimag.fillAmount <= 0)
        {
            reload = true;
        }

        if (MyChar2.babah)
        {
            st3.done = 0.5f;
        }

        if (!MyChar2.babah)
        {
            st3.done = 1;
        }

        // Effective range is shotDist - closePerk + 1: shotDist 6 gives 6 without the perk and 5
        // with it. The same value limits targets below.
        shootRad.localScale = new Vector3(shotDist - closePerk + 1, shotDist - closePerk + 1, shotDist - closePerk + 1);
        
        if (Input.GetMouseButtonDown(0) && !reload)
        {
            
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            float rayDistance = 0f;

            // A distance of 0 returns the ray origin, the cursor point on the camera's near plane.
            // Fixed offsets then move it onto ground height -5.5.
            Vector3 pointInWorld = ray.GetPoint(rayDistance);
            Vector3 IdealPos = new Vector3(pointInWorld.x + 0.1f, -5.5f, pointInWorld.z + 3.78f);

            


            // Every live enemy within 5 units of that point and in range gets its own bullet on
            // the same click. Each bullet spends emk, so one click can fire several shots.
            for (int i = 0; i < TraelHelper.RoomEn.Count; i++)
            {
                if (TraelHelper.RoomEn[i] != null) {
                    if (Vector3.Distance(IdealPos, TraelHelper.RoomEn[i].transform.position) < 5 && Vector3.Distance(player.transform.position, TraelHelper.RoomEn[i].transform.position) < (shotDist - closePerk + 1))
                    {
                        Cursor.SetCursor(curstrgt, Vector2.zero, CursorMode.Auto);//иконка при нажатии
                        TraelHelper.RoomEn[i].GetComponent<enscr>().loudsound = true;
                        MyChar2.babah = true;
                        dimP.Play();
                        shotP.Play();
                        GameObject bulletGB = Instantiate(bullet, new Vector3(player.transform.position.x, -5.9f, player.transform.position.z), Quaternion.identity);
                        Instantiate(ShotLight, new Vector3(player.transform.position.x, -5.9f, player.transform.position.z), Quaternion.identity);
                        GameObject soundGB = Instantiate(ShotSound, new Vector3(player.transform.position.x, -5.9f, player.transform.position.z), Quaternion.identity);
                        st2 = bulletGB.gameObject.GetComponent<BulletScr>();
                        st2.target = TraelHelper.RoomEn[i];
                        slct = false;
                        Destroy(bulletGB, lifetime);
                        Destroy(soundGB, 2);
                        st1 = TraelHelper.RoomEn[i].GetComponent<enscr>();
                        st2.st2 = st1;
                        // WeaponDamage 20 with BulletDamage 1.5 gives 30, which BulletScr divides
                        // by 10 on impact.
                        st2.damage = WeaponDamage * MyChar2.BulletDamage;
                        st2.player = player;
                        thsimag.fillAmount -= emk;
                        // Turns the player toward the target by flipping x scale. An equal x
                        // leaves the facing unchanged.
                        if (TraelHelper.RoomEn[i].transform.position.x > player.transform.position.x)
                        {
                            player.transform.localScale = new Vector3(1, 0.6f, 0.01f);
                        }
                        if (TraelHelper.RoomEn[i].transform.position.x < player.transform.position.x)
                        {
                            player.transform.localScale = new Vector3(-1, 0.6f, 0.01f);
                        }
                    }
                }
            }

            
        }
        if (Input.GetMouseButtonDown(1))
        {
            slct = false;
        }
        if (reload)
        {
            if (!Recharge.isPlaying)
            {
                FT.enabled = true;
                Recharge.Play();
            }
            // coold 50 with closePerk 1 adds 0.5 per second, a full reload in 2 seconds. closePerk
            // 2 halves that time.
            thsimag.fillAmount += 0.01f * Time.deltaTime * coold * closePerk;
            thsbtn.interactable = false;
        }
        else
        {
            FT.enabled = false;
            thsbtn.interactable = true;
            Recharge.Stop();
        }


    }
}
