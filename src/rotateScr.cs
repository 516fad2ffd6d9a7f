/*
 * Each frame turns 0.1 degrees about world Y and moves onto plr's position.
 */
using UnityEngine;

public class rotateScr : MonoBehaviour
{
    public GameObject plr;
    void Start()
    {
    }

    void Update()
    {
        transform.Rotate(0, 0.1f, 0, Space.World);
        transform.position = plr.transform.position;
    }

}
