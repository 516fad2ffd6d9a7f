/*
 * A pickup that, when randomprice is set, draws its price between r1 and r2, and becomes
 * collectable half a second after it spawns. While within 0.5 units of the player it turns toward
 * them and moves closer; objects without rubl also sink by 0.05 per frame until y reaches -5.7.
 */
using UnityEngine;

public class RegenPrice : MonoBehaviour
{
    public float price;
    public bool randomprice;
    public float r1;
    public float r2;
    public bool rubl;
    public bool atkup;
    public bool defup;
    public bool damup;
    public bool hpup;
    public bool tvcrap;
    public bool canpick;
    public GameObject collectsound;
    // Start is called before the first frame update
    void Start()
    {
        if (randomprice) { price = Random.Range(r1,r2); }
        Invoke("Active", 0.5f);
        if (tvcrap) { transform.localScale = new Vector3(Random.Range(0.01f,0.08f), Random.Range(0.01f,0.08f), Random.Range(0.01f,0.08f)); }
    }

    void Active()
    {
        canpick = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Vector3.Distance(transform.position, MyChar2.plr.transform.position) < 0.5f && canpick)
        {
            transform.LookAt(MyChar2.plr.transform.position);
            // Steps are taken per frame and are not scaled by Time.deltaTime, so the speed depends
            // on the frame rate.
            transform.Translate(Vector3.forward * 0.05f);
        }

        if (transform.position.y > -5.7f && !rubl)
        {
            transform.Translate(Vector3.down * 0.05f);
        }
    }
}
