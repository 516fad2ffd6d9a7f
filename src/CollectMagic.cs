using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Picks up the nearest unclaimed magic item within 0.6 and releases it once the player moves away.
/// </summary>
public class CollectMagic : MonoBehaviour
{
    public GameObject[] slots; //пустые слоты
    public GameObject[] Magics; //все обьекты с тэгом предмета
    public GameObject magicwindow; //само окно
    public magcollect st2; //кнопка с предметом
    public GameObject thsitem; //конкретный предмет
    public bool pressedB; //фолс разрешает брать новый предмет
    public Image thsimg; //образы предметов
    public bool slct; //селект активирует при нажатии кнопки, работет как надо, затем становится фолс
    public int slottoplace; //сколько раз в слоты прописали предметы
    public GameObject btn; //конкретная кнопка

    void Awake()
    {
        Magics = GameObject.FindGameObjectsWithTag("magic");
    }

    public void pressed()
    {
        pressedB = true;
        btn = null;
        slct = false;
    }

    void Update()
    {
        // Searched again every frame, so items spawned or removed after Awake are seen.
        Magics = GameObject.FindGameObjectsWithTag("magic");
        for (int i = 0; i < Magics.Length; i++)
        {


            if (Vector3.Distance(transform.position, Magics[i].transform.position) < 0.6 && !pressedB)
            {

                st2 = Magics[i].GetComponent<magcollect>();
                if (!st2.was)
                {
                    st2.was = true;
                    thsitem = Magics[i];
                    thsimg.sprite = st2.thsspr;
                    btn = st2.btnToinst;
                    slct = true;
                }

            }
            // Releasing resets the flag on the claimed item itself, not on the last one checked.
            if (thsitem != null && Vector3.Distance(transform.position, thsitem.transform.position) >= 0.6 && thsitem.GetComponent<magcollect>().was)
            {
                thsitem.GetComponent<magcollect>().was = false;
                thsitem = null;
                pressedB = false;
                btn = null;
                slct = false;
            }




        }


    }
}
