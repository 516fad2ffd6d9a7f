/*
 * A shop button that trades 30 score for one point of the player's def, shows a green "def + 1"
 * text at the player and refreshes the score label; Update keeps the button usable only while
 * score is at least 30.
 */
using UnityEngine;
using UnityEngine.UI;

public class PerksPlus : MonoBehaviour
{
    public MyChar2 st2;
    public Button thsbtn;
    // Start is called before the first frame update
    void Start()
    {
        st2 = MyChar2.plr.GetComponent<MyChar2>();
    }

    public void pressed()
    {
        st2.def+=1;

        TraelHelper.score-=30;
        st2.CrapTXT.text = ((int)TraelHelper.score).ToString();

        GameObject g = Instantiate(st2.StatText, MyChar2.plr.transform.position, Quaternion.identity);
        g.GetComponent<Text>().text = "def + 1";
        g.GetComponent<Text>().color = Color.green;
    }

    // Update is called once per frame
    void Update()
    {
        if (TraelHelper.score >= 30) { thsbtn.interactable = true; }
        if (TraelHelper.score < 30) { thsbtn.interactable = false; }
    }
}
