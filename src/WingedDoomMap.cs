/*
 * Spends stored uses on each press: times is loaded from "timesPR" when "new" is 1 or saved from
 * the inspector value when it is 0, and a press with uses left decrements and saves it, then
 * reactivates every st3.st2 entry whose nomer equals st1.roomnum.
 */
using UnityEngine;
using UnityEngine.UI;

public class WingedDoomMap : MonoBehaviour
{
	public TravelParent2 st3;
	public TraelHelper st1;
	public Text thstxt;
	public float times;

	void Start()
    {
		if(PlayerPrefs.GetInt("new") == 1)
		{
			times = PlayerPrefs.GetFloat("timesPR");
			thstxt.text = times.ToString();
		}
		if (PlayerPrefs.GetInt("new") == 0)
		{
			PlayerPrefs.SetFloat("timesPR", times);
		}
	}

    private void OnApplicationQuit()
    {
	}

    public void pressed()
    {
		if (times > 0)
		{
			times--;
			PlayerPrefs.SetFloat("timesPR", times);
			thstxt.text = times.ToString();

			for (int i = 0; i < (st3.st2.Length); i++)
			{
				if (st1.roomnum == st3.st2[i].nomer)
				{
					st3.st2[i].activatebtn();
				}
			}
		}
	}

    void Update()
    {
        
    }
}
