using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests : EngineTest
{
    [Fact]
    public void InventoryOpensClosesAndShowsAndEatsItsItems()
    {
        PlayerMovement hero = Hero();
        Inventory inventory = Add<Inventory>();
        Animator panel = inventory.anim = inventory.gameObject.AddComponent<Animator>();
        UpdateInventory slots = Add<UpdateInventory>();
        slots.inventory = inventory;
        slots.playerMovement = hero;
        for (int i = 0; i < slots.itemImages.Length; i++)
        {
            slots.itemImages[i] = Add<Image>();
            slots.itemImages[i].enabled = false;
        }
        GameObject[] food = { Food(), Food(), Food() };
        Sprite[] sprites = food.Select(item => item.GetComponent<SpriteRenderer>().sprite).ToArray();
        foreach (GameObject item in food)
        {
            inventory.AddItem(item);
        }

        inventory.OpenInventory();
        Assert.True(panel.GetBool("Open"));
        inventory.OpenInventory();
        Assert.False(panel.GetBool("Open"));
        inventory.OpenInventory();
        inventory.CloseInventory();
        Assert.False(panel.GetBool("Open"));
        inventory.OpenInventory();
        Assert.True(panel.GetBool("Open"));

        Host.Frame();
        Assert.Equal(new[] { sprites[0], sprites[1], sprites[2], null }, slots.itemImages.Select(image => image.enabled ? image.sprite : null));
        slots.RemoveItem(1);
        Host.Frame();
        Assert.False(food[1]);
        Assert.Equal(1, hero.countToFirstEnding);
        Assert.Equal(new[] { sprites[0], sprites[2], null, null }, slots.itemImages.Select(image => image.enabled ? image.sprite : null));
    }

    [Fact]
    public void LightsSwitchByButtonAndByEInsideTheTrigger()
    {
        OffOnLight lamp = Add<OffOnLight>();
        lamp.Light1 = Add<Animator>();
        lamp.Light2 = Add<Animator>();
        lamp.OnLight();
        Assert.True(lamp.Light1.GetBool("Light1On") && lamp.Light2.GetBool("Light2On"));
        lamp.OnLight();
        Assert.False(lamp.Light1.GetBool("Light1On") || lamp.Light2.GetBool("Light2On"));
        lamp.OnLight();
        Assert.True(lamp.Light1.GetBool("Light1On") && lamp.Light2.GetBool("Light2On"));

        LightAnim room = Add<LightAnim>();
        room.Light1 = Add<Animator>();
        room.Light2 = Add<Animator>();
        Collider2D hero = Add<CircleCollider2D>();
        room.gameObject.SendMessage("OnTriggerEnter2D", hero);
        for (int i = 0; i < 3; i++)
        {
            room.gameObject.SendMessage("OnTriggerStay2D", hero);
            Host.Frame();
        }
        Assert.False(room.Light1.GetBool("Light1On") || room.Light2.GetBool("Light2On"));
        Host.Press(KeyCode.E);
        room.gameObject.SendMessage("OnTriggerStay2D", hero);
        Assert.True(room.Light1.GetBool("Light1On") && room.Light2.GetBool("Light2On"));
    }
}
