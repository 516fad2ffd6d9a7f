/*
 * Loads number from PlayerPrefs, keyed by the transform's name, in Awake and writes it back on
 * application quit.
 */
using UnityEngine;


public class greatscr : MonoBehaviour
{
    public int number;
    public string[] message;


    void Awake() {

        number = PlayerPrefs.GetInt (this.transform.name);

    }

    void OnApplicationQuit() {

        PlayerPrefs.SetInt (this.transform.name, number);

    }
    
	void Update ()
    {

		
	}
}
