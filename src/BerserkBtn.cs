/*
 * Skill button that sets the player's atkModif to 0.1 and damModif to 2 when pressed, shows the
 * effect object, takes 30 score and empties the cooldown image. Update hides the effect once
 * atkModif changes away from 0.1. It refills the image and enables the button when the image is
 * full and score is at least 30.
 */
using UnityEngine.UI;
using UnityEngine;
public class BerserkBtn : MonoBehaviour
{
    public Image thsimag;

    public MyChar2 st2;

    public bool done;
    public Button thsbtn;

    public float coold; //перезарядка

    public float price;

    public GameObject effect;
    public Text discr;
    public string discrS;
    void Start()
    {

        st2 = MyChar2.plr.GetComponent<MyChar2>();
        effect = st2.Yarost;
    }
    public void pressed()
    {
        SkillTimer.normatk = 8f;
        SkillTimer.normdam = 8f;
        thsimag.fillAmount = 0f;
        thsbtn.interactable = false;

        st2.atkModif = 0.1f;
        st2.damModif = 2;

        effect.SetActive(true);

        TraelHelper.score -= 30;

        st2.CrapTXT.text = ((int)TraelHelper.score).ToString();
    }
    void Update()
    {
        if(st2.atkModif != 0.1f)
        {
            effect.SetActive(false);
        }


        if (thsimag.fillAmount != 1 & TraelHelper.score >= 30)
        {
            // The image refills at 0.1 per second, about 10 seconds from empty. Image clamps
            // fillAmount at 1, which lets the equality check below match.
            thsimag.fillAmount += 0.1f * Time.deltaTime;          
        }

        if (thsimag.fillAmount == 1 & TraelHelper.score >= 30)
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
