/*
 * Stealth skill: pressed adds 3 to steModif, rebuilds stealth, sets speed to 1.2, shows the effect
 * and charges price. Update hides the effect once steModif reads 1. It refills the image at 0.2
 * per second, about 5 seconds from empty, and enables the button only when the image is full and
 * score covers price.
 */
using UnityEngine;
using UnityEngine.UI;

public class InvisBtn : MonoBehaviour
{
    public Image thsimag;
    public MyChar2 st2;
    public bool done;
    public Button thsbtn;
    public float coold;
    public GameObject effect;
    public Text discr;
    public string discrS;
    public float price;
    void Start()
    {
        st2 = MyChar2.plr.GetComponent<MyChar2>();
        effect = st2.KGBist;
    }
    public void pressed()
    {
        SkillTimer.normste = 4f;
        SkillTimer.normspd = 4f;
        thsimag.fillAmount = 0;
        thsbtn.interactable = false;
        st2.steModif += 3;
        // stealth is a stored sum, so it is rebuilt here; parts that add up to 4 with steModif
        // going from 1 to 4 give 8.
        st2.stealth = st2.Cstealth + st2.Ostealth + st2.Wstealth + st2.Jstealth + st2.Hstealth + st2.Bstealth + st2.Fstealth + st2.steModif;
        st2.spdModif = 1.2f;
        effect.SetActive(true);
        TraelHelper.score -= price;
        st2.CrapTXT.text = ((int)TraelHelper.score).ToString();
    }
    void Update()
    {
        if (st2.steModif == 1)
        {
            effect.SetActive(false);
        }
        if (thsimag.fillAmount != 1 && TraelHelper.score >= price)
        {
            thsimag.fillAmount += 0.2f * Time.deltaTime;
        }
        if (thsimag.fillAmount == 1 && TraelHelper.score >= price)
        {
            thsbtn.interactable = true;
        }
        if (TraelHelper.score < price)
        {
            thsimag.fillAmount = 0;
            thsbtn.interactable = false;
        }
    }
}
