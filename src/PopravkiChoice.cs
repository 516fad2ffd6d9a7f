using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Ending trigger: touching it records the yes or no choice, shows TheEnd and resets run state.
/// </summary>
public class PopravkiChoice : MonoBehaviour
{
    public GameObject TheEnd;
    public bool yes;
    public bool no;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Vector3.Distance(transform.position, MyChar2.plr.transform.position) < 0.6)
        {
            if (yes) { DonDestr.ac66 = 1; }
            if (no) { DonDestr.ac65 = 1; }
            TheEnd.SetActive(true);
            // Moving the player far away keeps the distance check false, so this block runs once.
            MyChar2.plr.transform.position = new Vector3(9999, 9999, 9999);
            TraelHelper.firstchoice = false;
            TraelHelper.danger = false;

            TraelHelper.score = 0;
        }
    }
}
