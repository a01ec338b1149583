/*
 * Pressing C replaces the current helicopter with the next prefab, placed at the old one's pose,
 * and cycles back to the first prefab after the last.
 */
using UnityEngine;

[System.Serializable]
public class Helichange : MonoBehaviour {

	public GameObject[] HelicopterPrefabs;
	public int CurrentHelicopter = 0 ;
  public GameObject HelicopterDefault;
  public GUIStyle gui;
  public float hSliderValue = 0.5f;
  public Joystick Leftjoy;
  public Joystick Rightjoy;
  Transform Currenthelip;

	void Start () 
	{}
	
	void Update () 
	{
    if (Input.GetKeyDown (KeyCode.C))
    {
      Currenthelip = HelicopterDefault.transform;
      // Destroy takes effect at the end of the frame, so the saved transform is still readable on
      // the next line.
      Destroy(HelicopterDefault);
      HelicopterDefault = Instantiate(HelicopterPrefabs[CurrentHelicopter], Currenthelip.position, Currenthelip.rotation);
      CurrentHelicopter += 1;
      if(CurrentHelicopter == HelicopterPrefabs.Length)
        CurrentHelicopter = 0;
    }
	}
	
	void OnGUI () 
	{
	}
}
