/*
 * Deactivates this object once the DonDestr flag that matches its numb equals 1. numb values 1, 2
 * and 3 all watch ac2, and each other listed value, including -1 to -3, watches its own flag. A
 * numb with no branch never hides the object.
 */
using UnityEngine.UI;
using UnityEngine;

public class BestiaryLock : MonoBehaviour
{
    public float numb;

    void Start()
    {
        
    }

    void Update()
    {
        if(DonDestr.ac2 == 1f && numb == 1)
        {
            // Deactivating the object also stops its Update, so it stays hidden unless something
            // reactivates it.
            this.gameObject.SetActive(false);
        }
        if (DonDestr.ac2 == 1f && numb == 2)
        {
            this.gameObject.SetActive(false);
        }
        if (DonDestr.ac2 == 1f && numb == 3)
        {
            this.gameObject.SetActive(false);
        }
        if (DonDestr.ac5 == 1f && numb == 4)
        {
            this.gameObject.SetActive(false);
        }
        if (DonDestr.ac9 == 1f && numb == 5)
        {
            this.gameObject.SetActive(false);
        }
        if (DonDestr.ac17 == 1f && numb == 6)
        {
            this.gameObject.SetActive(false);
        }
        if (DonDestr.ac11 == 1f && numb == 7)
        {
            this.gameObject.SetActive(false);
        }
        if (DonDestr.ac6 == 1f && numb == 8)
        {
            this.gameObject.SetActive(false);
        }
        if (DonDestr.ac18 == 1f && numb == 9)
        {
            this.gameObject.SetActive(false);
        }
        if (DonDestr.ac16 == 1f && numb == -1)
        {
            this.gameObject.SetActive(false);
        }
        if (DonDestr.ac15 == 1f && numb == -2)
        {
            this.gameObject.SetActive(false);
        }
        if (DonDestr.ac1 == 1f && numb == -3)
        {
            this.gameObject.SetActive(false);
        }
    }
}
