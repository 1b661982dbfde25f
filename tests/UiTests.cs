/*
 * Covers tutorial steps, cannon selection frames, pause and resume, the wall-clock coin countdown,
 * level progress with its gift, the multiplier, scene switches and the hit reward tip. Most checks
 * read utilJiangShi objects that tests set up directly, and a few cross the two time scales set
 * through Time.timeScale.
 */
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

public class UiTests : GameTest
{
    /// <summary>
    /// The frame's name ("paoKuang" plus the cannon type) decides which cannon it selects. The
    /// SpriteRenderer lets the chosen sprite be checked.
    /// </summary>
    paoSelect frame(string name)
    {
        paoSelect select = Scene.add<paoSelect>("paoSelect");
        select.paoXuanZeKuang.name = name;
        select.pao.AddComponent<SpriteRenderer>();
        return select;
    }

    [Fact]
    public void tutorialStepsFollowEachOther()
    {
        // yindaoSetup shows mubiao between 0.1 and 0.3 s after start.
        yindaoSetup setup = Scene.add<yindaoSetup>("yindao");
        Engine.Run(0.1f);
        Assert.False(setup.mubiao.activeSelf);
        Engine.Run(0.2f);
        Assert.True(setup.mubiao.activeSelf);

        util.yindao_mubiao.SetActive(true);
        // Each nextYindao hides the current tutorial marker and shows the next one: mubiao to
        // huanpao, then huanpao to beishu.
        Scene.add<yindao_gongji>("gongji").gameObject.SendMessage("nextYindao");
        Assert.False(util.yindao_mubiao.activeSelf);
        Assert.True(util.yindao_huanpao.activeSelf);
        Scene.add<yindao_huanpao>("huanpao").gameObject.SendMessage("nextYindao");
        Assert.False(util.yindao_huanpao.activeSelf);
        Assert.True(util.yindao_beishu.activeSelf);

        // At step 2 with a multiplier of 1, picking cannon 2 moves the tutorial to step 3.
        game.setYindao(2);
        util.paoBeiShu.text = "1";
        util.yindao_huanpao.SetActive(true);
        click(frame("paoKuang2"));
        Assert.Equal(3, game.getYindao());
        Assert.False(util.yindao_huanpao.activeSelf);

        game.setYindao(4);
        util.yindao_jiangbei.SetActive(true);
        closeLevelUp close = Scene.add<closeLevelUp>("close");
        close.gameObject.AddComponent<scalePageTween>();
        click(close);
        Assert.Equal(5, game.getYindao());
        Assert.False(util.yindao_jiangbei.activeSelf);
        // This scene has no orderManager, and the test expects no Android call here, unlike the
        // close in PurchaseTests.
        Assert.Empty(AndroidJavaObject.calls);

        // At step 5, a new yindaoSetup keeps mubiao hidden.
        setup = Scene.add<yindaoSetup>("yindao");
        Engine.Run(0.3f);
        Assert.False(setup.mubiao.activeSelf);
    }

    [Theory]
    [InlineData(1, 1)]
    [InlineData(2, 5)]
    [InlineData(3, 10)]
    [InlineData(4, 15)]
    [InlineData(5, 20)]
    [InlineData(6, 30)]
    public void cannonFrameSelectsItsCannon(int type, int cost)
    {
        // The multiplier text is 5, so the cost label reads 5 × cost; for type 6 that is 150.
        util.paoBeiShu.text = "5";
        paoSelect select = frame("paoKuang" + type);
        Engine.Run(0.02f);
        // Before any click, only the type 1 frame is shown.
        Assert.Equal(type == 1, select.paoXuanZeKuang.activeSelf);
        // Frame 0 is turned on so that the click can be seen turning other frames off.
        util.paoXuanZeKuangAll[0].SetActive(true);
        click(select);
        Assert.Equal(type, game.getPaoLeiXing());
        Assert.Same(util.paoTuPian[type - 1], select.pao.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal(5 * cost + string.Empty, util.jinbiXiaoHaoLabel.text);
        Assert.False(util.paoXuanZeKuangAll[0].activeSelf);
        Assert.True(select.paoXuanZeKuang.activeSelf);
        Assert.Equal("huanPaoEffect(Clone)", select.pao.transform.Cast<Transform>().Single().name);
        Assert.Equal(new[] { sound.xuanZePaoEffect }, AudioSource.playedClips);

        // A frame added after the choice shows itself on its first run, so the chosen type is
        // kept.
        paoSelect stored = frame("paoKuang" + type);
        Engine.Run(0.02f);
        Assert.True(stored.paoXuanZeKuang.activeSelf);
    }

    [Fact]
    public void pauseFadesAndStopsTimeThenResumes()
    {
        zantingManager pause = Scene.add<zantingManager>("zanting");
        // "zanting" pauses and "jixu" resumes. The resume button's own page is cleared, and the
        // closer is given the pause page instead.
        zantingManager resume = Scene.add<zantingManager>("jixu");
        resume.zantingPage = null;
        Scene.closer(resume.gameObject, pause.zantingPage);
        Engine.Run(0.1f);

        click(pause);
        Assert.True(pause.zantingPage.gameObject.activeSelf);
        // timeScale is still 1 at 0.18 s and is 0 by 0.2 s, with the black overlay at half alpha.
        // The page still reaches full scale a second later, though time is stopped.
        Engine.Run(0.18f);
        Assert.Equal(1, Time.timeScale);
        Engine.Run(0.02f);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0.5f, util.black.color.a, 0.001f);
        Engine.Run(1);
        Assert.Equal(new Vector3(1, 1, 1), pause.zantingPage.transform.localScale);

        // Resuming restores timeScale at once. Within a second the overlay fades out and the page
        // is hidden.
        click(resume);
        Assert.Equal(1, Time.timeScale);
        Engine.Run(1);
        Assert.True(util.black.color.a <= 0);
        Assert.False(pause.zantingPage.gameObject.activeSelf);
    }

    [Fact]
    public void coinCountdownRunsOnWallClockTime()
    {
        timeManager timer = Scene.add<timeManager>("time");
        UILabel label = timer.gameObject.AddComponent<UILabel>();
        timer.startTime = 125;
        // With timeScale 0, only wall-clock time can move the countdown. 125 s shows as "2:05",
        // and after about a second of real sleep it shows "2:04".
        Time.timeScale = 0;
        Engine.Run(0.02f);
        Assert.Equal("2:05", label.text);
        Thread.Sleep(1100);
        Engine.Run(0.02f);
        Assert.Equal("2:04", label.text);

        // A second has passed: exactly a minute past the end.
        timer.startTime = -59;
        Engine.Run(0.02f);
        Assert.Equal(string.Empty, label.text);

        // At zero the label is empty, and the coin icon and the collider are turned on.
        timer.startTime = 0;
        Engine.Run(0.02f);
        Assert.Equal(string.Empty, label.text);
        Assert.True(timer.getjinbiIcon.activeSelf);
        Assert.True(timer.collider.enabled);

        // reinit restarts the count, and with startTime 0 the label reads "0:00".
        timer.reinit();
        Engine.Run(0.02f);
        Assert.Equal("0:00", label.text);
    }

    [Fact]
    public void levelValueLevelsUpWithTheGift()
    {
        levelJiangLiJinBi gift = util.shengjiPage.gameObject.AddComponent<levelJiangLiJinBi>();
        Scene.fill(gift);
        gift.jinbi = 500;
        Engine.Run(0.02f);
        // 1050 experience at level 1 gives 0.5, so the next level is reached at 2100, with the
        // page still closed.
        game.setWanJiaJingyan(1050);
        Assert.Equal(0.5f, util.getLevelValue());
        Assert.False(util.shengjiPage.gameObject.activeSelf);

        // Reaching 2100 raises the level to 2, resets experience and progress to 0, pays the
        // 500-coin gift, opens the page and plays the level-up sound.
        game.setWanJiaJingyan(2100);
        Assert.Equal(0, util.getLevelValue());
        Assert.Equal(2, game.getWanJiaLevel());
        Assert.Equal(0, game.getWanJiaJingyan());
        Assert.Equal(500, coins);
        Assert.Equal("+500", gift.jinbiLabel.text);
        Assert.True(util.shengjiPage.gameObject.activeSelf);
        Assert.Equal(new[] { sound.levelUpEffect }, AudioSource.playedClips);
    }

    [Fact]
    public void multiplierGoesUpToTenThenBackToZero()
    {
        // The multiplier type counts 1 to 10 and then wraps to 0.
        for (int i = 1; i <= 10; i++)
        {
            util.qieHuangBeiShu();
            Assert.Equal(i, game.getBeiShuType());
        }
        util.qieHuangBeiShu();
        Assert.Equal(0, game.getBeiShuType());
    }

    [Fact]
    public void scenesAndBackgroundsSwitch()
    {
        Engine.Run(0.02f);
        // After the first run exactly one background is shown.
        Assert.Single(util.beijingTu, b => b.activeSelf);

        // daZiDanCollider is off in the select scene, on after it closes, and off again at home.
        util.showSelectScene();
        Assert.False(util.homeScene.activeSelf);
        Assert.True(util.showSelect.activeSelf);
        Assert.False(util.daZiDanCollider.enabled);
        util.closeSelectScene();
        Assert.False(util.showSelect.activeSelf);
        Assert.True(util.daZiDanCollider.enabled);
        util.showHome();
        Assert.True(util.homeScene.activeSelf);
        Assert.False(util.daZiDanCollider.enabled);
        util.showLevel();
        Assert.All(util.levelScene, s => Assert.True(s.activeSelf));
        Assert.False(util.homeScene.activeSelf);

        util.openLevel1Back();
        Assert.True(util.level1Back.activeSelf);
        util.openLevel2Back();
        Assert.False(util.level1Back.activeSelf);
        Assert.True(util.level2Back.activeSelf);

        // One scene and one frame are turned on first, so the close calls can be seen switching
        // them off.
        util.allScene[3].SetActive(true);
        util.closeAllScene();
        Assert.All(util.allScene, s => Assert.False(s.activeSelf));
        util.paoXuanZeKuangAll[5].SetActive(true);
        util.closeAllPaoXuanZeKuang();
        Assert.All(util.paoXuanZeKuangAll, s => Assert.False(s.activeSelf));
    }

    [Fact]
    public void hitRewardTipOpensThenClosesAndBerserkLinesPlay()
    {
        // The closer is made for the tip's own object. The tip stays open through 2.9 s and is
        // closed by 3.4 s.
        util.closeDadaojiangli = Scene.closer(util.openDadaojiangli.gameObject, util.openDadaojiangli);
        util.openDadaoTishi();
        Assert.True(util.openDadaojiangli.gameObject.activeSelf);
        Engine.Run(2.9f);
        Assert.True(util.openDadaojiangli.gameObject.activeSelf);
        Engine.Run(0.5f);
        Assert.False(util.openDadaojiangli.gameObject.activeSelf);

        util.kuangBaoStart();
        Assert.Equal(new[] { "play" }, util.KBSetup.triggers);
    }
}
