/*
 * Takes 5 rubli per player touch, with a 0.6 second cooldown, and drops a prize each time the
 * spill count passes a rising threshold.
 */
using UnityEngine;

public class wellScr : MonoBehaviour 
{
	public float chanceToDrop;
	public float spilled;
	public GameObject[] prizes;
	public bool hurt;
	public MyChar2 st2;
	public GameObject collparticle;

	void Start () 
	{
		// Integer Random.Range(1,2) always returns 1, so the first prize comes on the second
		// spill.
		chanceToDrop = Random.Range (1, 2);
	}

	void stophurt()
	{
		hurt = false;
	}

	public void OnCollisionStay (Collision coll)
	{
		if (coll.gameObject == MyChar2.plr && !hurt && st2.rubli>0) 
		{
			hurt = true;
			st2.rubli -= 5;
			spilled++;
			st2.RublTXT.text = ((int)st2.rubli).ToString();
			GameObject collparticle1 = Instantiate (collparticle, new Vector3(transform.position.x,-5.5f,transform.position.z+0.14f), Quaternion.Euler(270,0,0));

			Destroy (collparticle1,2);
		}
	}

	void Update ()
	{
		
		if (spilled > chanceToDrop) 
		{
			GameObject prix = Instantiate (prizes [Random.Range (0, prizes.Length)], new Vector3 (transform.position.x-1, -5.5f, transform.position.z), Quaternion.Euler (0, 180, 0));
			// The next threshold is 4 to 13 spills further on.
			chanceToDrop += Random.Range (4, 14);
			prix.GetComponent<itemscr> ().opened = 1;
		}
		if (!IsInvoking ("stophurt") && hurt) 
		{
			Invoke ("stophurt", 0.6f);
		}
	}
}
