/*
 * Applies an initial opacity set in Tiled to the mesh's material once, in Awake, by setting _Color
 * to white with that alpha.
 */
using UnityEngine;

namespace Tiled2Unity
{
    // Used with Custom Tiled Properties in Tiled Map Editor to modify initial shader properties
    public class TiledInitialShaderProperties : MonoBehaviour
    {
        [Range(0.0f, 1.0f)]
        public float InitialOpacity = 1.0f;

        void Awake()
        {
            MeshRenderer meshRender = this.gameObject.GetComponent<MeshRenderer>();

            // Set opacity
            if (this.InitialOpacity != 1.0f)
            {
                if (meshRender.material.HasProperty("_Color"))
                {
                    meshRender.material.SetColor("_Color", new Color(1.0f, 1.0f, 1.0f, this.InitialOpacity));
                }
            }
        }
    }
}
