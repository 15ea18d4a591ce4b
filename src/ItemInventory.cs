/*
 * Serializable item ID and picked flag, the same shape as Item.
 */
using UnityEngine;

[System.Serializable]
public class ItemInventory
{
    public int itemID;
    public bool picked;
}
