/*
 * Tests soundManager and the buttons that use it. Only one music source plays at a time, and
 * effects and level music are silenced while the GameManager sound flag is off.
 * AudioSource.playedClips records effect clips, and onlyPlaying checks that exactly the given
 * source is the one of the four music tracks playing.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SoundTests : GameTest
{
    AudioSource[] music => new[] { sound.welcomMusic, sound.level1Music, sound.level2Music, sound.kuangbaoMusic };

    void onlyPlaying(AudioSource source)
    {
        Assert.Equal(new[] { source }, music.Where(m => m.isPlaying));
    }

    [Fact]
    public void soundSwitchTurnsSoundOffThenOn()
    {
        // The first run starts welcome music, and level 1 music then replaces it before the switch
        // is clicked.
        Engine.Run(0.1f);
        sound.playLevel1Music();
        // "soundOpen" is expected to turn sound off and show soundFlag[0]. "soundClose" turns it
        // on again and restarts welcome music rather than level 1.
        click(Scene.add<chagenSoundSetup>("soundOpen"));
        Assert.False(game.getSoundFlag());
        Assert.DoesNotContain(music, m => m.isPlaying);
        Assert.True(util.soundFlag[0].activeSelf);
        Assert.False(util.soundFlag[1].activeSelf);

        click(Scene.add<chagenSoundSetup>("soundClose"));
        Assert.True(game.getSoundFlag());
        onlyPlaying(sound.welcomMusic);
        Assert.False(util.soundFlag[0].activeSelf);
        Assert.True(util.soundFlag[1].activeSelf);
    }

    [Fact]
    public void musicPlaysOneTrackAtATimeAndEffectsOnlyWhileSoundIsOn()
    {
        Engine.Run(0.1f);
        onlyPlaying(sound.welcomMusic);
        sound.playLevel1Music();
        onlyPlaying(sound.level1Music);
        sound.playLevel2Music();
        onlyPlaying(sound.level2Music);
        sound.playKuangBaoMusic();
        onlyPlaying(sound.kuangbaoMusic);
        sound.playWelcomThumeMusic();
        onlyPlaying(sound.welcomMusic);

        // Reflection finds every non-public instance method named play…Sound. Each is expected to
        // play a different clip, so the distinct clip count equals the method count.
        MethodInfo[] effects = typeof(soundManager).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
            .Where(m => m.Name.StartsWith("play") && m.Name.EndsWith("Sound")).ToArray();
        foreach (MethodInfo effect in effects) effect.Invoke(sound, null);
        Assert.Equal(effects.Length, AudioSource.playedClips.Distinct().Count());

        // With the flag off, no effect or music call plays a clip. Welcome music keeps playing
        // until stopPlayWelcomThumeMusic is called.
        game.setSoundFlag(false);
        AudioSource.playedClips.Clear();
        foreach (MethodInfo effect in effects) effect.Invoke(sound, null);
        sound.playLevel1Music();
        sound.playKuangBaoMusic();
        Assert.Empty(AudioSource.playedClips);
        onlyPlaying(sound.welcomMusic);
        sound.stopPlayWelcomThumeMusic();
        Assert.DoesNotContain(music, m => m.isPlaying);
    }

    [Fact]
    public void startPlaysNoWelcomeMusicWithSoundOff()
    {
        // The flag is off before the first run, so start must not begin welcome music.
        game.setSoundFlag(false);
        Engine.Run(0.1f);
        Assert.DoesNotContain(music, m => m.isPlaying);
    }

    [Fact]
    public void exitQuitsAfterTheClickSound()
    {
        // The click sound is recorded before the quit.
        click(Scene.add<exitGame>("exit"));
        Assert.Equal(new[] { sound.soundEffect }, AudioSource.playedClips);
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void treasureBoxOpensItsPage()
    {
        // The treasure box plays the click sound and then daDaoJiangliEffect, in that order, and
        // its page grows to full scale in 0.5 s.
        click(Scene.add<openScalePage>("baoxiang"));
        Assert.Equal(new[] { sound.soundEffect, sound.daDaoJiangliEffect }, AudioSource.playedClips);
        Assert.True(util.baoxiangPage.gameObject.activeSelf);
        Engine.Run(0.5f);
        Assert.Equal(new Vector3(1, 1, 1), util.baoxiangPage.transform.localScale);
    }
}
