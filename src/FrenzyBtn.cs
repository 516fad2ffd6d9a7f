/*
 * Buff button that spends score for higher damage and speed. pressed sets the modifiers, shows the
 * effect and charges price. Update refills the cooldown image while score covers price and hides
 * the effect once damModif is back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class FrenzyBtn : MonoBehaviour
{
    public Image thsimag;
    public MyChar2 st2;
    public Button thsbtn;
    public float coold;
    public GameObject effect;
    public Text discr;
    public string discrS;
    public float price;
    void Start()
    {
        thsimag.fillAmount = 0;
        st2 = MyChar2.plr.GetComponent<MyChar2>();
        effect = st2.Frenzy;
    }
    public void pressed()
    {
        SkillTimer.normdam = 4f;
        SkillTimer.normspd = 4f;
        thsimag.fillAmount = 0;
        thsbtn.interactable = false;
        st2.damModif = 1.5f;
        st2.spdModif = 1.2f;
        effect.SetActive(true);
        TraelHelper.score -= price;
        // The score text shows the score cut down to a whole number.
        st2.CrapTXT.text = ((int)TraelHelper.score).ToString();
    }
    void Update()
    {
        if(st2.damModif == 1)
        {
            effect.SetActive(false);
        }
        // At 0.1 per second an empty image refills in about 10 seconds; a score below price zeroes
        // it every frame, which restarts the wait.
        if(thsimag.fillAmount != 1 && TraelHelper.score >= price)
        {
            thsimag.fillAmount += 0.1f * Time.deltaTime;
        }
        if(thsimag.fillAmount == 1 && TraelHelper.score >= price)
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
