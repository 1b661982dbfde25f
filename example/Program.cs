// The start. No engine runs here, so this plays the engine's part only: it builds a small scene
// from the real scripts, runs the frame loop, clicks as the engine's UI would, and prints what
// came of each click.
using System;
using UnityEngine;

static class Program
{
    static void Main()
    {
        Scene.add<soundManager>("soundManager");
        utilJiangShi util = Scene.add<utilJiangShi>("utilJiangShi");
        util.paoBeiShu.text = "1";
        Scene.add<orderManager>("orderManager");
        GameObject soundSwitch = Scene.add<chagenSoundSetup>("soundOpen").gameObject;
        paoSelect frame = Scene.add<paoSelect>("paoSelect");
        frame.paoXuanZeKuang.name = "paoKuang3";
        frame.pao.AddComponent<SpriteRenderer>();
        GameObject ammo = Scene.add<addPaoShuLiang>("gouMai-20ge").gameObject;
        zantingManager pause = Scene.add<zantingManager>("zanting");
        zantingManager resume = Scene.add<zantingManager>("jixu");
        resume.zantingPage = null;
        Scene.closer(resume.gameObject, pause.zantingPage);
        // A saved game with 1000 coins.
        GameManager.Instance.setJinBi1(1000);
        Engine.Run(1);

        click(soundSwitch);
        Console.WriteLine("sound switch: sound flag " + GameManager.Instance.getSoundFlag());
        click(frame.gameObject);
        Console.WriteLine("cannon frame: cannon type " + GameManager.Instance.getPaoLeiXing() + ", cost " + util.jinbiXiaoHaoLabel.text);
        click(ammo);
        Console.WriteLine("ammo button: coins " + (GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2())
            + ", ammo of cannon 3 " + util.paoShuLiangUpdate.paoShuLiang[1].text);
        click(pause.gameObject);
        Console.WriteLine("pause: time scale " + Time.timeScale + ", fade " + util.black.color.a);
        click(resume.gameObject);
        Console.WriteLine("resume: time scale " + Time.timeScale + ", fade " + util.black.color.a);
    }

    static void click(GameObject button)
    {
        button.SendMessage("OnClick");
        Engine.Run(1);
    }
}
