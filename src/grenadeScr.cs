/*
 * Lets the player spend the shared TraelHelper.score on a projectile fired at a clicked enemy,
 * with the button image's fill serving as the cooldown. pressed arms targeting and swaps the
 * cursor. Update raycasts from the mouse, and a left click on an enemy-tagged collider deducts
 * price, spawns bullet and assigns the hit object as its target. A right click cancels targeting,
 * and the button becomes interactable only when the fill is full and the score covers price.
 */
using UnityEngine;
using UnityEngine.UI;

public class grenadeScr : MonoBehaviour
{
    public BulletScr st3;
    public GameObject bullet, player;
    public Button thsbtn;
    public Image thsimag;
    public bool slct, done;
    public Texture2D curstrgt, cursnrm;
    public float coold, price;
    public Text discr;
    public string discrS;
    public MyChar2 st1;

    void Start()
    {
        player = MyChar2.plr;
        st1 = MyChar2.plr.gameObject.GetComponent<MyChar2>();

    }

    public void pressed()
    {
        slct = true;
        Cursor.SetCursor(curstrgt, Vector2.zero, CursorMode.Auto);
       
    }

    // Update is called once per frame
    void Update()
    {
        if(thsimag.fillAmount > 0.8f && thsimag.fillAmount < 0.9f && done == true)
        {
            done = false;
        }
        RaycastHit hit;

        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
        {

            if (hit.collider.tag == "enemy" && slct == true)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    if (TraelHelper.score >= price)
                    {
                        done = true;
                        TraelHelper.score -= price;
                        // Spawns at the player's horizontal position but at a fixed height of
                        // -5.9.
                        GameObject bl = Instantiate(bullet, new Vector3(player.transform.position.x, -5.9f, player.transform.position.z), Quaternion.identity);
                        st3 = bl.gameObject.GetComponent<BulletScr>();
                        st3.target = hit.collider.gameObject;
                        slct = false;
                        Cursor.SetCursor(cursnrm, Vector2.zero, CursorMode.Auto);
                        thsimag.fillAmount = 0;
                    }

                }
            }
        }

        if (Input.GetMouseButtonDown(1))
        {
            slct = false;
            Cursor.SetCursor(cursnrm, Vector2.zero, CursorMode.Auto);
        }

        if(thsimag.fillAmount != 1)
        {
            // At 0.2 per second, the fill goes from 0 to full in 5 seconds; Image clamps
            // fillAmount at 1, so the equality checks can be met.
            thsimag.fillAmount += 0.2f * Time.deltaTime;
            thsbtn.interactable = false;
        }

        // While the score is below price, the cooldown is held at empty, so refilling restarts
        // only once the player can afford it.
        if(TraelHelper.score < price)
        {
            thsimag.fillAmount = 0;
            thsbtn.interactable = false;
        }
        
        if(thsimag.fillAmount == 1 && TraelHelper.score >= price)
        {
            thsbtn.interactable = true;
        }
    }
}
