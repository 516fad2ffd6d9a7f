using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Timed skill: raises atk and def by 1 with stun and guaranteed attacks until the fill passes 0.3.
/// </summary>
public class SweepBtn : MonoBehaviour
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
    // Start is called before the first frame update
    void Start()
    {
        st2 = MyChar2.plr.GetComponent<MyChar2>();
        effect = st2.VjbanE;
        // No buff is active before the first press, so there is nothing to undo yet.
        done = true;
    }

    public void pressed()
    {
        thsimag.fillAmount = 0f;
        st2.stunatk = true;
        st2.garantatk = true;
        done = false;
        st2.atk+=1;
        st2.def+=1;

        effect.SetActive(true);

        TraelHelper.score-=price;
        st2.CrapTXT.text = ((int)TraelHelper.score).ToString();
    }

    // Update is called once per frame
    void Update()
    {
        if (!st2.stunatk) { effect.SetActive(false); }
        // At 0.2 per second the buff ends about 1.5 to 2.5 s after pressing; done keeps the undo
        // from running twice.
        if (thsimag.fillAmount > 0.3f && thsimag.fillAmount < 0.5f && !done) { done = true; st2.stunatk = false; st2.garantatk = false; st2.atk-=1; st2.def-=1; effect.SetActive(false); }
        if (thsimag.fillAmount != 1f) { thsimag.fillAmount += 0.2f * Time.deltaTime; thsbtn.interactable = false; }
        if (thsimag.fillAmount == 1f && TraelHelper.score >= price) { thsbtn.interactable = true; }
        if (TraelHelper.score < price)
        {
            // Falling below price resets the fill; if this happens while the buff is active, the
            // undo waits for the fill to reach the 0.3 to 0.5 window again.
            thsimag.fillAmount = 0f; thsbtn.interactable = false;
        }
    }
}
