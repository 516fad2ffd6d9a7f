/*
 * Removes its own object once PlayerPrefs marks the linked level as beaten: twolvl checks
 * "2Beaten" and onelvl checks "1Beaten", each needing the value 1.
 */
using UnityEngine;

public class locklvl : MonoBehaviour
{
    public bool twolvl;
    public bool onelvl;
    void Awake()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame, so the lock disappears as soon as the flag is written, even
        // mid-scene.
        if ( twolvl )
        {
            if ( PlayerPrefs.GetInt("2Beaten") == 1 )
            {
                Destroy(this.gameObject);
            }
        }
        if ( onelvl )
        {
            if ( PlayerPrefs.GetInt("1Beaten") == 1 )
            {
                Destroy(this.gameObject);
            }
        }
    }
}
