/*
 * Each frame, finds the object named after this one plus "(Clone)", logs its name, and destroys
 * this object only when the found object is this one. With no such object it does nothing.
 */
using UnityEngine;

public class MapInstanceController : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        GameObject child = GameObject.Find(gameObject.name + "(Clone)");

        if (child == null)
        {
            return;
        }

        Debug.Log(child.name);

        if (gameObject.GetInstanceID() == child.GetInstanceID())
        {
            Destroy(gameObject);
        }
    }
}
