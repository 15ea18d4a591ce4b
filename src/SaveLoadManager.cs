using System;
using System.IO;
using UnityEngine;

[Serializable]
public class SaveData
{
    public float posX;
    public float posY;
    public string currentMap;
    public bool isnewGame;
}

public class SaveLoadManager : MonoBehaviour
{
    //declaração de variáveis
    public SaveData saveData;
    public static SaveLoadManager manager;

    //awake serve pra evitar que mais de uma cópia desse objeto seja criada
    private void Awake()
    {
        if (manager == null)
        {
            manager = this;
        }
        else if (manager != null)
        {
            Destroy(gameObject);
        }

        DontDestroyOnLoad(gameObject);
    }

    public static string LoadJsonAsResource(string path)
    {
        string configFile = path.Replace(".json", string.Empty); //tira a extensão .json pro Resources.Load
        TextAsset json = Resources.Load<TextAsset>(configFile); //guarda na variável
        return json.text; //retorna apenas o texto que é o q interessa
    }

    public string LoadJsonAsExternalResource(string path)
    {
        path = Application.persistentDataPath + "/" + path;
        if (!File.Exists(path))
        {
            return null; //se o caminho não for válido pra um arquivo retorna null
        }
        StreamReader reader = new StreamReader(path); //le o arquivo
        string loadedJson = string.Empty; //variável pra armazenar o json carregado que inicia como string vazia
        while(!reader.EndOfStream) //recupera arquivo linha por linha e vai adicionando na string carregada
        {
            loadedJson += reader.ReadLine();
        }
        if(reader.EndOfStream)
        {
            reader.Close();
            //fecha ele quando termina
        }
        return loadedJson;
    }

    public void WriteJsonToExternalResource(string path, string content)
    {
        path = Application.persistentDataPath + "/" + path; //leitura do arquivo de saida almejado e "file path" pra ler o lugar q almejo
        StreamWriter writer = new StreamWriter(path); //cria um escritor
        writer.Write(content); // escreve o conteúdo do arquivo na saída
        writer.Close(); //fecha o escritor
    }
}
