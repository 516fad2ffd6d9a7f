using UnityEngine;

public class EnemyHolder : MonoBehaviour
{
    /// <summary>
    /// Unity serializes this public array, so its entries are set in the Inspector.
    /// </summary>
    public Transform[] enemsplace;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
