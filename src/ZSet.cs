using UnityEngine;

public class ZSet : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Casting truncates toward zero: a z of 3.7 gives order 3 and -2.5 gives -2.
		transform.GetComponent<SpriteRenderer>().sortingOrder = ((int)transform.position.z);
		if(transform.tag == "Flippable")
		{
			SetDirection();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void SetDirection()
	{
		if(transform.position.x >= 0){
			transform.localScale = (new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z));
			
		}
	}
}
