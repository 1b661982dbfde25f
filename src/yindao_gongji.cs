using UnityEngine;

public class yindao_gongji : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    //下一个引导
    internal void nextYindao()
    {
       utilJiangShi.instance.yindao_mubiao.SetActive(false);
       utilJiangShi.instance.yindao_huanpao.SetActive(true);
    }
}
