// Stand-in for the Joystick standard-asset script.
using UnityEngine;

public class Joystick : MonoBehaviour {
}
