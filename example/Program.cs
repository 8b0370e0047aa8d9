// The host's part for one run through the game: builds from the real scripts what the scenes would
// hold, wires their fields as the inspector would, and runs frames, printing what the scripts did.
using System;
using UnityEngine;
using UnityEngine.UI;

// Creates a named object and sets its active state; the stub's GameObject constructor adds every
// new object to the scene, so Host frames and OverlapCircle see it from then on.
GameObject Thing(string name, bool active)
{
    GameObject thing = new GameObject(name);
    thing.SetActive(active);
    return thing;
}

// An inactive object whose SpriteRenderer holds a sprite named like the object, so a slot image
// that takes this sprite can be printed by name.
GameObject Dish(string name)
{
    GameObject dish = Thing(name, false);
    dish.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
    return dish;
}

// The hero, with his music playing.
GameObject heroObject = new GameObject("Hero");
heroObject.AddComponent<Rigidbody2D>();
Animator heroAnim = heroObject.AddComponent<Animator>();
heroObject.AddComponent<SpriteRenderer>();
Collider2D heroCollider = heroObject.AddComponent<CircleCollider2D>();
AudioSource music = heroObject.AddComponent<AudioSource>();
// The stub's AudioClip.Create sets length to samples over frequency: 44100 * 120 / 44100 = 120
// seconds.
music.clip = AudioClip.Create("Theme", 44100 * 120, 1, 44100, false);
music.loop = true;
// With loop set, the stub's Play puts the end at float.MaxValue, so isPlaying stays true until
// something calls Stop, which the ending printout shows.
music.Play();
PlayerMovement hero = heroObject.AddComponent<PlayerMovement>();
hero.speed = 4;
hero.fastSpeed = 7;

Host.SetAxis("Horizontal", -1);
// Run(1) runs Math.Round(1 / 0.02) = 50 frames; in the first, each new behaviour gets Start before
// its Update, so the axis is read after the hero has started.
Host.Run(1);
Console.WriteLine($"The hero walks: velocity x {hero.rb.velocity.x}, moveX {heroAnim.GetFloat("moveX")}, faces {(hero.sr.flipX ? "left" : "right")}");
// An axis keeps its value across frames, so it is set back to 0 or every later frame would still
// read -1.
Host.SetAxis("Horizontal", 0);

// A money pick-up in each of three rooms he walks through; each reads the saved Rub at Start.
Text wallet = new GameObject("Wallet").AddComponent<Text>();
// The 50 frames of Run(1) let each new pick-up's Start run before AddRub is called, and all three
// pick-ups write into the one wallet Text.
for (int room = 1; room <= 3; room++)
{
    PlusRub money = new GameObject("Rub").AddComponent<PlusRub>();
    money.scoreText = wallet;
    Host.Run(1);
    money.AddRub();
    // The stub's PlayerPrefs.GetInt gives 0 for a key that has not been saved.
    Console.WriteLine($"Room {room}: he picks up money, the wallet shows {wallet.text}, saved {PlayerPrefs.GetInt("Rub")}");
}

// The café: the shop, the inventory and the ending's trigger.
Inventory inventory = new GameObject("Inventory").AddComponent<Inventory>();
inventory.anim = inventory.gameObject.AddComponent<Animator>();
UpdateInventory slots = new GameObject("Slots").AddComponent<UpdateInventory>();
slots.inventory = inventory;
slots.playerMovement = hero;
// The array's length comes from UpdateInventory itself; each slot gets a new Image that starts
// disabled, which the inventory printout reports as empty.
for (int i = 0; i < slots.itemImages.Length; i++)
{
    slots.itemImages[i] = new GameObject("Slot").AddComponent<Image>();
    slots.itemImages[i].enabled = false;
}

buyDish shop = new GameObject("Shop").AddComponent<buyDish>();
shop.scoreText = new GameObject("Money").AddComponent<Text>();
shop.dishList = Thing("Dish list", false);
shop.buttonToOrder = Thing("Order", false);
shop.BuySButton = Thing("Buy shawarma", true);
shop.BuyCSButton = Thing("Buy cheese shawarma", true);
shop.BuyEButton = Thing("Buy echpochmak", true);
shop.BuyTButton = Thing("Buy tea", true);
shop.BuyCButton = Thing("Buy coffee", true);
shop.S = Dish("Shawarma");
shop.CS = Dish("Cheese shawarma");
shop.E = Dish("Echpochmak");
shop.T = Dish("Tea");
shop.C = Dish("Coffee");
shop.playerMovement = hero;
shop.inventory = inventory;
TakeOrder counter = new GameObject("Counter").AddComponent<TakeOrder>();
counter.buydish = shop;
// The counter gets the very objects the shop holds, so showing or hiding them from either side is
// what both printouts read.
counter.buttonToOrder = shop.buttonToOrder;
counter.dishList = shop.dishList;
counter.playerMovement = hero;

FirstEnding ending = new GameObject("Ending trigger").AddComponent<FirstEnding>();
AudioSource creepeSound = ending.gameObject.AddComponent<AudioSource>();
// Each clip is 44100 samples at 44100 Hz, so one second long.
ending.CreepeSounds = new[] { AudioClip.Create("Creep", 44100, 1, 44100, false), AudioClip.Create("Wake up", 44100, 1, 44100, false) };
// Only the first particle starts shown; the per-second printout follows these activeSelf flags.
ending.particle_1 = Thing("Particle 1", true);
ending.particle_2 = Thing("Particle 2", false);
ending.monster_1 = Thing("Monster 1", false);
ending.monster_2 = Thing("Monster 2", false);
ending.ending = Thing("Ending", false);
ending.anim = ending.gameObject.AddComponent<Animator>();
ending.playerMusic = music;
ending.playerMovement = hero;
// This frame runs Start on the behaviours added since the last frame, before the trigger messages
// below call into them.
Host.Frame();

// SendMessage calls OnTriggerEnter2D directly with the hero's collider, since nothing in the stub
// detects the overlap.
counter.gameObject.SendMessage("OnTriggerEnter2D", heroCollider);
Console.WriteLine($"At the counter: order button shown {shop.buttonToOrder.activeSelf}, money {shop.scoreText.text}");
counter.OpenDishList();
Console.WriteLine($"He orders: dish list shown {shop.dishList.activeSelf}, hero can move {hero.canMove}");
shop.BuyShawarma();
shop.BuyEchpochmak();
shop.BuyTea();
// One frame lets each behaviour's Update run after the three purchases before the state is
// printed.
Host.Frame();
Console.WriteLine($"He buys three dishes: money {shop.scoreText.text}, products left {shop.limiProducts}, list shown {shop.dishList.activeSelf}, hero can move {hero.canMove}");
// Each slot maps to its sprite's name when its Image is enabled and to "empty" otherwise.
Console.WriteLine($"Inventory slots: {string.Join(", ", Array.ConvertAll(slots.itemImages, image => image.enabled ? image.sprite.name : "empty"))}");

// The loop ends only once RemoveItem has taken every entry out of inventory.items, with a frame
// after each removal.
while (inventory.items.Count > 0)
{
    slots.RemoveItem(0);
    Host.Frame();
}
Console.WriteLine($"He eats them: countToFirstEnding {hero.countToFirstEnding}, slots shown {Array.FindAll(slots.itemImages, image => image.enabled).Length}");

ending.gameObject.SendMessage("OnTriggerEnter2D", heroCollider);
Console.WriteLine($"He enters the ending: music playing {music.isPlaying}, StartAnim {ending.anim.GetBool("StartAnim")}, hero can move {hero.canMove}");
// Run(0.5f) is 25 frames, so the seven Run(1) steps below print at 1.5 s to 7.5 s after the
// trigger.
Host.Run(0.5f);
for (int second = 1; second <= 7; second++)
{
    Host.Run(1);
    // played counts every Play and PlayOneShot on the trigger's AudioSource; LoadedScenes lists
    // the build indices asked of SceneManager.
    Console.WriteLine($"{second}.5 s: particle 1 {ending.particle_1.activeSelf}, particle 2 {ending.particle_2.activeSelf}, monsters {ending.monster_1.activeSelf && ending.monster_2.activeSelf}, ending {ending.ending.activeSelf}, sounds played {creepeSound.played.Count}, scenes loaded [{string.Join(", ", Host.LoadedScenes)}]");
}
