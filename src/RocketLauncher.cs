/*
 * Fires rockets on Fire1 and offers a hitscan gun through Fire. A rocket launches only when more
 * than 2 seconds have passed since the last launch and the helispark component's state is false.
 * It is a rigidbody pushed forward from positionr.
 */
using UnityEngine;

[System.Serializable]
public class RocketLauncher : MonoBehaviour {

	public Rigidbody rocketPrefab;
	public Transform positionr;
	public AudioClip launchsound;
  float timer;
  
  helispark Helispark;
  
  public GameObject gunparticle;
  public AudioClip gunsound;
  public GameObject muzzle;
  public GameObject gunhit;
  
  public void Awake ()
  {
    Helispark = gameObject.GetComponent<helispark>();
  }

	void Update () {
      
    timer += Time.deltaTime;
    if (Input.GetButtonDown("Fire1"))
    {
      if (timer > 2)
      {
        if(!Helispark.state)
        {
          // Resetting only here means a blocked or early press does not restart the cooldown.
          timer = 0;
          Rigidbody rocketInstance = Instantiate(rocketPrefab, positionr.position, positionr.rotation);
          rocketInstance.AddForce(positionr.forward * 2500);
          GetComponent<AudioSource>().PlayOneShot(launchsound);
        }
      }
    }
	}
  
  public void OnGUI ()
  {
  }
  
  public void Fire ()
  {
    // Fire spawns the muzzle effects, then casts a ray up to 50 units from positionr. Any hit
    // spawns gunhit at the point, and a collider with a Rigidbody is also pushed with force 100
    // along this object's forward direction.
    Instantiate(gunparticle, positionr.position, positionr.rotation);
    muzzle.SetActive(true);
    GetComponent<AudioSource>().PlayOneShot(gunsound);
    
    RaycastHit rayHit;
    if (Physics.Raycast(positionr.position, positionr.forward, out rayHit, 50))
    {
      if(rayHit.collider.GetComponent<Rigidbody>())
      {
        Quaternion nRotation = new Quaternion(rayHit.normal.z, rayHit.normal.y, -rayHit.normal.x, 1);
        Instantiate(gunhit, rayHit.point, nRotation);
        rayHit.collider.GetComponent<Rigidbody>().AddForceAtPosition(transform.forward * 100, rayHit.point);
      }
      else
      {
        Quaternion nRotation = new Quaternion(rayHit.normal.z, rayHit.normal.y, -rayHit.normal.x, 1);
        Instantiate(gunhit, rayHit.point, nRotation);
      }
    }
    
  
  }
}
