/*
 * Shows discrS in the player's shared skill description text while the pointer is over this
 * element, and clears it on exit.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class discrRetr : MonoBehaviour, IPointerEnterHandler,IPointerExitHandler
{
    public MyChar2 st2;
    public string discrS;
    void Start()
    {
		st2 = MyChar2.plr.GetComponent<MyChar2>();
    }

 public   void OnPointerEnter(PointerEventData eventData)
	{
		st2.discrskilz.text = discrS;
	}
	public void OnPointerExit(PointerEventData eventData)
	{
		st2.discrskilz.text = "";
	}
	void Update()
    {
        
    }
}
