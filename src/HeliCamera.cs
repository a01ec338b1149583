/*
 * Cycles the camera through four views: following the back, left or right target with
 * SmoothFollow, or sitting fixed at the seat transform.
 */
using UnityEngine;

[System.Serializable]
public class HeliCamera : MonoBehaviour {
  public Transform left;
	public Transform back;
	public Transform right;
	public Transform seat;
  [System.NonSerialized]
  public static bool camBool;
  int i = 0;
  
  void Start () 
  {}
  
  void Update () 
  {
    if(i == 0)
    {
      GetComponent<SmoothFollow>().enabled = true;
      GetComponent<SmoothFollow>().target = back;
    }
    else if(i == 1)
    {
      GetComponent<SmoothFollow>().enabled = false;
      transform.position = seat.position;
      transform.rotation = seat.rotation;
    }
    else if(i == 2)
    {
      GetComponent<SmoothFollow>().enabled = true;
      GetComponent<SmoothFollow>().target = left;
    }
    else if(i == 3)
    {
      GetComponent<SmoothFollow>().enabled = true;
      GetComponent<SmoothFollow>().target = right;
    }

    // The static camBool lets other code request one step to the next view and is cleared after
    // use. Pressing F does the same, wrapping from 3 back to 0.
    if(camBool)
    {
      i++;
      if(i == 4)
        i = 0;
      camBool = false;
    }
    
    if (Input.GetKeyDown (KeyCode.F))
    {
      i++;
      if(i == 4)
       i = 0;
    }
  }
  
  void OnGUI () 
  {
	}
}
