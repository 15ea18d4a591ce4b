using UnityEngine;
using UnityEngine.UI;

//vai passar o caminho da chave pro texbox dai q ta no prefab do "TextBox" (array com a lista de objetos do texto)
public class TranslatedTextBox : MonoBehaviour
{
    public string keyText1;
    private Text text;

    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>(); //ache o texto
        text.text = string.Empty; //reset text
        text.text = TextTranslationManager.instance.GetTranslatedValue(keyText1);
    }
    private void OnEnable()
    {
        text = GetComponent<Text>(); //ache o texto
        text.text = string.Empty; //reset text
        text.text = TextTranslationManager.instance.GetTranslatedValue(keyText1);
    }
}
