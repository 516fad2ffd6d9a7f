/*
 * Charge skill. pressed arms targeting and switches to the target cursor. A left click on a
 * collider tagged "enemy" then moves the player onto that enemy, sets garantatk on the player's
 * MyChar2 and empties the cooldown image, while a right click disarms. The image refills at 0.1
 * per second, about 10 seconds from empty, and the button is enabled only when it is full.
 */
using UnityEngine.UI;
using UnityEngine;

public class ChargeBtn : MonoBehaviour
{
    public Button thsbtn;
    public Image thsimag;

    public bool slct;
    public bool done;
    public Texture2D curstrgt;
    public Texture2D cursnrm;
    public float coold;
    public GameObject player;
    public MyChar2 st2;
    public string discrS;
    void Start()
    {
        player = MyChar2.plr;
        st2 = MyChar2.plr.GetComponent<MyChar2>();
    }
    public void pressed()
    {
        slct = true;
        Cursor.SetCursor(curstrgt, Vector2.zero, CursorMode.Auto);
    }
    void Update()
    {

        // done marks a charge just made and is cleared once the refill passes between 0.8 and 0.9.
        if (thsimag.fillAmount > 0.8f & thsimag.fillAmount <0.9f & done)
        {
            done = false;
        }


        RaycastHit hit;

        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) && hit.collider.tag == "enemy" && slct && Input.GetMouseButtonDown(0) )
        {
            done = true;
            st2.garantatk = true;
            player.transform.position = hit.collider.transform.position;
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
        else
        {
            thsbtn.interactable = true;
        }
    }
}
