/*
 * A wandering trader that offers three goods picked by index from parallel arrays (imgarr,
 * goodsarr, price, itemdiscr and itemdiscrE). On a continued game the indices are restored from
 * PlayerPrefs under keys built from the object's name; on a new game they are rolled fresh; on
 * quit they are saved. Update walks the trader toward the player over a NavMesh and keeps the
 * three picks distinct. When the player is within one unit, it opens the shop on MyChar2, copies
 * each slot's sprite, prefab and price there, and shows sold slots as sold.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;

public class TraderScr : MonoBehaviour
{
    public MyChar2 st2;
    public Sprite[] imgarr;
    public Sprite sold;
    public GameObject[] goodsarr;
    public float[] price;
    public string[] itemdiscr;
    public string[] itemdiscrE;
    public Text priceTXT1;
    public Text priceTXT2;
    public Text priceTXT3;
    public Text discrTXT1;
    public Text discrTXT2;
    public Text discrTXT3;
    public int randomI1;
    public int randomI2;
    public int randomI3;
    public bool was;
    public float speed;
    public NavMeshAgent cc;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("new") == 1)
        {
            // The keys use transform.name, so traders that share a name read and write the same
            // three values.
            randomI1 = PlayerPrefs.GetInt(transform.name + "r1");
            randomI2 = PlayerPrefs.GetInt(transform.name + "r2");
            randomI3 = PlayerPrefs.GetInt(transform.name + "r3");
        }

        // When "new" is neither 0 nor 1, the inspector values are kept.
        if (PlayerPrefs.GetInt("new") == 0)
        {
            randomI1 = Random.Range(0, price.Length);
            randomI2 = Random.Range(0, price.Length);
            randomI3 = Random.Range(0, price.Length);
        }
    }

    void OnApplicationQuit()
    {
        PlayerPrefs.SetInt(transform.name + "r1", randomI1);
        PlayerPrefs.SetInt(transform.name + "r2", randomI2);
        PlayerPrefs.SetInt(transform.name + "r3", randomI3);
    }

    // Update is called once per frame
    void Update()
    {
        // Following only happens between 8 and 22 units; nearer than 8, the agent keeps its last
        // destination, a point offset by (3,0,3) from where the player was.
        if (Vector3.Distance(transform.position, MyChar2.plr.transform.position) > 8 && Vector3.Distance(transform.position, MyChar2.plr.transform.position) < 22)
        {
            cc.speed = 1f;
            cc.destination = MyChar2.plr.transform.position + new Vector3(3,0,3);
            transform.rotation = Quaternion.Euler(0, 180, 0);
        }

         // Runs every frame, rerolling duplicates until all three differ; with fewer than three
         // prices this never settles. A sold slot (-1) is never rerolled.
         if (randomI2 == randomI1 && randomI2 != -1) { randomI2 = Random.Range(0, price.Length); }
         if (randomI2 == randomI3 && randomI3 != -1) { randomI3 = Random.Range(0, price.Length); }
         if (randomI1 == randomI3 && randomI3 != -1) { randomI3 = Random.Range(0, price.Length); }

         // was makes this close step run once per visit: opening the shop clears it, and moving
         // beyond one unit closes the shop and sets it again.
         if (Vector3.Distance(transform.position, MyChar2.plr.transform.position) > 1 && !was)
         {
            cc.speed = 1.0f;
            st2.shopgb.SetActive(false);
            was = true;
         }

        if (Vector3.Distance(transform.position, MyChar2.plr.transform.position) <= 1 && st2.caninvis)
        {
            st2.mapn = false;
            cc.speed = 0f;
            st2.on = false; was = false;
            st2.shopgb.SetActive(true);
            st2.RublTXT.text = ((int)st2.rubli).ToString();
            st2.shoprubl.text = ((int)st2.rubli).ToString();
            // st4 gives MyChar2 a reference back to this trader while the shop is open.
            st2.st4 = this;

            
            // Every array must hold at least price.Length entries, since each index is drawn from
            // price's range.
            if (randomI1 != -1)
            {
                st2.good1.sprite = imgarr[randomI1];
                st2.gGB1 = goodsarr[randomI1];

                st2.price1 = price[randomI1];
                priceTXT1.text = (st2.price1).ToString();
                // If lang is neither eng nor rus, the description text keeps whatever it held
                // before.
                if (PlayerPrefs.GetString("lang") == "eng") { discrTXT1.text = itemdiscrE[randomI1]; }
                if (PlayerPrefs.GetString("lang") == "rus") { discrTXT1.text = itemdiscr[randomI1]; }
            }
            else { st2.good1.sprite = sold; priceTXT1.text = ""; discrTXT1.text = ""; }



            if (randomI2 != -1)
            {
                st2.good2.sprite = imgarr[randomI2];
                st2.gGB2 = goodsarr[randomI2];

                st2.price2 = price[randomI2];
                priceTXT2.text = (st2.price2).ToString();
                if (PlayerPrefs.GetString("lang") == "eng") { discrTXT2.text = itemdiscrE[randomI2]; }
                if (PlayerPrefs.GetString("lang") == "rus") { discrTXT2.text = itemdiscr[randomI2]; }
            }
            else { st2.good2.sprite = sold; priceTXT2.text = ""; discrTXT2.text = ""; }


            if (randomI3 != -1)
            {
                st2.good3.sprite = imgarr[randomI3];
                st2.gGB3 = goodsarr[randomI3];

                st2.price3 = price[randomI3];
                priceTXT3.text = (st2.price3).ToString();

                if (PlayerPrefs.GetString("lang") == "eng") { discrTXT3.text = itemdiscrE[randomI3]; }
                if (PlayerPrefs.GetString("lang") == "rus") { discrTXT3.text = itemdiscr[randomI3]; }
            }
            else { st2.good3.sprite = sold; priceTXT3.text = ""; discrTXT3.text = ""; }
        }
    }
}
