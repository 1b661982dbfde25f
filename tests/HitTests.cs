/*
 * Sends trigger hits through GameTest.hit to zidanSetup shells, the xiaochuzidan and xiaochuRenwu
 * bounds and eventDeleteObj, then runs the engine briefly and checks what was destroyed, spawned,
 * played or saved. A destroyed object is read as "== null" after the run.
 */
using UnityEngine;
using Xunit;

public class HitTests : GameTest
{
    [Theory]
    [InlineData("No1", "jiangshi", true, "zidanEffect")]
    [InlineData("No2", "renwu", true, "zidanEffect")]
    [InlineData("No3", "jiangshi", false, "zidan3Effect")]
    [InlineData("No4", "renwu", true, "zidanEffect")]
    [InlineData("No5", "jiangshi", true, "zidan5Effect")]
    public void shellHitsPlayItsSoundAndEffect(string name, string tag, bool gone, string effect)
    {
        // The object's name picks the shell kind, and the sound field is found by name: for "No3"
        // the expected clip is soundManager.zhongdanNo3Effect.
        zidanSetup shell = Scene.add<zidanSetup>(name);
        // The effect is parented to the shell first, so the null parent checked later shows that
        // the hit detached it.
        shell.zidanEffect.transform.parent = shell.transform;
        hit(shell, tag);
        Engine.Run(0.02f);
        AudioClip clip = (AudioClip)typeof(soundManager).GetField("zhongdan" + name + "Effect").GetValue(sound);
        Assert.Equal(new[] { clip }, AudioSource.playedClips);
        // Every row except No3 hitting jiangshi expects the shell to be gone.
        Assert.Equal(gone, shell == null);
        // Rows with zidanEffect expect the shell's own child effect to be turned on and detached;
        // the other rows expect a clone of the named prefab.
        if (effect == "zidanEffect")
        {
            Assert.True(shell.zidanEffect.activeSelf);
            Assert.Null(shell.zidanEffect.transform.parent);
        }
        else
        {
            Assert.True(made(effect));
        }
    }

    [Fact]
    public void shellsPassOtherTagsAndNo6HitsOnlyItsOwnMarker()
    {
        zidanSetup shell = Scene.add<zidanSetup>("No1");
        // zidan is not a tag the shell reacts to, so no sound plays and the shell stays.
        hit(shell, "zidan");
        Engine.Run(0.02f);
        Assert.False(shell == null);
        Assert.Empty(AudioSource.playedClips);

        // No6-7 is expected to react only to the biaoji object named with the same number,
        // biaoji-7; biaoji-8 leaves both objects in place.
        zidanSetup no6 = Scene.add<zidanSetup>("No6-7");
        GameObject other = hit(no6, "biaoji", "biaoji-8");
        Engine.Run(0.02f);
        Assert.False(no6 == null || other == null);
        GameObject own = hit(no6, "biaoji", "biaoji-7");
        Engine.Run(0.02f);
        Assert.True(no6 == null && own == null);
        Assert.False(other == null);
        Assert.True(made("zidan6Effect"));
        // Only the one hit on its own marker played a sound.
        Assert.Equal(new[] { sound.zhongdanNo6Effect }, AudioSource.playedClips);
    }

    [Fact]
    public void boundariesRemoveWhatLeaves()
    {
        xiaochuzidan bound = Scene.add<xiaochuzidan>("xiaochuzidan");
        // xiaochuzidan is expected to remove zidan, jiangshi and daoDan objects and leave renwu
        // and biaoji ones.
        GameObject[] gone = { hit(bound, "zidan"), hit(bound, "jiangshi"), hit(bound, "daoDan") };
        GameObject[] stay = { hit(bound, "renwu"), hit(bound, "biaoji") };
        // The flag is set before the renwu hit. The later GetInt default of 1 makes the expected 0
        // prove that the hit wrote "dadaoJiangli".
        game.setDadaoJiangli(true);
        xiaochuRenwu renwuBound = Scene.add<xiaochuRenwu>("xiaochuRenwu");
        GameObject renwu = hit(renwuBound, "renwu");
        GameObject soldier = hit(renwuBound, "jiangshi");
        Engine.Run(0.02f);
        Assert.All(gone, o => Assert.True(o == null));
        Assert.All(stay, o => Assert.False(o == null));
        Assert.True(renwu == null);
        Assert.False(soldier == null);
        Assert.Equal(0, PlayerPrefs.GetInt("dadaoJiangli", 1));
    }

    [Fact]
    public void markerColliderGoesAfterNineSecondsAndEffectColliderAfterAHit()
    {
        // The "biaojiCollider" name is expected to remove the object on a timer. After 0.1 + 0.48
        // + 0.04 + 8.3 = 8.92 s it still exists, and by 9.02 s it is gone.
        eventDeleteObj marker = Scene.add<eventDeleteObj>("biaojiCollider-1");
        eventDeleteObj effect = Scene.add<eventDeleteObj>("effect");
        Collider2D collider = effect.gameObject.AddComponent<Collider2D>();
        Engine.Run(0.1f);
        hit(marker, "jiangshi");
        hit(effect, "jiangshi");
        // The hit came at 0.1 s, so the collider is still on 0.48 s after it and off by 0.52 s
        // after it.
        Engine.Run(0.48f);
        Assert.True(collider.enabled);
        Engine.Run(0.04f);
        Assert.False(collider.enabled);
        Engine.Run(8.3f);
        Assert.False(marker == null);
        Engine.Run(0.1f);
        Assert.True(marker == null);
    }
}
