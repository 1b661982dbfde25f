/*
 * Checks spending coins on ammo, coin packs bought through AndroidJavaObject calls, orderProcess
 * messages sent to orderManager, and the level-up close that leads to the rooftop getTianTai.
 * AndroidJavaObject.calls records each call as a "method argument" string, and coins is the sum of
 * the two GameManager coin parts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PurchaseTests : GameTest
{
    readonly orderManager orders;

    public PurchaseTests()
    {
        // getTianTai is added and filled before the first run, so it starts together with the rest
        // of the scene.
        orders = Scene.add<orderManager>("orderManager");
        orders.getTianTai.AddComponent<getTianTai>();
        Scene.fill(orders.getTianTai.GetComponent<getTianTai>());
        Engine.Run(0.02f);
    }

    /// <summary>
    /// Returns null when the parent has no children. The tests use it to find the "+N" label
    /// spawned under a transform.
    /// </summary>
    Transform firstChild(Transform parent) => parent.Cast<Transform>().FirstOrDefault();

    [Theory]
    [InlineData(2, "x-20ge", 100, 20)]
    [InlineData(2, "x-200ge", 10000, 200)]
    [InlineData(3, "x-20ge", 200, 20)]
    [InlineData(3, "x-200ge", 20000, 200)]
    [InlineData(4, "x-20ge", 400, 20)]
    [InlineData(4, "x-200ge", 50000, 200)]
    [InlineData(5, "x-20ge", 600, 20)]
    [InlineData(5, "x-200ge", 75000, 200)]
    [InlineData(6, "x-20ge", 1000, 20)]
    [InlineData(6, "x-200ge", 100000, 200)]
    public void ammoButtonBuysWithCoins(int type, string name, int price, int amount)
    {
        game.setPaoLeiXing(type);
        // The coins are set to price + 50, so a correct charge leaves exactly 50. For type 4
        // "x-200ge": 50050 - 50000 = 50.
        game.setJinBi1(price + 50);
        addPaoShuLiang button = Scene.add<addPaoShuLiang>(name);
        click(button);
        Assert.Equal(50, coins);
        // Labels are indexed by type - 2, so type 2 uses label 0. The count starts at 0 and
        // becomes the bought amount.
        Assert.Equal(amount + string.Empty, util.paoShuLiangUpdate.paoShuLiang[type - 2].text);
        // Reads the field paoChuSheng plus the type, the transform where the "+amount" label is
        // expected.
        Transform chuSheng = (Transform)typeof(addPaoShuLiang).GetField("paoChuSheng" + type).GetValue(button);
        Assert.Equal("+" + amount, firstChild(chuSheng).GetComponent<UILabel>().text);
    }

    [Fact]
    public void ammoButtonWithTooFewCoinsOpensTheCoinPage()
    {
        // 50 coins are below the 100 price of type 2 "x-20ge". The test expects the coin page to
        // open and coins, count and labels to stay unchanged.
        game.setPaoLeiXing(2);
        game.setJinBi1(50);
        addPaoShuLiang button = Scene.add<addPaoShuLiang>("x-20ge");
        click(button);
        Assert.True(util.jinBiGouMaiPaoPage.gameObject.activeSelf);
        Assert.Equal(50, coins);
        Assert.Equal("0", util.paoShuLiangUpdate.paoShuLiang[0].text);
        Assert.Null(firstChild(button.paoChuSheng2));
    }

    [Theory]
    [InlineData("x-5000", 0)]
    [InlineData("x-20000", 0)]
    [InlineData("x-40000", 65000)]
    public void coinPackAsksThePaymentActivity(string name, int coinsAfter)
    {
        // Every pack plays the click sound and makes the same single "jinbidalibao 1" call at
        // once.
        click(Scene.add<RMBToJinBi>(name));
        Assert.Equal(new[] { sound.soundEffect }, AudioSource.playedClips);
        Assert.Equal(new[] { "jinbidalibao 1" }, AndroidJavaObject.calls);
        // Nothing more is called by 4.9 s. By 5.1 s only x-40000 has added coins (65000); the
        // other packs add none.
        Engine.Run(4.9f);
        Assert.Single(AndroidJavaObject.calls);
        Engine.Run(0.2f);
        Assert.Equal(coinsAfter, coins);
        // At 10.1, 15.1, 20.1 and 25.1 s the "go 000" count is 2, 3, 4 and 5, one every five
        // seconds, and the coins do not change again.
        for (int second = 10; second <= 25; second += 5)
        {
            Engine.Run(5);
            Assert.Equal(second / 5, AndroidJavaObject.calls.FindAll(c => c == "go 000").Count);
        }
        Assert.Equal(coinsAfter, coins);
    }

    [Fact]
    public void levelUpPageCloseAsksForTheRooftop()
    {
        // Tutorial step 4 with yindao_jiangbei shown, and the level-up page opened and given 0.5 s
        // before the close button is added.
        game.setYindao(4);
        util.yindao_jiangbei.SetActive(true);
        util.shengjiPage.OnClick();
        Engine.Run(0.5f);
        closeLevelUp close = Scene.add<closeLevelUp>("shengJiBack");
        Scene.closer(close.gameObject, util.shengjiPage);
        click(close);
        // Closing moves the tutorial to step 5, hides yindao_jiangbei and makes one
        // "kaiqitiantaichangjing 4" call.
        Assert.Equal(5, game.getYindao());
        Assert.False(util.yindao_jiangbei.activeSelf);
        Assert.Equal(new[] { "kaiqitiantaichangjing 4" }, AndroidJavaObject.calls);
        Engine.Run(0.5f);
        Assert.False(util.shengjiPage.gameObject.activeSelf);
        // After 5.1 s more, the rooftop's level2 is on. The calls are sorted because only their
        // set is checked, not their order.
        Engine.Run(4.6f);
        getTianTai tiantai = orders.getTianTai.GetComponent<getTianTai>();
        Assert.True(tiantai.level2.activeSelf);
        Assert.Equal(new[] { "go 000", "kaiqitiantaichangjing 4", "showtishi 000" }, AndroidJavaObject.calls.Order());
    }

    [Theory]
    [InlineData("jinbi5000", 5000)]
    [InlineData("jinbi20000", 20000)]
    [InlineData("jinbi40000", 65000)]
    public void coinOrderAddsCoins(string order, int amount)
    {
        // The coins start at 7 so the credit adds to an existing balance. "jinbi40000" credits
        // 65000, the same amount the x-40000 pack gives.
        game.setJinBi1(7);
        orders.gameObject.SendMessage("orderProcess", order);
        Assert.Equal(7 + amount, coins);
        Assert.Equal("+" + amount, firstChild(orders.jinBiTiaoRoot.transform).GetComponent<UILabel>().text);
        Assert.Equal(new[] { "showtishi 000" }, AndroidJavaObject.calls);
    }

    [Fact]
    public void giftAirshipAndRooftopOrders()
    {
        // "libao" gives 10000 coins and 200 of each of the first five ammo kinds. The sprite for
        // cannon type 4 is paoTuPian[3], index type - 1.
        game.setPaoLeiXing(4);
        orders.gameObject.SendMessage("orderProcess", "libao");
        Assert.Equal(10000, coins);
        Assert.All(util.initPao.paoShuLiang.Take(5), label => Assert.Equal("200", label.text));
        Assert.Same(util.paoTuPian[3], util.initPao.pao.sprite);

        // Here renwuRoot2List[14] is active and the trigger is expected on renwuRoot1List[14]; the
        // airship button test has these the other way round.
        util.renwuRoot2List[14].SetActive(true);
        game.set15Renwu1(0);
        orders.gameObject.SendMessage("orderProcess", "feiTing");
        Assert.True(orders.openFeiTing.obj_feiting.activeSelf);
        // An ordered airship sets tempValue to a full 1.0.
        Assert.Equal(1.0f, orders.openFeiTing.tempValue);
        Assert.Equal(1, game.get15Renwu1() + game.get15Renwu2());
        Assert.Equal(new[] { "play" }, util.renwuRoot1List[14].GetComponent<Animator>().triggers);

        getTianTai tiantai = orders.getTianTai.GetComponent<getTianTai>();
        tiantai.jikeTishi.SetActive(true);
        orders.gameObject.SendMessage("orderProcess", "tiantai");
        Assert.Equal(1, PlayerPrefs.GetInt("tianTai", 0));
        Assert.False(tiantai.jikeTishi.activeSelf);
        Assert.True(tiantai.jinruIcon.activeSelf);
        Assert.True(tiantai.level2.activeSelf);
        // One "showtishi 000" call is expected for each of the three orders in this test.
        Assert.Equal(3, AndroidJavaObject.calls.FindAll(c => c == "showtishi 000").Count);
    }
}
