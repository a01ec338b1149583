/*
 * On its first collision the rocket spawns detonator at the first contact point, facing the
 * surface normal, leaves a scorch mark there and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class rocket : MonoBehaviour {


	public GameObject detonator;
	public GameObject scorchMark;



	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void FixedUpdate () {
	
	}
	
	void OnCollisionEnter(Collision other) 
	{
		
		
	ContactPoint hit = other.contacts[0];
	Quaternion rot = Quaternion.FromToRotation( Vector3.up, hit.normal );
	Vector3 pos =  hit.point;
	Instantiate(detonator, pos, rot);
	
	
			
		scorchMark = Instantiate(scorchMark, Vector3.zero, Quaternion.identity);
		scorchMark.transform.position = pos;
		scorchMark.transform.Translate(Vector3.up);
		scorchMark.transform.rotation = rot;
		scorchMark.transform.up = hit.normal;
	
	
	
		// A random yaw of 0 to 90 degrees varies each scorch. Parenting it to the hit object
		// afterwards makes the mark move with that object.
		Vector3 eularAngles = scorchMark.transform.eulerAngles;
		eularAngles.y = Random.Range(0f, 90f);
        scorchMark.transform.eulerAngles = eularAngles;
		
		
	
		scorchMark.transform.parent = other.transform;
		
	
	
		
		Destroy(gameObject);
	
		
		
	}
}
