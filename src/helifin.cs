/*
 * Copies its object's height into altitude on every Update.
 */
using UnityEngine;

[System.Serializable]
public class helifin : MonoBehaviour {
  public float altitude;

  void Update () {
    altitude = transform.position.y;
  }
}
