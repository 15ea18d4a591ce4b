/*
 * Builds the inventory panel from the saved item files. On Start it reads item1.json to
 * item10.json through SaveLoadManager and turns each into an Item. For every picked item it
 * instantiates the prefab Items/item{itemID} as a child of slotPanel. AddItem later puts a newly
 * picked prefab into the first empty slot, so itens also serves as the slot array, indexed 0 to 9.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using UnityEngine.UI;

public class InventoryManager : MonoBehaviour {

	public GameObject slotPanel;

    private SaveLoadManager sm;

    int i;
    int slotAmount;

    Item item;

    public List<string> itemPath;
    public List<Item> inventoryItem;
    public List<GameObject> itens = new List<GameObject>();

    void Start () {

        slotAmount = 10;

        sm = FindObjectOfType<SaveLoadManager>();

        for (int i = 0; i < 10; i++)
        {
            if (File.Exists(Application.persistentDataPath + "/" + "item" + (i + 1) + ".json"))
            {
                print("achou arquivo" + i);
                itemPath.Add(sm.LoadJsonAsExternalResource("item" + (i + 1) + ".json"));
            }
        }

        // itemPath holds the item files that exist, and itens, the ten slots, must be pre-sized in
        // the Inspector because slots are assigned by index rather than added.
        for (int i = 0; i < itemPath.Count; i++)
        {
            inventoryItem.Add(JsonUtility.FromJson<Item>(itemPath[i]));

            if (inventoryItem[i].picked)
            {
                print("ITEM NUMERO: " + inventoryItem[i].itemID);
                // The prefab path follows the saved ID: itemID 3 loads Resources/Items/item3.
                GameObject item = (GameObject)Resources.Load("Items/" + "item" + inventoryItem[i].itemID);
                itens[i] = Instantiate(item);
                itens[i].transform.SetParent(slotPanel.transform);
            }
        }
    }

    public void AddItem(int ID, string path)
    {
        GameObject item = (GameObject)Resources.Load("Items/" + path);

            // Scans slots 0 to 9 and fills only the first null one. If all ten are taken, nothing
            // is instantiated.
            for (int j = 0; j < slotAmount; j++)
            {
                if (itens[j] == null)
                {
                    itens[j] = Instantiate(item);
                    itens[j].transform.SetParent(slotPanel.transform);
                    break;
                }
            }         
    }    
}
