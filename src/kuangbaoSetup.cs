using UnityEngine;

/// <summary>
/// The berserk mode: its music and lines while it lasts, then the level's music again.
/// </summary>
public class kuangbaoSetup : MonoBehaviour
{
    public float kuangBaoTime;//狂暴持续时间

    //狂暴开始
    internal void kuangBaoStart()
    {
        soundManager.instance.playKuangBaoMusic();
        utilJiangShi.instance.kuangBaoStart();
        Invoke("kuangBaoEnd", kuangBaoTime);
    }

    //狂暴结束
    private void kuangBaoEnd()
    {
        if (utilJiangShi.instance.level2Back.activeSelf)
        {
            soundManager.instance.playLevel2Music();
        }
        else
        {
            soundManager.instance.playLevel1Music();
        }
        gameObject.SetActive(false);
    }
}
