/*
 * Locks an entry behind saved progress and shows its description in the current language. The
 * description is set in Start and again on pointer enter. Start destroys the lock when saved boss
 * kills or "AslavaPR" reach the set threshold. opened is loaded under the object's name in Awake
 * and written back on quit.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class lockscr : MonoBehaviour, IPointerEnterHandler
{
    public float slavaneed;
    public float bossneed;
    public bool character;
    public bool place;
    public float opened;
    public Text thstxt;
    public string discrS;
    public string discrE;
    public string thstxtS;
    public string thstxtE;
    public Text discrTXT;
    void Awake()
    {
        // The key is the object's own name, so each lock needs a distinct name; a missing key
        // reads as 0.
        opened = PlayerPrefs.GetFloat(transform.name);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // Only "rus" and "eng" are handled; any other value leaves discrTXT as it was.
        if ( PlayerPrefs.GetString("lang") == "rus" ) {discrTXT.text = discrS;}
        if ( PlayerPrefs.GetString("lang") == "eng" ) {discrTXT.text = discrE;}
    }
    // Start is called before the first frame update
    void Start()
    {
        if ( PlayerPrefs.GetString("lang") == "rus" ) {discrTXT.text = discrS;}
        if ( PlayerPrefs.GetString("lang") == "eng" ) {discrTXT.text = discrE;}
        if ( place )
        {
            // The saved int is compared with the float threshold; 3 kills against bossneed 3
            // removes the lock.
            if ( PlayerPrefs.GetInt("BossesKilledPR") >= bossneed )
            {
                Destroy(this.gameObject);
            }
            if ( PlayerPrefs.GetInt("BossesKilledPR") >= bossneed )
            {
                Destroy(this.gameObject);
            }
            if ( PlayerPrefs.GetInt("BossesKilledPR") >= bossneed )
            {
                Destroy(this.gameObject);
            }
        }

        if ( character )
        {
            // A character lock with slavaneed 0 is removed even when no "AslavaPR" has been saved,
            // since a missing key reads as 0.
            if ( PlayerPrefs.GetFloat("AslavaPR") >= slavaneed )
            {
                Destroy(this.gameObject);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnApplicationQuit()
    {
        PlayerPrefs.SetFloat(transform.name,opened);
    }
}
