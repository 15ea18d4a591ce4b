using UnityEngine;

//classe que lida com a leitura dos valores das traduções
//representação da leitura do arquivo
[System.Serializable] //caracteristica importante pra jogar a classe de json pra c#
public class TranslationData /*variavel que armazena todas as traduções*/
{
    public TranslationItem[] items; //cada tradução armazenada depois de um loop vai cair aqui
}

[System.Serializable]
public class TranslationItem
{
    public string key; //chave onde ta indexado o texto de cada coisa
    public string value; //texto que aparece na tela
}
