/*
 * Destroys its GameObject at once through Destroyme, or after destrtime seconds when destrtime is
 * positive.
 */
using UnityEngine;

public class destroyme : MonoBehaviour
{
	public float destrtime;
    void Start()
    {
        
    }
    public void Destroyme()
    {
		Destroy(this.gameObject);
	}
	void Update()
    {
        if(destrtime>0)
		{
			Destroy(this.gameObject, destrtime);
		}
    }
}
