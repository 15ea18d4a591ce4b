/*
 * Menu button callbacks that switch language by making both translation managers reload their
 * dictionaries from the matching menu and dialogue JSON files.
 */
using UnityEngine;

public class TranslationButton : MonoBehaviour
{
    public void LoadPortuguese()
    {
        // Both managers must exist in the scene. Each LoadTranslation call replaces its dictionary
        // and marks the manager ready, even when the file is missing.
        TranslationManager tm = FindObjectOfType<TranslationManager>(); //acha o prefab
        TextTranslationManager ttm = FindObjectOfType<TextTranslationManager>();
        tm.LoadTranslation("menuItems-pt.json");
        ttm.LoadTranslation("textLines-pt.json");
    }

    public void LoadEnglish()
    {
        TranslationManager tm = FindObjectOfType<TranslationManager>(); //acha o prefab
        TextTranslationManager ttm = FindObjectOfType<TextTranslationManager>();
        tm.LoadTranslation("menuItems-en.json");
        ttm.LoadTranslation("textLines-en.json");
    }
}
