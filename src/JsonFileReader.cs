/*
 * Reads a JSON text asset from a Resources folder and returns its text. Start logs
 * texts/item.json.
 */
using UnityEngine;

public class JsonFileReader : MonoBehaviour
{
    public static string LoadJsonAsResource(string path)
    {
        // Resources.Load takes paths without an extension, so every ".json" is removed:
        // "texts/item.json" becomes "texts/item".
        var resourcePath = path.Replace(".json", string.Empty);
        var jsonTextFile = Resources.Load<TextAsset>(resourcePath);

        return jsonTextFile.text;
    }

    // Start is called before the first frame update
    void Start()
    {
        Debug.Log(LoadJsonAsResource("texts/item.json"));
    }
}
