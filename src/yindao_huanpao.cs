using UnityEngine;

public class yindao_huanpao : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    //下一个引导
    internal void nextYindao()
    {
        utilJiangShi.instance.yindao_huanpao.SetActive(false);
        utilJiangShi.instance.yindao_beishu.SetActive(true);
    }
}
