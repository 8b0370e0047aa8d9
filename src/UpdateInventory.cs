/*
 * Mirrors inventory.items into a fixed row of UI image slots and removes items on request. Every
 * frame, Update copies each item's SpriteRenderer sprite into the slot with the same index, up to
 * the number of slots. RemoveItem takes the item out of the list, destroys it, counts the removal
 * on playerMovement, and redraws the slots.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdateInventory : MonoBehaviour
{
    public Image[] itemImages = new Image[4];
    public PlayerMovement playerMovement;
    public Inventory inventory;
    void Update()
    {
        int itemCount = inventory.items.Count;
        int imageCount = itemImages.Length;

        // Slots at or above the item count are left as they are here, so only RemoveItem clears
        // them.
        for (int i = 0; i < itemCount; i++)
        {
            if (i < imageCount)
            {
                itemImages[i].sprite = inventory.items[i].GetComponent<SpriteRenderer>().sprite;
                itemImages[i].enabled = true;
            }
        }
    }

    public void RemoveItem(int index)
    {
        // Out-of-range indices are ignored with no effect.
        if (index >= 0 && index < inventory.items.Count)
        {
            GameObject itemToRemove = inventory.items[index];
            inventory.items.RemoveAt(index);
            Destroy(itemToRemove);
            playerMovement.countToFirstEnding++;

            // The removed index is cleared even if a later item has moved into it. With 3 items,
            // removing index 1 leaves 2 items. Slot 0 shows item 0, and slots 1 to 3 are cleared.
            // The next Update then puts the former item 2 into slot 1.
            for (int i = 0; i < itemImages.Length; i++)
            {
                if (i != index && i < inventory.items.Count)
                {
                    itemImages[i].sprite = inventory.items[i].GetComponent<SpriteRenderer>().sprite;
                    itemImages[i].enabled = true;
                }
                else
                {
                    itemImages[i].sprite = null;
                    itemImages[i].enabled = false;
                }
            }
        }
    }

}
