/*
 * Runs renwu10Setup to renwu14Setup with progress already at the goal, then turns the object on.
 * Each must show the goal, hide itself, reset its counters, add trophies, fire the jiangBei "play"
 * trigger and open the next task object.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class TaskTests : GameTest
{
    /// <summary>
    /// Invokes a non-public GameManager method by name. A void method returns null, which is read
    /// as 0.
    /// </summary>
    int call(string method, params object[] args) =>
        (int)(typeof(GameManager).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(game, args) ?? 0);

    // Goal 0 or below: task 14 ends at level 25 - goal, so -1 is a player already past level 25.
    [Theory]
    [InlineData(typeof(renwu10Setup), 10, 50, 4, 1, 11)]
    [InlineData(typeof(renwu11Setup), 11, 50, 4, 2, 14)]
    [InlineData(typeof(renwu12Setup), 12, 50, 5, 1, 12)]
    [InlineData(typeof(renwu13Setup), 13, 5, 4, 1, 15)]
    [InlineData(typeof(renwu14Setup), 14, 0, 5, 2, 1)]
    [InlineData(typeof(renwu14Setup), 14, -1, 5, 2, 1)]
    public void taskEndsAtItsGoalAndOpensTheNext(Type type, int task, int goal, int trophies, int line, int next)
    {
        GameObject obj = new GameObject("renwu" + task);
        obj.SetActive(false);
        UILabel huode = obj.AddComponent<UILabel>();
        type.GetField("huode").SetValue(Scene.add(obj, type), huode);
        if (goal <= 0)
        {
            // 24 - goal gives level 24 for goal 0 and level 25 for goal -1.
            game.addWanJiaLevel(24 - goal);
        }
        else
        {
            // The goal is split over both counters. 50 becomes 42 + 8, and goal 5 becomes -3 + 8,
            // so only the sum matters.
            call("set" + task + "Renwu1", goal - 8);
            call("set" + task + "Renwu2", 8);
        }
        obj.SetActive(true);
        Engine.Run(0.1f);
        // Rows with a level goal expect the label to read 1.
        Assert.Equal(Math.Max(goal, 1) + string.Empty, huode.text);
        Assert.False(obj.activeSelf);
        Assert.Equal(0, call("get" + task + "Renwu1") + call("get" + task + "Renwu2"));
        Assert.Equal(trophies, game.getJiangBeiShuLiang1() + game.getJiangBeiShuLiang2());
        Assert.Equal(new[] { "play" }, util.jiangBei.GetComponent<Animator>().triggers);
        // line picks which root list holds the next object, and next is its index.
        Assert.True((line == 1 ? util.renwuRoot1List : util.renwuRoot2List)[next].activeSelf);
    }
}
