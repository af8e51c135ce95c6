/*
 * Pushes its rigidbody forward once at start, then destroys itself on touching a destroy zone or
 * player.
 */
using UnityEngine;

public class DieBall_CC : MonoBehaviour {

	public float speed = 100.0f;

	void OnTriggerEnter(Collider other) 
	{
		if (other.name == "DieBall_Destory" || other.tag == "Player"||other.tag == "Player_F01"||other.tag == "Player_F02"||other.tag == "Player_F03")
		{
			Destroy(this.gameObject);
		}
	}
	void Start () {
	

		// The default speed of 100 gives a force of 5000.
		transform.GetComponent<Rigidbody>().AddForce(Vector3.forward*speed*50.0f);


	}

}
