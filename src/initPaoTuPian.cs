using UnityEngine;

/// <summary>
/// The cannon lineup: the stored ammo of cannons 2 to 6, and the picture of the selected cannon.
/// </summary>
public class initPaoTuPian : MonoBehaviour
{
    public UILabel[] paoShuLiang;//第2到第6炮的炮弹数量
    public SpriteRenderer pao;//炮

    /// <summary>
    /// Fills the labels and the picture once, from stored values.
    /// </summary>
    void Start()
    {
        init();
    }

    //初始化pao队伍
    internal void init()
    {
        getNowPaoShuLiang();
        // Cannon types 1 to 6 map to picture indexes 0 to 5.
        pao.sprite = utilJiangShi.instance.paoTuPian[GameManager.Instance.getPaoLeiXing() - 1];
    }

    //跟新pao数量
    internal void getNowPaoShuLiang()
    {
        // The two ints are added before string.Empty is appended, so 150 and 50 show "200", not
        // "15050".
        paoShuLiang[0].text = GameManager.Instance.getPao2ShulLiang1() + GameManager.Instance.getPao2ShulLiang2() + string.Empty;
        paoShuLiang[1].text = GameManager.Instance.getPao3ShulLiang1() + GameManager.Instance.getPao3ShulLiang2() + string.Empty;
        paoShuLiang[2].text = GameManager.Instance.getPao4ShulLiang1() + GameManager.Instance.getPao4ShulLiang2() + string.Empty;
        paoShuLiang[3].text = GameManager.Instance.getPao5ShulLiang1() + GameManager.Instance.getPao5ShulLiang2() + string.Empty;
        paoShuLiang[4].text = GameManager.Instance.getPao6ShulLiang1() + GameManager.Instance.getPao6ShulLiang2() + string.Empty;
    }
}
