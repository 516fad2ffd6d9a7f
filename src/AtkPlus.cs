/*
 * Applies a bundle of stat changes to the player when its button is pressed, and keeps the button
 * enabled only while it can be afforded. Start caches the player's MyChar2 from the static
 * MyChar2.plr. pressed adds every *P delta to the matching stat, takes price from the shared
 * TraelHelper.score, refreshes the score, money and health displays, and spawns a floating label
 * for each nonzero atk, def, hp or dam delta. Update checks affordability every frame.
 */
using UnityEngine.UI;
using UnityEngine;

public class AtkPlus : MonoBehaviour
{
    public bool kapitalist;
    public int nomer;
    public MyChar2 st2;
    public Button thsbtn;

    public float price;

    public float defP;
    public float atkP;
    public float hpP;
    public float damP;
    public float rubliP;

    void Start()
    {
        // MyChar2.plr must already hold the player object when this Start runs.
        st2 = MyChar2.plr.GetComponent<MyChar2>();
    }
    public void pressed()
    {
        st2.atk += atkP;
        st2.def += defP;
        st2.hp += hpP;
        st2.dam += damP;
        // rubliP is added like the other deltas, but no label is spawned for it below.
        st2.rubli += rubliP;

        TraelHelper.score -= price;
        
        st2.CrapTXT.text = ((int)TraelHelper.score).ToString();
        // The health bar fill is hp divided by maxhp, so hp 30 with maxhp 60 gives 0.5.
        st2.hpimg.fillAmount = st2.hp / st2.maxhp;
        st2.RublTXT.text = ((int)st2.rubli).ToString();


        //tekst
        if (atkP != 0)
        {

            GameObject popup = Instantiate(st2.StatText, MyChar2.plr.transform.position, Quaternion.identity);
            // The label is the stat name followed by the delta: atkP 2 shows "atk2" and atkP -1
            // shows "atk-1". Gains are coloured green and losses red.
            popup.GetComponent<Text>().text ="atk" + atkP.ToString();
            if (atkP > 0)
            {
                popup.GetComponent<Text>().color = Color.green;
            }
            if (atkP < 0)
            {
                popup.GetComponent<Text>().color = Color.red;
            }
        }
        if (defP != 0)
        {

            GameObject popup = Instantiate(st2.StatText, MyChar2.plr.transform.position, Quaternion.identity);
            popup.GetComponent<Text>().text = "def" + defP.ToString();
            if (defP > 0)
            {
                popup.GetComponent<Text>().color = Color.green;
            }
            if (defP < 0)
            {
                popup.GetComponent<Text>().color = Color.red;
            }
        }
        if (hpP != 0)
        {

            GameObject popup = Instantiate(st2.StatText, MyChar2.plr.transform.position, Quaternion.identity);
            popup.GetComponent<Text>().text = "hp" + hpP.ToString();
            if (hpP > 0)
            {
                popup.GetComponent<Text>().color = Color.green;
            }
            if (hpP < 0)
            {
                popup.GetComponent<Text>().color = Color.red;
            }
            st2.hpimg.fillAmount = st2.hp / st2.maxhp;

        }
        if (damP != 0)
        {

            GameObject popup = Instantiate(st2.StatText, MyChar2.plr.transform.position, Quaternion.identity);
            popup.GetComponent<Text>().text = "dam" + damP.ToString();
            if (damP > 0)
            {
                popup.GetComponent<Text>().color = Color.green;
            }
            if (damP < 0)
            {
                popup.GetComponent<Text>().color = Color.red;
            }
        }

    }
    void Update()
    {
        // Ordinary items are enabled when score covers price. kapitalist items instead need at
        // least 10 rubli and ignore price here.
        if (!kapitalist)
        {
            if (TraelHelper.score >= price)
            {
                thsbtn.interactable = true;
            }
            else
            {
                thsbtn.interactable = false;
            }
        }
        if (kapitalist)
        {
            if (st2.rubli >=10)
            {
                thsbtn.interactable = true;
            }
            else
            {
                thsbtn.interactable = false;
            }
        }
    }
}
