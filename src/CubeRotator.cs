using UnityEngine;

public class CubeRotator : MonoBehaviour
{
    // Reference to the target GameObject
    public GameObject Target;
	/// <summary>
	/// Arrows, CameraPos and the rotation fields are never read here; Update is empty.
	/// </summary>
	public GameObject[] Arrows;
	public Transform CameraPos;

    public float xspeed = 12f;
    public float yspeed = 12f;
    private float xDeg;     // Degrees we have rotated around X axis
    private float yDeg;     // Degrees we have rotated around Y axis
    private Quaternion fromRotation;    // Rotate from rotation
    private Quaternion toRotation;      // Rotate to rotation
    private bool ismouseIn;
	
	// Update is called once per frame
	void Update () {
    }
}
