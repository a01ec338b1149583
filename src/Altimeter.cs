/*
 * Draws an analog altimeter with the immediate-mode GUI. Each frame, Update copies the altitude
 * from the helifin component on the same object. When GameManager.altimeterBool is set, OnGUI
 * draws a dial in the lower-left corner and a needle rotated in proportion to that value.
 */
using UnityEngine;

[System.Serializable]
public class Altimeter : MonoBehaviour {

    public Texture2D speedometer_main_tex;
    public Texture2D speedometer_needle_tex;

    Rect speedometer_main_rect;
    Rect speedometer_needle_rect;
    public Vector2 needle_pivot;
    public float needle_angle;
    public float zero_angle = -130;
    public float speed_add_value = 1;

    public float speed;
  helifin Helifin;

  void Start () {

  }

  public void Awake ()
  {
    Helifin = gameObject.GetComponent<helifin>();
  }

    public void Update () {
        speed = Helifin.altitude;
	}

    public void OnGUI()
    {
    if (GameManager.altimeterBool)
    {
      // Sizes scale with the mean of screen height and width. At 1920x1080 the dial is about 219
      // pixels square, the left inset and needle width are about 13.6, and the needle is 50 tall.
      float height = (0.512f) * (Screen.height / 3.5f + Screen.width / 3.5f) / 2;
      float width = (Screen.height / 110f + Screen.width / 110f) / 2;
      float needleheight = (Screen.height / 30f + Screen.width / 30f) / 2;

      speedometer_main_rect = new Rect(width, Screen.height - height, height, height);
      speedometer_needle_rect = new Rect((width + height / 2) - (width / 2), Screen.height - height / 2 - needleheight, width, needleheight);

      needle_pivot = new Vector2(speedometer_needle_rect.x + width / 2, speedometer_needle_rect.y + needleheight);
      
      GUI.DrawTexture(speedometer_main_rect, speedometer_main_tex);

      needle_angle = zero_angle + speed * speed_add_value;

      // RotateAroundPivot changes GUI.matrix, so restoring it keeps later GUI drawing unrotated.
      Matrix4x4 matrixBackup = GUI.matrix;
      GUIUtility.RotateAroundPivot(needle_angle, needle_pivot);
      GUI.DrawTexture(speedometer_needle_rect, speedometer_needle_tex);
      GUI.matrix = matrixBackup;
    }
    }
}
