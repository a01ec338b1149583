/*
 * A single public flag; the tests expect no rocket launch while it is true.
 */
using UnityEngine;

[System.Serializable]
public class helispark : MonoBehaviour {
  public bool state;
}
