/*
 * Inventory tooltip: hovering writes discrS into the shared text field and leaving clears it.
 */
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;

public class InventoryDiscr : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public MyChar2 st2;
    public Text discrinv;
    public string discrS;
    public string discrE;
    void Start()
    {
        st2 = MyChar2.plr.GetComponent<MyChar2>();
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        discrinv.text = discrS;
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        discrinv.text = "";
    }
    void Update()
    {
        
    }
}
