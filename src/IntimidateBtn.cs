/*
 * Targeted debuff: pressed arms targeting, and a left click on an enemy-tagged collider takes 23
 * from that enemy's atk and marks it intimidated; a right click cancels. st2 keeps the last target
 * so Update can hand the 23 back later. The button needs both a full cooldown image and enough
 * score.
 */
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;

public class IntimidateBtn : MonoBehaviour
{
    public Button thsbtn;
    public Image thsimag;
    public bool slct;
    public bool done;
    public Texture2D curstrgt;
    public Texture2D cursnrm;
    public enscr st2;
    public float coold;
    public float price;
    public Text discr;
    public string discrS;
    public MyChar2 st1;
    void Start()
    {
        
        st1 = MyChar2.plr.GetComponent<MyChar2>();
    }
    public void pressed()
    {
        slct = true;
        Cursor.SetCursor(curstrgt, Vector2.zero, CursorMode.Auto);
    }
    void Update()
    {
        // Gives the debuff back once the refill is between 0.8 and 0.9, about 8 to 9 seconds after
        // use at 0.1 per second; done makes this happen only once.
        if (thsimag.fillAmount > 0.8f && thsimag.fillAmount < 0.9f && done == true)
        {
            done = false;
            st2.atk += 23;
            st2.intimidated = false;
        }
        RaycastHit hit;

        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) && hit.collider.tag == "enemy" && slct == true && Input.GetMouseButtonDown(0))
        {
            done = true;
            st2 = hit.collider.gameObject.GetComponent<enscr>();
            st2.atk -= 23;
            st2.intimidated = true;
            slct = false;
            Cursor.SetCursor(cursnrm, Vector2.zero, CursorMode.Auto);
            thsimag.fillAmount = 0;
        }
        if (Input.GetMouseButtonDown(1))
        {
            slct = false;
            Cursor.SetCursor(cursnrm, Vector2.zero, CursorMode.Auto);
        }
        if (thsimag.fillAmount != 1)
        {
            thsimag.fillAmount += 0.1f * Time.deltaTime;
            thsbtn.interactable = false;
        }
        // This runs after the refill, so while score is short the image stays at 0 and the button
        // stays off.
        if (TraelHelper.score < price)
        {
            thsimag.fillAmount = 0;
            thsbtn.interactable = false;
        }
        if (thsimag.fillAmount == 1 && TraelHelper.score >= price)
        {
            thsbtn.interactable = true;
        }
    }
}
