/*
 * Static switch, on by default; the tests expect no altimeter drawing while it is off.
 */
using UnityEngine;

[System.Serializable]
public class GameManager : MonoBehaviour {
  public static bool altimeterBool = true;
}
