/*
 * Serializable pair of an item ID and a picked flag, stored as JSON per item.
 */
using UnityEngine;

[System.Serializable]
public class Item
{
    public int itemID;
    public bool picked;
}
