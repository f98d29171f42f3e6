using UnityEngine;

public class RotateWheel : MonoBehaviour {

    public float rotateSpeed = 100f;

    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // The wheel turns about the local x axis by rotateSpeed degrees per second. It stops while
        // the time scale is 0.
        transform.Rotate(new Vector3(1f, 0f, 0f), rotateSpeed * Time.deltaTime);
    }
}
