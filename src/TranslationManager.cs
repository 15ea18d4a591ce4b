//o padrão signleton desse script é implementado no prefab TextTranslator

using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class TranslationManager : MonoBehaviour
{
    public static TranslationManager instance;
    Dictionary<string, string> translatedText = new Dictionary<string, string>();
    private bool isReady;
    private string missingTextString = "Deu ruim";

    //padrão singleton pra garantir que apenas um tradutor seja criado, até pq esse específico é do Menu (só lida com o idioma dos menus)
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != null)
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }

    public void LoadTranslation(string fileName)
    {
        //pra saber onde carregar o JSON
        translatedText = new Dictionary<string, string>();
        string path = Path.Combine(Application.streamingAssetsPath, fileName);

        //SE o caminho apontado existe aí dá pra carregar o json:
        if (File.Exists(path))
        {
            string dataAsJson = File.ReadAllText(path);
            TranslationData loadedData = JsonUtility.FromJson<TranslationData>(dataAsJson); 
            for (int i = 0; i < loadedData.items.Length; i++)
            {
                // dicionario da tradução, a string que corresponde a chave e a string q corresponde ao valor
                translatedText.Add(loadedData.items[i].key, loadedData.items[i].value);
            }
        }
        isReady = true;
    }

    public string GetTranslatedValue(string key)
    {
        string result = missingTextString;
        if (translatedText.ContainsKey(key))
        {
            result = translatedText[key];
        }
        return result;
    }

    public bool GetIsReady()
    {
        return isReady;
    }
}
