using UnityEngine;

public class mapdoor : MonoBehaviour
{
    public bool one;
    public bool two;
    public MeshRenderer thsmsh;
    public Material green;
    public GameObject block;
    // Start is called before the first frame update
    void Start()
    {
        // A door opens when its own level is saved as beaten. This runs only at Start, so beating
        // a level mid-scene shows no change until reload.
        if ( PlayerPrefs.GetInt("1Beaten") == 1 && one ==true)
        {
            thsmsh.material = green;
            block.SetActive(false);
        }
        if ( PlayerPrefs.GetInt("2Beaten") == 1 && two ==true)
        {
            thsmsh.material = green;
            block.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
