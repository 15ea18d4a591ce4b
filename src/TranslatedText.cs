using UnityEngine;
using UnityEngine.UI;

public class TranslatedText : MonoBehaviour
{
    public string key;
    private Text text;

    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>(); //ache o texto
        text.text = TranslationManager.instance.GetTranslatedValue(key);
    }
    // Update is called once per frame
    void Update()
    {
        text.text = TranslationManager.instance.GetTranslatedValue(key);
    }
}
