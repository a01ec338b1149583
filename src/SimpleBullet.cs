/*
 * Moves its object forward at speed and destroys it once lifeTime passes or dist runs out. By
 * default that is 10 units/s for 0.5 s, or 5 units, so the time limit ends it first.
 */
using UnityEngine;

[System.Serializable]
public class SimpleBullet : MonoBehaviour {
  public float speed = 10;
  public float lifeTime = 0.5f;
  public float dist = 10000;

  float spawnTime;

  Transform tr;
  void OnEnable () {
    tr = transform;
    spawnTime = Time.time;
	}
	
  void Update ()
  {
    tr.position += tr.forward * speed * Time.deltaTime;

    dist -= speed * Time.deltaTime;
    
    if (Time.time > spawnTime + lifeTime || dist < 0)
      Destroy(gameObject);
	}
}
