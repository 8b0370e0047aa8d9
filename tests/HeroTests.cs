/*
 * Drives the hero scripts through the stub's input and frames and checks velocity, animator values
 * and facing, then checks that the dialogue and wallpaper scripts freeze the hero and free him
 * afterwards. Since the stub moves nothing, the jump tests put the hero near or away from a
 * layer-8 collider by setting positions by hand. Expected velocities follow from the axis times
 * speed, fastSpeed or jumpForce set up in EngineTest.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HeroTests : EngineTest
{
    [Fact]
    public void HeroWalksRunsAndFacesTheInput()
    {
        PlayerMovement hero = Hero();
        // A y of 3 checks that walking leaves vertical velocity as it was.
        hero.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 3);
        Host.SetAxis("Horizontal", -0.5f);
        Host.Run(0.04f);
        // Two frames; x is -0.5 * speed 4 = -2.
        Assert.Equal(new Vector2(-2, 3), hero.rb.velocity);
        // moveX gets the axis's size, 0.5, not its sign.
        Assert.Equal(0.5f, hero.anim.GetFloat("moveX"));
        Assert.True(hero.sr.flipX);

        Host.Press(KeyCode.LeftShift);
        Host.Frame();
        Assert.True(hero.anim.GetBool("Run"));
        // With LeftShift held, x is -0.5 * fastSpeed 8 = -4.
        Assert.Equal(-4, hero.rb.velocity.x);
        Host.Release(KeyCode.LeftShift);
        Host.Frame();
        Assert.False(hero.anim.GetBool("Run"));
        Assert.Equal(-2, hero.rb.velocity.x);
    }

    [Fact]
    public void HeroJumpsFromTheGroundOnlyAndRunsThroughTheJump()
    {
        PlayerMovement hero = Hero();
        GameObject ground = new GameObject { layer = 8 };
        ground.AddComponent<CircleCollider2D>().radius = 1;
        // A radius-1 circle at (0, -1) lies 1 from the origin, within the reach of 1 + checkRadius
        // 0.2 = 1.2, so a check at the origin finds ground.
        ground.transform.position = new Vector2(0, -1);
        Host.SetAxis("Horizontal", 1);
        Host.Frame();
        Assert.True(hero.onGround);

        Host.Press(KeyCode.LeftShift);
        Host.Press(KeyCode.Space);
        Host.Frame();
        // x is 1 * fastSpeed 8 and y is jumpForce 5.
        Assert.Equal(new Vector2(8, 5), hero.rb.velocity);

        // At (0, 2) the ground is 3 away, beyond the 1.2 reach.
        hero.transform.position = new Vector2(0, 2);
        Host.Frame();
        Host.Release(KeyCode.LeftShift);
        Host.Release(KeyCode.Space);
        hero.rb.velocity = new Vector2(8, -1);
        Host.Run(0.04f);
        Host.Press(KeyCode.Space);
        Host.Frame();
        Assert.False(hero.onGround);
        // Shift is released in the air, yet x stays 8, and Space there adds no jump.
        Assert.Equal(new Vector2(8, -1), hero.rb.velocity);

        hero.transform.position = new Vector2(0, 0);
        Host.Run(0.06f);
        Assert.True(hero.onGround);
        // Back at the origin he is grounded again, and with shift up he walks at 4.
        Assert.Equal(4, hero.rb.velocity.x);
    }

    [Fact]
    public void HeroThatCannotMoveIgnoresAllInput()
    {
        PlayerMovement hero = Hero();
        GameObject ground = new GameObject { layer = 8 };
        ground.AddComponent<CircleCollider2D>();
        Host.Frame();
        // canMove goes false only after the first frame has started him.
        hero.canMove = false;

        Host.SetAxis("Horizontal", -1);
        Host.Press(KeyCode.LeftShift);
        Host.Press(KeyCode.Space);
        Host.Run(0.04f);

        Assert.True(hero.onGround);
        // The ground circle of radius 0.5 at the origin lies under him, yet held Space gives no
        // jump and the axis gives no walk.
        Assert.Equal(new Vector2(0, 0), hero.rb.velocity);
        Assert.False(hero.anim.GetBool("Run"));
        Assert.False(hero.sr.flipX);
    }

    [Fact]
    public void DialogueShowsEveryLineThenFreesTheHero()
    {
        PlayerMovement hero = RunningHero();
        DialogWithHomeless talk = Add<DialogWithHomeless>();
        CircleCollider2D trigger = talk.gameObject.AddComponent<CircleCollider2D>();
        talk.playerMovement = hero;
        talk.dialogueStrings = new[] { "one", "two", "three" };
        talk.dialogueBox = Add<Text>();
        talk.dialog = Thing(false);

        talk.gameObject.SendMessage("OnTriggerEnter2D", hero.GetComponent<Collider2D>());
        // RunningHero was running with shift held, so freezing must also reset Run and moveX.
        AssertFrozenIdle(hero);
        Assert.Equal("one", talk.dialogueBox.text);
        talk.NextDialogue();
        Assert.Equal("two", talk.dialogueBox.text);
        talk.NextDialogue();
        Assert.Equal("three", talk.dialogueBox.text);
        Assert.True(talk.dialog.activeSelf);

        talk.NextDialogue();
        Assert.True(hero.canMove);
        // Going past the last line also disables the script's own trigger collider.
        Assert.False(trigger.enabled);
        Assert.False(talk.dialog.activeSelf);
    }

    [Fact]
    public void WallpaperFreezesTheHeroWhileWatched()
    {
        PlayerMovement hero = RunningHero();
        WallpaperOpen wall = Add<WallpaperOpen>();
        wall.playerMovement = hero;
        wall.wallPaper = Thing(false);
        wall.EButton = Thing(false);
        wall.textOfWallPaper = Thing(false);

        wall.WatchWallPaper();
        Assert.True(wall.wallPaper.activeSelf);
        AssertFrozenIdle(hero);
        wall.OpenTextOfWallPaper();
        Assert.True(wall.textOfWallPaper.activeSelf);
        wall.CloseTextOfWallPaper();
        Assert.False(wall.textOfWallPaper.activeSelf);

        wall.CloseWallPaper();
        Assert.False(wall.wallPaper.activeSelf);
        Assert.True(wall.EButton.activeSelf);
        Assert.True(hero.canMove);
    }

    [Fact]
    public void SimpleMoverWalksAndKeepsItsFacingWithoutInput()
    {
        GameObject body = new GameObject();
        body.AddComponent<Rigidbody2D>().velocity = new Vector2(0, -1);
        body.AddComponent<Animator>();
        body.AddComponent<SpriteRenderer>();
        // The body, animator and renderer come first, so they exist when the controller's Awake
        // runs inside AddComponent.
        PlayerController mover = body.AddComponent<PlayerController>();
        mover.speed = 3;

        Host.SetAxis("Horizontal", -1);
        Host.Frame();
        Assert.Equal(new Vector2(-3, -1), mover.rb.velocity);
        // x is -1 * speed 3 = -3 and y keeps its -1; moveX again gets the axis's size, 1.
        Assert.Equal(1, mover.anim.GetFloat("moveX"));
        Assert.True(mover.sr.flipX);
        Host.SetAxis("Horizontal", 0);
        Host.Frame();
        Assert.Equal(0, mover.rb.velocity.x);
        // With the axis at 0 the facing stays as the last input left it.
        Assert.True(mover.sr.flipX);
    }
}
