using UnityEngine;
using Xunit;

public class HeroTests : EngineTest
{
    [Fact]
    public void HeroWalksRunsAndFacesTheInput()
    {
        PlayerMovement hero = Hero();
        hero.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 3);
        Host.SetAxis("Horizontal", -0.5f);
        Host.Run(0.04f);
        Assert.Equal(new Vector2(-2, 3), hero.rb.velocity);
        Assert.Equal(0.5f, hero.anim.GetFloat("moveX"));
        Assert.True(hero.sr.flipX);

        Host.Press(KeyCode.LeftShift);
        Host.Frame();
        Assert.True(hero.anim.GetBool("Run"));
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
        ground.transform.position = new Vector2(0, -1);
        Host.SetAxis("Horizontal", 1);
        Host.Frame();
        Assert.True(hero.onGround);

        Host.Press(KeyCode.LeftShift);
        Host.Press(KeyCode.Space);
        Host.Frame();
        Assert.Equal(new Vector2(8, 5), hero.rb.velocity);

        hero.transform.position = new Vector2(0, 2);
        Host.Frame();
        Host.Release(KeyCode.LeftShift);
        Host.Release(KeyCode.Space);
        hero.rb.velocity = new Vector2(8, -1);
        Host.Run(0.04f);
        Host.Press(KeyCode.Space);
        Host.Frame();
        Assert.False(hero.onGround);
        Assert.Equal(new Vector2(8, -1), hero.rb.velocity);

        hero.transform.position = new Vector2(0, 0);
        Host.Run(0.06f);
        Assert.True(hero.onGround);
        Assert.Equal(4, hero.rb.velocity.x);
    }

    [Fact]
    public void HeroThatCannotMoveIgnoresAllInput()
    {
        PlayerMovement hero = Hero();
        GameObject ground = new GameObject { layer = 8 };
        ground.AddComponent<CircleCollider2D>();
        Host.Frame();
        hero.canMove = false;

        Host.SetAxis("Horizontal", -1);
        Host.Press(KeyCode.LeftShift);
        Host.Press(KeyCode.Space);
        Host.Run(0.04f);

        Assert.True(hero.onGround);
        Assert.Equal(new Vector2(0, 0), hero.rb.velocity);
        Assert.False(hero.anim.GetBool("Run"));
        Assert.False(hero.sr.flipX);
    }
}
