using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a fresh game, one at a time, since the engine's state is static.</summary>
public abstract class EngineTest
{
    protected EngineTest()
    {
        Host.Reset();
    }

    protected static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

    protected static GameObject Thing(bool active)
    {
        GameObject thing = new GameObject();
        thing.SetActive(active);
        return thing;
    }

    /// <summary>Something to eat, as the dish prefabs are: an object with a sprite.</summary>
    protected static GameObject Food()
    {
        GameObject food = new GameObject();
        food.AddComponent<SpriteRenderer>().sprite = new Sprite();
        return food;
    }

    /// <summary>The hero as the scene holds him: speed 4, fastSpeed 8, jumpForce 5, the Ground layer 8.</summary>
    protected static PlayerMovement Hero()
    {
        GameObject body = new GameObject("Hero");
        body.AddComponent<Rigidbody2D>();
        body.AddComponent<Animator>();
        body.AddComponent<SpriteRenderer>();
        PlayerMovement hero = body.AddComponent<PlayerMovement>();
        hero.speed = 4;
        hero.fastSpeed = 8;
        hero.jumpForce = 5;
        hero.checkRadius = 0.2f;
        hero.Ground = 1 << 8;
        return hero;
    }

    /// <summary>The hero running right, with the collider that he enters triggers with.</summary>
    protected static PlayerMovement RunningHero()
    {
        PlayerMovement hero = Hero();
        hero.gameObject.AddComponent<CircleCollider2D>();
        Host.SetAxis("Horizontal", 1);
        Host.Press(KeyCode.LeftShift);
        Host.Frame();
        return hero;
    }

    protected static void AssertFrozenIdle(PlayerMovement hero)
    {
        Assert.False(hero.canMove);
        Assert.False(hero.anim.GetBool("Run"));
        Assert.Equal(0, hero.anim.GetFloat("moveX"));
    }

    /// <summary>Open toggles the panel's flag, and after a direct close the next open opens.</summary>
    protected static void AssertOpenToggles(Action open, Action close, Animator panel, string flag)
    {
        open();
        Assert.True(panel.GetBool(flag));
        open();
        Assert.False(panel.GetBool(flag));
        open();
        close();
        Assert.False(panel.GetBool(flag));
        open();
        Assert.True(panel.GetBool(flag));
    }
}
