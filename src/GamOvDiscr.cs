/*
 * Hover tooltip: pointer enter shows a sprite and the description in the saved language, and
 * pointer exit blanks both.
 */
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;

public class GamOvDiscr : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public MyChar2 st2;
    public Image thsimg;
    public Text thstxt;
    public Sprite thssprite;
    public string discrS;
    public string discrE;
    public Sprite emptspr;
    void Start()
    {
            
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        thsimg.sprite = thssprite;
        // Only the values rus and eng write text; any other saved language leaves the previous
        // text in place.
        if(PlayerPrefs.GetString("lang") == "rus")
        {
            thstxt.text = discrS;
        }
        if (PlayerPrefs.GetString("lang") == "eng")
        {
            thstxt.text = discrE;
        }
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        thstxt.text = "";
        thsimg.sprite = emptspr;
    }
    void Update()
    {
        
    }
}
