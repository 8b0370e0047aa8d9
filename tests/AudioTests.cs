/*
 * Checks the sound scripts against the stub's AudioSource, which records each clip it starts in
 * played: the button scripts must play their clips as one-shots, the animation-event methods
 * reached through SendMessage must each play a step clip, and the music player and radio must keep
 * switching to a different song as each one ends. Clip makes clips whose length is exact in
 * seconds, and PlaysEachToItsEnd steps frames until a new clip is recorded, then checks that the
 * wait matched the old clip's length.
 */
using UnityEngine;
using Xunit;

public class AudioTests : EngineTest
{
    [Fact]
    public void ButtonsPlayTheirSoundsAsOneShots()
    {
        AudioSource fx = Add<AudioSource>();
        ButtonFX button = Add<ButtonFX>();
        button.FX = fx;
        button.hoverFX = Clip(1);
        button.clickFX = Clip(1);
        ClickButton click = Add<ClickButton>();
        click.FX = fx;
        click.clickFX = Clip(1);

        button.HoverSound();
        button.ClikSound();
        click.HoverSound();

        Assert.Equal(new[] { button.hoverFX, button.clickFX, click.clickFX }, fx.played);
        // A null clip shows the sounds went through PlayOneShot, which leaves clip untouched, and
        // not through Play.
        Assert.Null(fx.clip);
    }

    [Fact]
    public void AnimationEventsPlayStepSounds()
    {
        StepSounds steps = WithSource<StepSounds>();
        steps.stepSounds = new[] { Clip(1), Clip(1) };
        Step_Sound step = WithSource<Step_Sound>();
        step.stepSound = Clip(1);
        StepSoun otherStep = WithSource<StepSoun>();
        otherStep.stepSound = Clip(1);
        // A frame runs each script's Start before the events are sent.
        Host.Frame();

        steps.gameObject.SendMessage("StepSoundPlay");
        step.gameObject.SendMessage("PlaySound");
        otherStep.gameObject.SendMessage("PlaySound");

        // Either of the two clips passes, as long as exactly one was played.
        Assert.Contains(Assert.Single(steps.GetComponent<AudioSource>().played), steps.stepSounds);
        Assert.Equal(new[] { step.stepSound }, step.GetComponent<AudioSource>().played);
        Assert.Equal(new[] { otherStep.stepSound }, otherStep.GetComponent<AudioSource>().played);
    }

    [Fact]
    public void MusicPlayerPlaysSongsToTheirEndsUntilStopped()
    {
        MusicPlayer player = WithSource<MusicPlayer>();
        Animator panel = player.gameObject.AddComponent<Animator>();
        player.musics = new[] { Clip(1), Clip(2), Clip(3) };
        Host.Frame();
        player.PlayMusic();
        AudioClip first = player.audioSource.clip;
        // Half a second in, before even the 1 s clip ends, a second PlayMusic must already switch
        // clips.
        Host.Run(0.5f);
        player.PlayMusic();
        Assert.NotSame(first, player.audioSource.clip);
        // Four songs from three clips means choices must repeat clips, yet no song may follow
        // itself.
        PlaysEachToItsEnd(player.audioSource, 4);

        player.StopMusic();
        int played = player.audioSource.played.Count;
        // Five seconds is longer than the 3 s longest clip, so a next song would have started by
        // now if one were scheduled.
        Host.Run(5);
        Assert.False(player.audioSource.isPlaying);
        Assert.Equal(played, player.audioSource.played.Count);

        AssertOpenToggles(player.OpenMusic, player.CloseMusic, panel, "OpenMusicPlayer");
    }

    [Fact]
    public void RadioPlaysSongsToTheirEndsAndShowsItsMessageOnce()
    {
        Radio radio = WithSource<Radio>();
        radio.musics = new[] { Clip(1), Clip(2), Clip(3) };
        radio.dialog = Thing(false);
        Host.Frame();
        radio.Play();
        Assert.True(radio.dialog.activeSelf);
        Host.Run(2.9f);
        Assert.True(radio.dialog.activeSelf);
        // At 2.9 s (145 frames) the message still shows, and by 3.5 s it is gone.
        Host.Run(0.6f);
        Assert.False(radio.dialog.activeSelf);

        AudioClip playing = radio.audioSource.clip;
        radio.Play();
        Assert.NotSame(playing, radio.audioSource.clip);
        Assert.False(radio.dialog.activeSelf);
        PlaysEachToItsEnd(radio.audioSource, 4);
    }

    /// <summary>Each song plays for its length, then a different one starts.</summary>
    static void PlaysEachToItsEnd(AudioSource source, int songs)
    {
        for (int song = 0; song < songs; song++)
        {
            AudioClip clip = source.clip;
            int played = source.played.Count;
            float start = Time.time;
            // The 5 s cap keeps the loop from hanging when no next song ever starts.
            while (source.played.Count == played && Time.time < start + 5)
            {
                Host.Frame();
            }
            // The 0.05 s margin allows two 0.02 s frames of slack on either side.
            Assert.InRange(Time.time - start, clip.length - 0.05f, clip.length + 0.05f);
            Assert.Equal(played + 1, source.played.Count);
            Assert.NotSame(clip, source.clip);
        }
    }

    /// <summary>
    /// lengthSamples is seconds * 1000 at 1000 Hz, so Clip(2) has 2000 / 1000 = 2 s.
    /// </summary>
    static AudioClip Clip(float seconds) => AudioClip.Create("clip", (int)(seconds * 1000), 1, 1000, false);

    static T WithSource<T>() where T : Component, new()
    {
        // The AudioSource is added first, so it is already there when T's Awake runs inside
        // AddComponent.
        GameObject owner = new GameObject();
        owner.AddComponent<AudioSource>();
        return owner.AddComponent<T>();
    }
}
