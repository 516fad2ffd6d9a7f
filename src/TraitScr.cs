/*
 * BackBtn sets pressed, and Update then hides the trait panel every frame until destroyme hides
 * it, clears pressed and sets destroygreat.
 */
using UnityEngine;
using UnityEngine.UI;

public class TraitScr : MonoBehaviour {
    public int rolled, ran1, ran2;
    public GameObject traitSTF;
    public Sprite Antonov, Alex2, Mayakovsk, Rubcov, Cialkovsk, Lermontov;
    public Image Portrait;
    public Text discrgreat;
    public bool pressed;
    public bool destroygreat;
	// Use this for initialization
	void Start () {
	}
    public void destroyme()
    {
        traitSTF.SetActive(false);
        pressed = false;
        destroygreat = true;
    }
    public void BackBtn()//кнопка назад
    {
        pressed = true;
    }
	// Update is called once per frame
	void Update () {
	    if(pressed)
        {
            traitSTF.SetActive(false);
        }	
	}
}
