/*
 * Reads the saved character class once at start and activates one randomly chosen object from the
 * array for that class; any other class activates nothing.
 */
using UnityEngine;

public class FlameScr : MonoBehaviour
{
    public GameObject[] fighter;
    public GameObject[] ko4ka;
    public GameObject[] vor;
    public GameObject[] strelok;
    void Start()
    {
        if(PlayerPrefs.GetString("class") == "Fighter")
        {
            // Integer Random.Range leaves out its upper bound, so the index runs from 0 to
            // Length-1.
            fighter[Random.Range(0, fighter.Length)].SetActive(true);
        }
        if(PlayerPrefs.GetString("class") == "Vor")
        {
            vor[Random.Range(0, vor.Length)].SetActive(true);
        }
        if(PlayerPrefs.GetString("class") == "Ko4ka")
        {
            ko4ka[Random.Range(0, ko4ka.Length)].SetActive(true);
        }
        if (PlayerPrefs.GetString("class") == "Strelok")
        {
            strelok[Random.Range(0, strelok.Length)].SetActive(true);
        }
    }

    void Update()
    {
        
    }
}
