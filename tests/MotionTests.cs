/*
 * Checks timed motion at fixed points: soldiers rising from the ground, reward cannons moving
 * through iTween, a comic moving and loading a level, and a particle sorting layer. The iTween
 * stub moves in a straight line and ends with its part clamped to 1, so the whole-number target
 * positions compare exactly.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MotionTests : GameTest
{
    [Fact]
    public void groundSoldiersRiseThenPlay()
    {
        // The children start inactive and carry an Animator, so the test can see both when they
        // are turned on and when they get a trigger.
        GameObject ground = Scene.add<diShangJiangShi>("diShang").gameObject;
        GameObject[] soldiers = { new GameObject("jiangshi1"), new GameObject("jiangshi2") };
        foreach (GameObject soldier in soldiers)
        {
            soldier.AddComponent<Animator>();
            soldier.SetActive(false);
            soldier.transform.parent = ground.transform;
        }
        // Nothing happens through 4 s. By 4.02 s both soldiers are active and tilted 80 degrees
        // about x, and 0.16 s later they stand upright with no trigger yet.
        Engine.Run(4);
        Assert.False(soldiers[0].activeSelf);
        Engine.Run(0.02f);
        Assert.All(soldiers, s => Assert.Equal(Quaternion.Euler(80, 0, 0), s.transform.localRotation));
        Assert.All(soldiers, s => Assert.True(s.activeSelf));
        Engine.Run(0.16f);
        Assert.All(soldiers, s => Assert.Equal(Quaternion.Euler(0, 0, 0), s.transform.localRotation));
        Assert.Empty(soldiers[0].GetComponent<Animator>().triggers);
        // The "play" trigger comes only after a further 0.6 s, once each for both soldiers.
        Engine.Run(0.6f);
        Assert.All(soldiers, s => Assert.Equal(new[] { "play" }, s.GetComponent<Animator>().triggers));
    }

    // The cannon starts in the same frame as a utilJiangShi made after it.
    [Theory]
    [InlineData(typeof(pao2Setup), "pao2Mubiao")]
    [InlineData(typeof(pao3Setup), "pao3Mubiao")]
    [InlineData(typeof(pao4Setup), "pao4Mubiao")]
    [InlineData(typeof(pao5Setup), "pao5Mubiao")]
    [InlineData(typeof(pao6Setup), "pao6Mubiao")]
    public void rewardCannonFliesToItsBarrel(Type type, string barrel)
    {
        GameObject pao = new GameObject("jiangliPao");
        Scene.add(pao, type);
        utilJiangShi scene = Scene.add<utilJiangShi>("utilJiangShi");
        // The targets are placed after both objects exist but before the first run, and the cannon
        // is expected to read them from the utilJiangShi that was added second.
        scene.jiangliPaoMuBiao.position = new Vector3(1, 2, 0);
        ((Transform)typeof(utilJiangShi).GetField(barrel).GetValue(scene)).position = new Vector3(5, 6, 0);
        // At 0.9 s the cannon is at the reward target. By 2.1 s it is at the barrel and inactive.
        Engine.Run(0.9f);
        Assert.Equal(new Vector3(1, 2, 0), pao.transform.position);
        Engine.Run(1.2f);
        Assert.Equal(new Vector3(5, 6, 0), pao.transform.position);
        Assert.False(pao.activeSelf);
    }

    [Fact]
    public void introComicMovesThereAndBackThenLoadsHome()
    {
        moveTo comic = Scene.add<moveTo>("manhua4");
        comic.x = 3;
        comic.y = 4;
        comic.yanshiTime = 0.5f;
        comic.secondTime = 0.2f;
        comic.noReturn = false;
        comic.returnX = -1;
        comic.returnY = -2;
        // Expected timeline: still at the origin at 0.5 s (yanshiTime), at (3,4) by 1.0 s, "home"
        // loaded by 1.6 s, and at the return point (-1,-2) by 3.0 s.
        Engine.Run(0.5f);
        Assert.Equal(new Vector3(0, 0, 0), comic.transform.position);
        Engine.Run(0.5f);
        Assert.Equal(new Vector3(3, 4, 0), comic.transform.position);
        Assert.Null(Application.loadedLevelName);
        Engine.Run(0.6f);
        Assert.Equal("home", Application.loadedLevelName);
        Engine.Run(1.4f);
        Assert.Equal(new Vector3(-1, -2, 0), comic.transform.position);
    }

    [Fact]
    public void particleSortingLayerIsSet()
    {
        SetParticleSortingLayer layer = Scene.add<SetParticleSortingLayer>("effect");
        layer.gameObject.AddComponent<ParticleSystem>();
        Renderer renderer = layer.gameObject.AddComponent<Renderer>();
        // The layer name is set before the first run, and that run is expected to copy it to the
        // Renderer.
        layer.sortingLayerName = "front";
        Engine.Run(0.02f);
        Assert.Equal("front", renderer.sortingLayerName);
    }
}
