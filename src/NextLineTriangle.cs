/*
 * Bobs the object vertically each frame by sin(time × 7) × 0.2, added to its current position.
 */
using UnityEngine;

public class NextLineTriangle : MonoBehaviour {

	float speed =7f;
	float height=0.2f;
	
    // Update is called once per frame
    void Update()
    {
        // The step is added to the current position rather than to a fixed base, so the positive
        // and negative halves of each sine period (about 0.9 s) roughly cancel.
        float newY = Mathf.Sin (Time.time * speed);
        transform.position = new Vector3 (transform.position.x, transform.position.y + newY * height, transform.position.z);
    }
}
