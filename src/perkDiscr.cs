/*
 * Shows a perk's description in the player's shared discrskilz text while the pointer is over it,
 * in "rus" or "eng" per PlayerPrefs. On exit the text is cleared. The text object is reached
 * through MyChar2.plr, fetched in Start.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class perkDiscr : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public MyChar2 st2;
    public string discrS;
    public string discrE;
    // Start is called before the first frame update
    void Start()
    {
        st2=MyChar2.plr.GetComponent<MyChar2>();
    }
    
    public void OnPointerEnter(PointerEventData eventData)
    {
        if ( PlayerPrefs.GetString("lang") == "rus" )
        {
            st2.discrskilz.text = discrS;
        }
        if ( PlayerPrefs.GetString("lang") == "eng" )
        {
            st2.discrskilz.text = discrE;
        }
    }

    public void OnPointerExit(PointerEventData eventData )
    {
        // Clears whichever language's text was shown; another language value left the text
        // unchanged on enter.
        st2.discrskilz.text="";
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
