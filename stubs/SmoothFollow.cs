// Stand-in for the SmoothFollow standard-asset script.
using UnityEngine;

public class SmoothFollow : MonoBehaviour {
  public Transform target;

  void LateUpdate () {
    transform.position += (target.position - transform.position) * System.Math.Min(1, 5 * Time.deltaTime);
    transform.rotation = target.rotation;
  }
}
