/*
 * On a new game, writes item1.json to item10.json, each from the matching Inspector entry of
 * myItem marked not picked, whether or not the file exists yet, so a fresh run starts with nothing
 * collected and all ten files that InventoryManager and PickableItem read. It runs in Awake and
 * reads isnewGame from Save.json.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class ItemLoader : MonoBehaviour
{
    public List<Item> myItem;
    public List<string> itemPath;
    public List<Item> itens;
    public List<string> toSave;
    public SaveData save;

    SaveLoadManager sm;

    public List<PickableItem> pickableItems;

    public int ID;

    private void Awake()
    {
        sm = FindObjectOfType<SaveLoadManager>();

        string json = sm.LoadJsonAsExternalResource("Save.json");
        save = JsonUtility.FromJson<SaveData>(json);

        // itemPath, myItem and toSave are written by index 0 to 9, so each needs ten Inspector
        // entries. File item{i+1}.json pairs with index i.
        if (save.isnewGame)
        {
            for (int i = 0; i < 10; i++)
            {
                itemPath[i] = sm.LoadJsonAsExternalResource("item" + (i + 1) + ".json");
                myItem[i].picked = false;
                // The file is replaced by myItem[i] as configured, not by the JSON just read.
                toSave[i] = JsonUtility.ToJson(myItem[i]);
                sm.WriteJsonToExternalResource("item" + (i + 1) + ".json", toSave[i]);
            }
        }
    }

    public void LoadItem(string path)
    {
    }
}
