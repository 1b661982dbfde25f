using UnityEngine;

/// <summary>
/// The level-up gift of coins, on the level-up page.
/// </summary>
public class levelJiangLiJinBi : MonoBehaviour
{
    public int jinbi;//升级礼包的金币
    public UILabel jinbiLabel;

    //升级礼包
    internal void addJinbi()
    {
        int a = GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() + jinbi;
        GameManager.Instance.setJinBi1(Random.Range(0, a));
        GameManager.Instance.setJinBi2(a - GameManager.Instance.getJinBi1());
        jinbiLabel.text = "+" + jinbi;
        soundManager.instance.playLevelUpSound();
    }
}
