/*
 * A timed defence skill button: pressing it sets defModif to 2, shows the Kamen effect, empties
 * the cooldown image and charges price. Update hides the effect once defModif changes elsewhere,
 * refills the image at 0.12 per second (about 8.3 s from empty) and re-enables the button when it
 * is full. While score is below price, it holds the image at zero and the button disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoneSkin : MonoBehaviour
{
    public Image thsimag;
    public MyChar2 st2;
    public bool done;
    public Button thsbtn;
    public float coold;
    public float price;
    public GameObject effect;
    public Text discr;
    public string discrS;
    // Start is called before the first frame update
    void Start()
    {
        st2 = MyChar2.plr.GetComponent<MyChar2>();
        effect = st2.Kamen;
    }

    public void pressed()
    {
        SkillTimer.normdef = 4;
        thsimag.fillAmount = 0f;
        thsbtn.interactable = false;
        st2.defModif = 2;

        effect.SetActive(true);

        TraelHelper.score-=price;
        st2.CrapTXT.text = ((int)TraelHelper.score).ToString();
    }

    // Update is called once per frame
    void Update()
    {
        if (st2.defModif != 2f) { effect.SetActive(false); }
        if (thsimag.fillAmount != 1f && TraelHelper.score >= 30) { thsimag.fillAmount += 0.12f * Time.deltaTime; }
        if (thsimag.fillAmount == 1f && TraelHelper.score >= 30) { thsbtn.interactable = true; }
        if (TraelHelper.score < price)
        {
            thsimag.fillAmount = 0f; thsbtn.interactable = false;
        }
    }
}
