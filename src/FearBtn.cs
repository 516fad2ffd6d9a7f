/*
 * Lets the player aim a fear effect at one enemy. pressed arms targeting and swaps the cursor, a
 * left click on an enemy-tagged collider sets that enemy's fear flag and empties the cooldown
 * image, and a right click disarms. The button stays disabled until the image refills.
 */
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;

public class FearBtn : MonoBehaviour
{
    public Button thsbtn;
    public Image thsimag;
    public bool slct;
    public bool done;
    public Texture2D curstrgt;
    public Texture2D cursnrm;
    public enscr st2;
    public float coold;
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
        // done is cleared once the refill is between 0.3 and 0.5, which is about 10 to 17 seconds
        // after use at 0.03 per second.
        if (thsimag.fillAmount > 0.3f && thsimag.fillAmount < 0.5f && done == true)
        {
            done = false;
            
        }
        RaycastHit hit;
        
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) && hit.collider.tag == "enemy" && slct == true && Input.GetMouseButtonDown(0))
        {
            done = true;
            st2 = hit.collider.gameObject.GetComponent<enscr>();
            st2.fear = true;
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
            // Image clamps fillAmount to 0–1, so the refill lands exactly on 1, about 33 seconds
            // after it was emptied.
            thsimag.fillAmount += 0.03f * Time.deltaTime;
            thsbtn.interactable = false;
        }
        else
        {
            thsbtn.interactable = true;
        }
    }
}
