/*
 * Turns a firearm pickup into an equip offer. Start copies UI and slot references from the
 * player's MyChar2. Each frame, coming within 0.6 units fills the comparison panel once and stores
 * this pickup in st2.st679, and moving away hides the panel. When pressed is set, the old weapon
 * button is replaced by btnToinst in the magic canvas, and the slot number is saved. When sellthis
 * is set, the pickup is discarded.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class magcollect : MonoBehaviour
{
    public bool was1;
    public bool was;
    public MyChar2 st2;
    public Sprite thsspr;
    public GameObject btnToinst;
    public float number;
    public bool firearm;
    public float Range;
    public float Dam;
    public float emk;
    public float price;
    public Text thstxt;
    public Text thstxt2;
    public BowBtn st3;
    public string prevstatsS;
    public string newstatsS;
    public Transform slotW;
    public bool sellthis;
    public bool pressed;
    public Image oldItem;
    public Image newItem;
    public Sprite thsimg;
    public placeHolder st1;
    public RectTransform magicCanv;
    bool done;
    // Start is called before the first frame update
    void Start()
    {
        // Every reference comes from the player's MyChar2, so MyChar2.plr must be set before this
        // Start runs.
        st2 = MyChar2.plr.GetComponent<MyChar2>();
        magicCanv = st2.magcanv;
        st1 = st2.slot1P;
        slotW = st2.slot1;
        oldItem = st2.olditem;
        newItem=st2.newitem;
        thstxt=st2.prevstats;
        thstxt2=st2.nextstats;
        st3=st2.st356;
    }

    public void EqFireArm()
    {
        
    }

    void Update()
    {
        // Runs for every pickup every frame, keeping the equip button active regardless of
        // distance.
        st2.EquipBtn.SetActive(true);
        // Neither flag is set in this class; both paths end by hiding the panel, clearing
        // firearmed and destroying the pickup.
        if ( sellthis )
        {
            st2.itemfound.SetActive(false);
            st2.firearmed=false;
            Destroy(this.gameObject);
        }
        if ( pressed )
        {
            if ( firearm && was1 )
            {
                // done is flipped in the same frame, so the old button is destroyed and the new
                // one built in one pass.
                if ( !done )
                {
                    Destroy(st2.BowGB);
                    done=true;
                }

                if ( done )
                {
                    st2.BowGB = btnToinst;
                    GameObject go = Instantiate(btnToinst,slotW.position,Quaternion.identity);
                    // The slot's spell number is this pickup's number plus 2, so number 3 gives 5.
                    // It is saved under the slot's name, where the slot reads it on continue.
                    st1.spellnumber=number+2;
                    PlayerPrefs.SetFloat(st1.transform.name,st1.spellnumber);
                    // After parenting, index 0 makes the button draw behind the canvas's other
                    // children, and the fixed scale 0.41 x 2.3 applies inside the canvas.
                    go.transform.SetParent(magicCanv);
                    go.transform.localScale=new Vector3(0.41f,2.3f,1);
                    go.transform.SetSiblingIndex(0);
                    st2.itemfound.SetActive(false);
                    st2.firearmed=false;
                    Destroy(this.gameObject);
                }
                
            }
        }
        // was1 makes the panel fill only once per approach; the 0.6 radius must match the exit
        // check below.
        if ( firearm && Vector3.Distance(transform.position,MyChar2.plr.transform.position) < 0.6 && was1==false )
        {
            st3 = st2.st356;
            st2.itemfound.SetActive(true);
            oldItem.sprite=st2.WeaponIMG;
            newItem.sprite=thsimg;
            // New values are truncated: with BulletDamage 10, Dam 5.7 and emk 0.25, the lines read
            // 15, Range and 4.
            thstxt2.text = ((int)(MyChar2.BulletDamage + Dam)).ToString()+"\n"+Range.ToString()+"\n"+((int)(1/emk)).ToString();
            // The current weapon's stats come from st3, with fixed Russian labels whatever the
            // language setting.
            thstxt.text = "УРН "+((int)(MyChar2.BulletDamage + st3.WeaponDamage)).ToString()+"  \nДЛН "+st3.shotDist+"  \nЕМК "+((int)(1/st3.emk)).ToString();
            st2.pricetosell.text=price.ToString();
            was1=true;
            st2.firearmed=true;
            st2.st679=this;
        }
        // Leaving only hides the panel; st2.st679 still points at this pickup until another one
        // replaces it.
        if ( firearm && Vector3.Distance(transform.position,MyChar2.plr.transform.position) >= 0.6 && was1==true )
        {
            st2.itemfound.SetActive(false);
            was1=false;
            st2.firearmed=false;
        }
    }
}
