using UnityEngine;

namespace Tiled2Unity
{
    // When materials are created from our Tiled textures we expose all the sprite
    // sorting layers from the importer. Because we can't actually create a SpriteRenderer, we can leave
    // a component in the prefab and COPY the values on to our tile objects. 
    public class SortingLayerExposed : MonoBehaviour
    {
    }
}
