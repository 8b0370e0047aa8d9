/*
 * Stores added item objects in a list and drives the animator's Open flag, toggled by
 * OpenInventory.
 */
using System.Collections.Generic;
using UnityEngine;

public class Inventory : MonoBehaviour
{
    public List<GameObject> items = new List<GameObject>();
    public Animator anim;

    bool inventoryOpen;

    public void AddItem(GameObject item)
    {
        items.Add(item);
    }

    public void OpenInventory()
    {
        if(!inventoryOpen)
        {
            anim.SetBool("Open", true);
            inventoryOpen = true;
        }
        else
        {
            CloseInventory();
        }
    }

    /// <summary>
    /// Clears inventoryOpen too, so after a direct close the next OpenInventory call opens again.
    /// </summary>
    public void CloseInventory()
    {
        anim.SetBool("Open", false);
        inventoryOpen = false;
    }
}
