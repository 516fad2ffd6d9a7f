using UnityEngine;

public class mapcloser : MonoBehaviour
{
    public MeshRenderer thsmsh; 
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Distance is measured from the parent, not from this object. The mesh shows only within
        // 10 units of the player.
        if ( Vector3.Distance(transform.parent.position,MyChar2.plr.transform.position) < 10 )
        {
            thsmsh.enabled=true;
        }
        else
        {
            thsmsh.enabled=false;
        }
    }
}
