using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty engine, with a new player, the sound manager and utilJiangShi.
public abstract class GameTest
{
    protected readonly soundManager sound;
    protected readonly utilJiangShi util;

    protected GameTest()
    {
        Engine.Reset();
        sound = Scene.add<soundManager>("soundManager");
        util = Scene.add<utilJiangShi>("utilJiangShi");
    }

    protected static GameManager game => GameManager.Instance;

    protected static int coins => game.getJinBi1() + game.getJinBi2();

    // As the engine's UI sends a click.
    protected static void click(Component button)
    {
        button.gameObject.SendMessage("OnClick");
    }

    // As physics sends a hit by an object with that tag.
    protected static GameObject hit(Component target, string tag, string name = "other")
    {
        GameObject other = new GameObject(name) { tag = tag };
        target.gameObject.SendMessage("OnTriggerEnter2D", other.AddComponent<Collider2D>());
        return other;
    }

    protected static bool made(string name) => Engine.objects.Exists(o => o.name == name + "(Clone)");
}
