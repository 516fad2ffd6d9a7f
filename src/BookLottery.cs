/*
 * Destroys this object once books[0], books[1] and books[2] are all null or destroyed. books needs
 * at least three entries.
 */
using UnityEngine.UI;
using UnityEngine;

public class BookLottery : MonoBehaviour
{
    public GameObject[] books;
    void Start()
    {

    }

    void Update()
    {
        if (books[0] == null && books[1] == null && books[2] == null)
        {

            Destroy(gameObject);
        }
    }
}
