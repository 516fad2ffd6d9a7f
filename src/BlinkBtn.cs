/*
 * Teleport skill. pressed arms targeting and switches to the target cursor. A left click on a
 * collider named "Ground" then moves the player there, restores the cursor and empties the
 * cooldown image, while a right click disarms. Update refills the image and enables the button
 * only when the image is full and score covers price.
 */
using UnityEngine.UI;
using UnityEngine;

public class BlinkBtn : MonoBehaviour
{
    public Button thsbtn;
    public Image thsimag;

    public bool slct;
    public bool done;
    public Texture2D curstrgt;
    public Texture2D cursnrm;
    public float coold;
    public float price;
    public GameObject player;
    public Text discr;
    public string discrS;
    public MyChar2 st2;
    void Start()
    {

        player = MyChar2.plr;
        st2 = MyChar2.plr.GetComponent<MyChar2>();
    }
    public void pressed()
    {
        slct = true;
        Cursor.SetCursor(curstrgt, Input.mousePosition, CursorMode.Auto);
    }
    void Update()
    {
        
        // done marks a teleport just made and is cleared once the refill passes between 0.3 and
        // 0.5.
        if (thsimag.fillAmount > 0.3f & thsimag.fillAmount <0.5f & done)
        {
            done = false;
        }



        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) && hit.collider.name == "Ground" && slct && Input.GetMouseButtonDown(0))
        {
            done = true;
            Vector3 mousePos = Input.mousePosition; //для точных координат
            // The world point is taken 10 units in front of the camera. The player is then placed
            // 0.3 units left of it and 4 units lower in z.
            mousePos.z = 10f;
            mousePos = Camera.main.ScreenToWorldPoint(mousePos);
            player.transform.position = new Vector3(mousePos.x - 0.3f, mousePos.y, mousePos.z - 4);
            slct = false;
            Cursor.SetCursor(cursnrm, Input.mousePosition, CursorMode.Auto);
            thsimag.fillAmount = 0;
        }
        if (Input.GetMouseButtonDown(1))
        {
            slct = false;
            Cursor.SetCursor(cursnrm, Input.mousePosition, CursorMode.Auto);
        }

        if (thsimag.fillAmount != 1)
        {
            // A rate of 0.3 per second refills an empty image in about 3.3 seconds.
            thsimag.fillAmount += 0.3f * Time.deltaTime;
            
            thsbtn.interactable = false;
        }
        if (thsimag.fillAmount == 1 && TraelHelper.score >= price)
        {
            thsbtn.interactable = true;
        }


        if (TraelHelper.score < price)
        {
            // Dropping below price also empties the image, so the full wait restarts once score
            // recovers.
            thsimag.fillAmount = 0;
            thsbtn.interactable = false;
        }
    }
}
