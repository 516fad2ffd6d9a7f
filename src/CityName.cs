/*
 * Picks between the rus and eng strings by the PlayerPrefs "lang" value. "eng" selects eng, while
 * "rus" or a missing key selects rus. Any other value leaves the text unchanged. Start fills
 * maptext and AssignName fills gametext.
 */
using UnityEngine.UI;
using UnityEngine;

public class CityName : MonoBehaviour
{
    public string rus;
    public string eng;
    public Text maptext;
    public Text gametext;

    public void Start()
    {
        if (PlayerPrefs.GetString("lang") == "")
        {
            maptext.text = rus;
        }
        if (PlayerPrefs.GetString("lang") == "eng")
        {
            maptext.text = eng;
        }
        if (PlayerPrefs.GetString("lang") == "rus")
        {
            maptext.text = rus;
        }
    }
    public void AssignName()
    {
        if (PlayerPrefs.GetString("lang") == "")
        {
            gametext.text = rus;
        }
        if (PlayerPrefs.GetString("lang") == "eng")
        {
            gametext.text = eng;
        }
        if (PlayerPrefs.GetString("lang") == "rus")
        {
            gametext.text = rus;
        }
    }

    void Update()
    {
        
    }
}
