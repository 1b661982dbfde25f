/*
 * Covers the airship button (openFeiTing) with its animation events on feiTingSetup and
 * feiTingPaoSetup, and the berserk button (openkuangBao). A launch uses a count stored in
 * PlayerPrefs, adds one to a GameManager counter, fires an Animator trigger and starts a cooldown
 * shown by the slider, while lvguang marks the button as ready.
 */
using UnityEngine;
using Xunit;

public class PowerTests : GameTest
{
    [Fact]
    public void airshipLaunchesThenCoolsDown()
    {
        // Two stored uses. After one launch, getfeiTing reports 1.
        PlayerPrefs.SetInt("feiTing", 2);
        openFeiTing button = Scene.add<openFeiTing>("feiTing");
        // The counter is zeroed so the launch's single increment can be checked. With
        // renwuRoot1List[14] active, the "play" trigger is expected on renwuRoot2List[14].
        util.renwuRoot1List[14].SetActive(true);
        game.set15Renwu1(0);
        Engine.Run(0.2f);
        Assert.True(button.lvguang.activeSelf);

        click(button);
        Assert.True(button.obj_feiting.activeSelf);
        Assert.Equal(1, game.getfeiTing());
        Assert.False(button.lvguang.activeSelf);
        Assert.Equal(1, game.get15Renwu1() + game.get15Renwu2());
        Assert.Equal(new[] { "play" }, util.renwuRoot2List[14].GetComponent<Animator>().triggers);
        Engine.Run(0.5f);
        // 0.95 equals 1 - 0.5 / 10. This matches the ten-second run below, after which lvguang is
        // back.
        Assert.Equal(0.95f, button.slider.sliderValue, 0.001f);

        // A click during the cooldown must not relaunch or spend a use.
        button.obj_feiting.SetActive(false);
        click(button);
        Assert.False(button.obj_feiting.activeSelf);
        Assert.Equal(1, game.getfeiTing());
        Engine.Run(10);
        Assert.True(button.lvguang.activeSelf);

        // Even after the cooldown, a stored count of 0 blocks the launch, and the counter stays at
        // 1.
        PlayerPrefs.SetInt("feiTing", 0);
        click(button);
        Assert.False(button.obj_feiting.activeSelf);
        Assert.Equal(1, game.get15Renwu1() + game.get15Renwu2());
    }

    [Fact]
    public void airshipAnimationEvents()
    {
        feiTingSetup ship = Scene.add<feiTingSetup>("feiTingObj");
        // The collider starts off so that openCollider visibly turns it on. It is expected off
        // again by 0.2 s, and zadan stays on until between 3.9 and 4.1 s.
        ship.feiTingPaoCollider2D.enabled = false;
        ship.gameObject.SendMessage("playFeiTingSound");
        Assert.Equal(new[] { sound.feiTingEffect }, AudioSource.playedClips);
        ship.gameObject.SendMessage("openZaDan");
        ship.gameObject.SendMessage("openCollider");
        Assert.True(ship.zadan.activeSelf);
        Assert.True(ship.feiTingPaoCollider2D.enabled);
        Engine.Run(0.2f);
        Assert.False(ship.feiTingPaoCollider2D.enabled);
        Engine.Run(3.7f);
        Assert.True(ship.zadan.activeSelf);
        Engine.Run(0.2f);
        Assert.False(ship.zadan.activeSelf);

        feiTingPaoSetup cannon = Scene.add<feiTingPaoSetup>("feiTingPao");
        Animator animator = cannon.gameObject.AddComponent<Animator>();
        Engine.Run(3);
        Assert.Contains("play", animator.triggers);
        cannon.gameObject.SendMessage("openSound");
        // Index 1, because playedClips still holds the feiTingEffect from earlier in this test.
        Assert.Equal(sound.zhongdanNo6Effect, AudioSource.playedClips[1]);
    }

    [Fact]
    public void berserkStartsThenCoolsDown()
    {
        openkuangBao button = Scene.add<openkuangBao>("kuangBao");
        kuangbaoSetup berserk = button.obj_kuangbao.AddComponent<kuangbaoSetup>();
        // A one-second berserk keeps the whole run-out inside the test.
        berserk.kuangBaoTime = 1;
        util.renwuRoot2List[5].SetActive(true);
        game.set6Renwu1(0);
        Engine.Run(0.1f);
        // Level 2 music is started so the click can be seen to stop it in favour of kuangbaoMusic.
        sound.playLevel2Music();

        click(button);
        Assert.True(button.obj_kuangbao.activeSelf);
        Assert.True(sound.kuangbaoMusic.isPlaying);
        Assert.False(sound.level2Music.isPlaying);
        Assert.Equal(new[] { "play" }, util.KBSetup.triggers);
        Assert.Equal(1, game.get6Renwu1() + game.get6Renwu2());
        Assert.Equal(new[] { "play" }, util.renwuRoot1List[5].GetComponent<Animator>().triggers);
        Engine.Run(0.1f);
        Assert.Equal(0.9995f, button.slider.sliderValue, 0.0001f);

        // A second click while berserk runs changes neither the counter nor the trigger count.
        click(button);
        Assert.Equal(1, game.get6Renwu1() + game.get6Renwu2());
        Assert.Single(util.KBSetup.triggers);
        // When the berserk time ends, the page closes and level 1 music plays, even though level 2
        // music was playing before.
        Engine.Run(1);
        Assert.False(button.obj_kuangbao.activeSelf);
        Assert.True(sound.level1Music.isPlaying);
        Assert.False(sound.kuangbaoMusic.isPlaying);
    }
}
