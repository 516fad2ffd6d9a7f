/*
 * Each frame, deactivates thsbtn once the PlayerPrefs int stored under the key in Perk equals 1. A
 * missing key reads 0 and leaves thsbtn active.
 */
using UnityEngine.UI;
using UnityEngine;

public class DisableIfPerk : MonoBehaviour
{
    public GameObject thsbtn;
    public string Perk;
    void Start()
    {
        
    }

    void Update()
    {
        if (PlayerPrefs.GetInt(Perk) == 1)
        {
            thsbtn.SetActive(false);
        }
    }
}
