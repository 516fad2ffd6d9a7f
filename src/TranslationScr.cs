/*
 * Sets the text once at start from the "lang" preference: "eng" picks Eng, while an empty value or
 * "rus" picks Rus.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslationScr : MonoBehaviour {
    public Text thstxt;
    public string Eng, Rus;
	// Use this for initialization
	void Start () {
	    if(PlayerPrefs.GetString("lang")== "")
        {
           thstxt.text = Rus;
        }
        if (PlayerPrefs.GetString("lang") == "eng")
        {
            thstxt.text = Eng;
        }
        if (PlayerPrefs.GetString("lang") == "rus")
        {
            thstxt.text = Rus;
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
