using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the first story line in the saved language; an empty or "eng" setting gives English.
/// </summary>
public class PlotMessage : MonoBehaviour
{
    public Text thstxt;
    public string[] discrE;
    public string[] discrR;


    // Start is called before the first frame update
    void Start()
    {
        // Any other language value leaves the text unchanged.
        if (PlayerPrefs.GetString("lang") == "rus") { thstxt.text = discrR[0]; }
        if (PlayerPrefs.GetString("lang") == "eng") { thstxt.text = discrE[0]; }
        if (PlayerPrefs.GetString("lang") == "") { thstxt.text = discrE[0]; }
    }

    void OnApplicationQuit()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
