/*
 * Logs an error every frame while this import marker stays on an object in a running scene, naming
 * both the import and the object.
 */
using UnityEngine;

namespace Tiled2Unity
{
    // This component is placed on any object imported from Tiled.
    public class ImportBehaviour : MonoBehaviour
    {
        public string ImportName;

        void Update()
        {
            Debug.LogError(string.Format("ImportBehaviour {0} left in scene after importing. Check if import was successful and remove this object from scene {1}", ImportName, gameObject.name));
        }
    }
}
