/*
 * An altar that trades player health for prizes. Each frame the player stands within 0.6 units,
 * 0.02 hp moves into spilled, which drives the blood fill (full at 40) and the health bar.
 * Crossing 3, 15, 25 and 35 spilled each drops one random prize from the matching tier array, one
 * unit to the left at y -5.5, marked as opened.
 */
using UnityEngine;
using UnityEngine.UI;

public class SacrificeScr : MonoBehaviour
{
    public Image bloodIMG;
    public MyChar2 st2;
    public GameObject[] prizes1;
    public GameObject[] prizes2;
    public GameObject[] prizes3;
    public GameObject[] prizes4;
    public GameObject bloodpart;
    public bool cr1;
    public bool cr2;
    public bool cr3;
    public bool cr4;
    public float spilled;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The cr flags make each tier fire only once for this object; the thresholds use >, so a
        // spilled value of exactly 3.0 does not yet trigger.
        if (!cr1 && spilled > 3f) { GameObject g = Instantiate(prizes1[Random.Range(0, prizes1.Length)], new Vector3(transform.position.x-1, -5.5f, transform.position.z), Quaternion.identity); cr1 = true; g.GetComponent<itemscr>().opened = 1; }
        if (!cr2 && spilled > 15f) { GameObject g = Instantiate(prizes2[Random.Range(0, prizes2.Length)], new Vector3(transform.position.x-1, -5.5f, transform.position.z), Quaternion.identity); cr2 = true; g.GetComponent<itemscr>().opened = 1; }
        if (!cr3 && spilled > 25f) { GameObject g = Instantiate(prizes3[Random.Range(0, prizes3.Length)], new Vector3(transform.position.x-1, -5.5f, transform.position.z), Quaternion.identity); cr3 = true; g.GetComponent<itemscr>().opened = 1; }
        if (!cr4 && spilled > 35f) { GameObject g = Instantiate(prizes4[Random.Range(0, prizes4.Length)], new Vector3(transform.position.x-1, -5.5f, transform.position.z), Quaternion.identity); cr4 = true; g.GetComponent<itemscr>().opened = 1; }

        if (Vector3.Distance(transform.position, MyChar2.plr.transform.position) < 0.6)
        {
            bloodIMG.fillAmount = spilled/40f;
            // Amounts are per frame: reaching the first prize at 3 spilled takes about 150 frames
            // at the altar and costs 3 hp.
            st2.hp-=0.02f;
            spilled+=0.02f;
            st2.hpimg.fillAmount = st2.hp/st2.maxhp;
            bloodpart.SetActive(true);
        }

        if (Vector3.Distance(transform.position, MyChar2.plr.transform.position) >= 0.6)
        {
            bloodpart.SetActive(false);
        }
    }
}
