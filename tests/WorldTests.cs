/*
 * Exercises the in-world components: the inventory and its slot images, light switches,
 * interaction prompts, scene exits and the first ending. Interactions are driven by sending
 * OnTriggerEnter2D, OnTriggerStay2D and OnTriggerExit2D messages with a collider, by Host.Press
 * for keys, and by Host.Frame or Host.Run for frame-based and timed steps. The Prompt helper
 * checks one trigger's animator flag. The Ending helper builds a FirstEnding with a chosen count
 * of eaten dishes and music already playing, so the tests can see whether it stops.
 */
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
        // Slots start disabled so that an empty slot reads as null in the comparisons below.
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

        AssertOpenToggles(inventory.OpenInventory, inventory.CloseInventory, panel, "Open");

        Host.Frame();
        // There are four slots: the three added items fill the first three in order and the last
        // stays empty.
        Assert.Equal(new[] { sprites[0], sprites[1], sprites[2], null }, slots.itemImages.Select(image => image.enabled ? image.sprite : null));
        // Removing slot 1 destroys that item, so the destroyed Unity object converts to false, and
        // adds one to the hero's countToFirstEnding.
        slots.RemoveItem(1);
        Host.Frame();
        Assert.False(food[1]);
        Assert.Equal(1, hero.countToFirstEnding);
        // The remaining items shift left to close the gap.
        Assert.Equal(new[] { sprites[0], sprites[2], null, null }, slots.itemImages.Select(image => image.enabled ? image.sprite : null));
    }

    [Fact]
    public void LightsSwitchByButtonAndByEInsideTheTrigger()
    {
        OffOnLight lamp = Add<OffOnLight>();
        lamp.Light1 = Add<Animator>();
        lamp.Light2 = Add<Animator>();
        // Each OnLight call flips both flags together: on, off, on.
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
        // Three rounds of the stay message and a frame, without E pressed, must leave the lights
        // off.
        for (int i = 0; i < 3; i++)
        {
            room.gameObject.SendMessage("OnTriggerStay2D", hero);
            Host.Frame();
        }
        Assert.False(room.Light1.GetBool("Light1On") || room.Light2.GetBool("Light2On"));
        // With E held, one more stay message switches both lights on without needing a frame.
        Host.Press(KeyCode.E);
        room.gameObject.SendMessage("OnTriggerStay2D", hero);
        Assert.True(room.Light1.GetBool("Light1On") && room.Light2.GetBool("Light2On"));
    }

    [Fact]
    public void PromptsShowWhileTheHeroIsInside()
    {
        // Each trigger uses its own flag name, and the test expects these exact spellings,
        // including case.
        Prompt<FindRub>("E2open", (trigger, prompt) => trigger.Ebuttonanim = prompt);
        Prompt<Find_rub>("Eopen", (trigger, prompt) => trigger.Ebuttonanim = prompt);
        Prompt<WayToStreet>("Eopen", (trigger, prompt) => trigger.Ebuttonanim = prompt);
        Prompt<ExitHouse>("E3open", (trigger, prompt) => trigger.Ebuttonanim = prompt);
        Prompt<OffOnLight>("E1Open", (trigger, prompt) => trigger.Ebuttonanim = prompt);
        Prompt<Radio>("e4open", (trigger, prompt) => trigger.Ebuttonanim = prompt);
        Prompt<WallpaperOpen>("Eopen", (trigger, prompt) => trigger.Ebuttonanim = prompt);
    }

    /// <summary>
    /// Adds trigger T with a prompt animator wired in by wire, then checks that entering sets the
    /// named bool and leaving clears it.
    /// </summary>
    static void Prompt<T>(string flag, System.Action<T, Animator> wire) where T : MonoBehaviour, new()
    {
        T trigger = Add<T>();
        Animator prompt = Add<Animator>();
        wire(trigger, prompt);
        Collider2D hero = Add<CircleCollider2D>();

        trigger.gameObject.SendMessage("OnTriggerEnter2D", hero);
        Assert.True(prompt.GetBool(flag));
        trigger.gameObject.SendMessage("OnTriggerExit2D", hero);
        Assert.False(prompt.GetBool(flag));
    }

    [Fact]
    public void ExitsLoadTheirScenes()
    {
        Collider2D hero = Add<CircleCollider2D>();

        Add<ExitHouse>().Exit();
        Add<WayToStreet>().Exit();
        Add<ExitLocation>().gameObject.SendMessage("OnTriggerEnter2D", hero);
        Add<SecondEnding>().gameObject.SendMessage("OnTriggerEnter2D", hero);

        // Each exit records one scene in call order: 9, 11, 13, then 5 for the second ending.
        Assert.Equal(new[] { 9, 11, 13, 5 }, Host.LoadedScenes);
    }

    [Fact]
    public void FirstEndingPlaysOutAndLoadsTheTitles()
    {
        FirstEnding ending = Ending(3);

        // With three dishes eaten, entering stops the looping music, sets StartAnim and freezes
        // the hero.
        ending.gameObject.SendMessage("OnTriggerEnter2D", ending.playerMovement.GetComponent<Collider2D>());
        Assert.False(ending.playerMusic.isPlaying);
        Assert.True(ending.anim.GetBool("StartAnim"));
        AssertFrozenIdle(ending.playerMovement);
        // The times add up: particle_1 switches off between 0.9 and 1.1 seconds as particle_2 and
        // both monsters appear, the ending shows between 4.9 and 5.1, only the second clip has
        // played by 6.1, and scene 5 loads by 7.1.
        Host.Run(0.9f);
        Assert.True(ending.particle_1.activeSelf);
        Host.Run(0.2f);
        Assert.False(ending.particle_1.activeSelf);
        Assert.True(ending.particle_2.activeSelf && ending.monster_1.activeSelf && ending.monster_2.activeSelf);
        Host.Run(3.8f);
        Assert.False(ending.ending.activeSelf);
        Host.Run(0.2f);
        Assert.True(ending.ending.activeSelf);
        Assert.Empty(ending.CreepeSound.played);
        Host.Run(1);
        Assert.Equal(new[] { ending.CreepeSounds[1] }, ending.CreepeSound.played);
        Assert.Empty(Host.LoadedScenes);
        Host.Run(1);
        Assert.Equal(new[] { 5 }, Host.LoadedScenes);
    }

    [Fact]
    public void FirstEndingWaitsForThreeDishesEaten()
    {
        FirstEnding ending = Ending(2);

        ending.gameObject.SendMessage("OnTriggerEnter2D", ending.playerMovement.GetComponent<Collider2D>());
        // With only two dishes eaten nothing starts, even after 8 seconds, which is longer than
        // the whole sequence of about 7 seconds.
        Host.Run(8);

        Assert.True(ending.playerMusic.isPlaying);
        Assert.True(ending.playerMovement.canMove);
        Assert.False(ending.anim.GetBool("StartAnim"));
        Assert.True(ending.particle_1.activeSelf);
        Assert.Empty(Host.LoadedScenes);
    }

    /// <summary>
    /// eaten goes into countToFirstEnding, and the music is started and looped so the tests can
    /// tell whether entering stopped it.
    /// </summary>
    static FirstEnding Ending(int eaten)
    {
        FirstEnding ending = Add<FirstEnding>();
        ending.gameObject.AddComponent<AudioSource>();
        ending.CreepeSounds = new[] { AudioClip.Create("creep", 100, 1, 100, false), AudioClip.Create("wake up", 100, 1, 100, false) };
        ending.anim = Add<Animator>();
        ending.particle_1 = Thing(true);
        ending.particle_2 = Thing(false);
        ending.monster_1 = Thing(false);
        ending.monster_2 = Thing(false);
        ending.ending = Thing(false);
        ending.playerMovement = RunningHero();
        ending.playerMovement.countToFirstEnding = eaten;
        ending.playerMusic = ending.playerMovement.gameObject.AddComponent<AudioSource>();
        ending.playerMusic.clip = AudioClip.Create("music", 100, 1, 100, false);
        ending.playerMusic.loop = true;
        ending.playerMusic.Play();
        return ending;
    }
}
