/*
 * Swaps every child SpriteRenderer's sprite for the sprite of the same name in
 * Resources/Characters/{spriteSheetName}. It runs in LateUpdate, after animation has set this
 * frame's sprites, so the animated frames are drawn from the new sheet. Sprites with no match are
 * left unchanged.
 */
using UnityEngine;

public class ReSkinAnimation : MonoBehaviour
{
    public string spriteSheetName;

    private void LateUpdate()
    {
        var sprites = Resources.LoadAll<Sprite>("Characters/" + spriteSheetName);
        var spriteRenders = GetComponentsInChildren<SpriteRenderer>();

        foreach (var spriteRenderer in spriteRenders)
        {
            var spriteName = spriteRenderer.sprite.name;
            var newSprite = System.Array.Find(sprites, s => s.name == spriteName);
            if (newSprite)
            {
                spriteRenderer.sprite = newSprite;
            };
        }
    }
}
