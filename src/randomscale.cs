using UnityEngine;

public class randomscale : MonoBehaviour {
	public float mav;
	public float miv;
	void Start () {
		// Only the height varies, by miv to mav. The depth is flattened close to zero.
		transform.localScale = new Vector3 (transform.localScale.x+Random.Range (0,0), transform.localScale.y+Random.Range(miv,mav), 0.00001f);
	}
	
	// Update is called once per frame
	void Update () {

	}
}
