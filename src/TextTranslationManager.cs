//o padrão signleton desse script é implementado no prefab TextTranslationManager

using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class TextTranslationManager : MonoBehaviour
{
    public static TextTranslationManager instance;
    Dictionary<string, string> translatedText = new Dictionary<string, string>();
    private bool isReady;
    private string missingTextString = "Deu ruim";

    private void Awake()
    {   //padrão singleton pra garantir que apenas um tradutor seja criado, no caso isso é um prefab (TextTranslator na Scene 1), 
        //e q perdure por todo o jogo (dontdestroyonload)
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != null)
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject); //nao destroi o objeto entre as trocas de cena
    }

    //o método abaixo que carrega a tradução
    public void LoadTranslation(string fileName)
    {
        //pra saber onde carregar o JSON
        translatedText = new Dictionary<string, string>();
        string path = Path.Combine(Application.streamingAssetsPath, fileName);

        //SE o caminho apontado existe aí dá pra carregar o json:
        if (File.Exists(path))
        {
            string dataAsJson = File.ReadAllText(path); //lê o texto do arquivo JSON
            TranslationData loadedData = JsonUtility.FromJson<TranslationData>(dataAsJson); //carrega ele como JSON
            for (int i = 0; i < loadedData.items.Length; i++) //roda todas as traduções q tem dentro da classe translationData
            {
                // dicionario da tradução, a string que corresponde a chave e a string q corresponde ao valor
                translatedText.Add(loadedData.items[i].key, loadedData.items[i].value); //preenche o dicionário
            }
           Debug.Log("Data loaded, dictionary contains: " + translatedText.Count + " entries"); //imprime o tamanho do dicionário na tela no fim
        }
        else
        {
            Debug.Log("Deu ruim, não achou o arquivo");
        }
        isReady = true;
    }

    //outro método pra pegar os valores de tradução e por no texto que vai aparecer na tela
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
