/*
 * Links a world item to its save file, jsonItemPath, and to the inventory. On a new game, Awake
 * clears the picked flag in that file if the file records this ID. Otherwise Awake reads
 * item1.json to item10.json and removes this object if any of them marks this ID as picked, so
 * collected items stay gone after loading. When the player presses Action inside the trigger, the
 * item is saved as picked, the prefab Items/{filePath} is added to the inventory, and the object
 * is destroyed.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;

public class PickableItem : MonoBehaviour
{

    private bool destroy;

    public string filePath;
    public string jsonItemPath;

    SaveLoadManager sm;
    public Item item;
    public int ID;
    public SaveData save;

    InventoryManager inventoryManager;
    
    public static int itemID;
    public static bool itemPicked = false;

    public GameObject interactionSymbol;

    public List<string> toLoad;
    public List<Item> itens;

    public string toSave;

    private void Awake()
    {
        sm = FindObjectOfType<SaveLoadManager>();

        inventoryManager = FindObjectOfType<InventoryManager>();

        string json2 = sm.LoadJsonAsExternalResource("Save.json");
        save = JsonUtility.FromJson<SaveData>(json2);

        //CASO SEJA NEW GAME ZERA TODOS OS ARQUIVOS
        if (save.isnewGame)
        {
            if (File.Exists(Application.persistentDataPath + "/" + jsonItemPath))
            {
                string json = sm.LoadJsonAsExternalResource(jsonItemPath);
                item = JsonUtility.FromJson<Item>(json);

                print("Achou o arquivo" + gameObject.name);

                // The file is rewritten only when it holds this ID with picked set to true; any
                // other content is left alone.
                if (item.itemID == ID)
                {
                    if (item.picked == true)
                    {
                        item.picked = false;
                        toSave = JsonUtility.ToJson(item);
                        sm.WriteJsonToExternalResource(jsonItemPath, toSave);
                    }
                }
            }
        }

        else
        {
            for (int i = 0; i < 10; i++)
            {
                if (File.Exists(Application.persistentDataPath + "/" + "item" + (i + 1) + ".json"))
                {
                    toLoad.Add(sm.LoadJsonAsExternalResource("item" + (i + 1) + ".json"));
                }
            }

            // itens is filled by index for each file in toLoad, so itens needs ten Inspector entries.
            for (int i = 0; i < toLoad.Count; i++)
            {
                itens[i] = JsonUtility.FromJson<Item>(toLoad[i]);

                if (itens[i].picked == true)
                {
                    if (itens[i].itemID == ID)
                    {
                        // Destroy takes effect at the end of the frame, so the loop still runs to
                        // completion.
                        Destroy(gameObject);
                    }
                }
            }
        }
    }

    private void OnTriggerStay2D(Collider2D col)
    {
        // The symbol shows for any collider in the trigger, but only objects named Player or
        // Player(Clone) can pick the item.
        interactionSymbol.SetActive(true);

        if (col.name == "Player" || col.name == "Player(Clone)")
        {
            // destroy marks the item taken, so a second physics step in the same frame does not
            // add it again before the object is gone.
            if (Input.GetButtonDown("Action") && !destroy)
            {
                destroy = true;
                // The item is saved before the object is destroyed, so the picked state is on disk
                // for the next load.
                SaveItem(ID, true, jsonItemPath);
                inventoryManager.AddItem(ID, filePath);
                itemPicked = true;
                Destroy(gameObject);
            }
        }
    }

    private void OnTriggerExit2D(Collider2D col)
    {
        interactionSymbol.SetActive(false);
    }
    /// <summary>
    /// Replaces the file at path with a new Item holding this ID and the picked flag given.
    /// </summary>
    public void SaveItem(int ID, bool picked, string path)
    {
        //SE O ITEM FOI PEGO SETA O ITEM COMO TRUE
        //SERIALIZA O ITEM PARA JSON
        //ESCREVE O ARQUIVO PARA STRING NO PATH
        item = new Item();

        item.picked = picked;
        item.itemID = ID;

        string jsonString = JsonUtility.ToJson(item);

        sm.WriteJsonToExternalResource(path, jsonString);
    }
}
