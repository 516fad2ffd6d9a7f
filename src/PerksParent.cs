/*
 * Restores and saves up to five perk icons chosen from perkSlots. On a continued game (the "new"
 * key equal to 1), Start reads the perk count and that many slot indices, activates each indexed
 * icon and lines the icons up left to right; OnApplicationQuit writes the count and all five
 * indices back.
 */
using UnityEngine;
using UnityEngine.UI;

public class PerksParent : MonoBehaviour
{
    public int slot1;
    public int slot2;
    public int slot3;
    public int slot4;
    public int slot5;
    public int perkkolvo;
    public GameObject[] perkSlots;

    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("new") == 1) {
            perkkolvo = PlayerPrefs.GetInt("perkkolvoPR");

            // The blocks fill slots in order up to the count; a count of 2 shows slot1 at x -360
            // and slot2 at x -280, with 80 units between icons, ending at -40 for the fifth.
            if (perkkolvo >= 1)
            {
                slot1 = PlayerPrefs.GetInt("slot1PR");
                // The stored value is used directly as an index into perkSlots, so it must be
                // below that array's length.
                perkSlots[slot1].SetActive(true);
                perkSlots[slot1].transform.localPosition = new Vector3(-360, -234, 0);
            }

            if (perkkolvo >= 2)
            {
                slot2 = PlayerPrefs.GetInt("slot2PR");
                perkSlots[slot2].SetActive(true);
                perkSlots[slot2].transform.localPosition = new Vector3(-280, -234, 0);
            }

            if (perkkolvo >= 3)
            {
                slot3 = PlayerPrefs.GetInt("slot3PR");
                perkSlots[slot3].SetActive(true);
                perkSlots[slot3].transform.localPosition = new Vector3(-200, -234, 0);
            }

            if (perkkolvo >= 4)
            {
                slot4 = PlayerPrefs.GetInt("slot4PR");
                perkSlots[slot4].SetActive(true);
                perkSlots[slot4].transform.localPosition = new Vector3(-120, -234, 0);
            }

            if (perkkolvo >= 5)
            {
                slot5 = PlayerPrefs.GetInt("slot5PR");
                perkSlots[slot5].SetActive(true);
                perkSlots[slot5].transform.localPosition = new Vector3(-40, -234, 0);
            }
        }
    }

    void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("perkkolvoPR", perkkolvo);
        PlayerPrefs.SetInt("slot1PR", slot1);
        PlayerPrefs.SetInt("slot2PR", slot2);
        PlayerPrefs.SetInt("slot3PR", slot3);
        PlayerPrefs.SetInt("slot4PR", slot4);
        PlayerPrefs.SetInt("slot5PR", slot5);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
