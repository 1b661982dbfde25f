/*
 * Handles one selectable pao type. On Start its frame is shown if the frame's name contains the
 * stored type number. A click switches the pao sprite and stored type, spawns a change effect on
 * the pao, updates the coin cost label, and leaves this frame shown.
 */
using UnityEngine;

public class paoSelect : MonoBehaviour {
	public GameObject pao;
	public GameObject paoXuanZeKuang;
	public UILabel shuliangLablePrefab;
	private int paoLeiXingTemp;
	private GameObject tempObj;
	// Use this for initialization
	void Start () {
		// The match is by substring, so a stored type 1 also matches a frame name containing "10".
		if(paoXuanZeKuang.name.Contains(GameManager.Instance.getPaoLeiXing() + string.Empty)){
			paoXuanZeKuang.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick(){
		// Picking any pao moves tutorial step 2 to step 3 and swaps the hint objects.
		if(GameManager.Instance.getYindao() == 2){
			utilJiangShi.instance.yindao_huanpao.SetActive(false);
			utilJiangShi.instance.yindao_beishu.SetActive(true);
			GameManager.Instance.setYindao(3);
		}
		soundManager.instance.playXuanZePaoSound();
		utilJiangShi.instance.closeAllPaoXuanZeKuang();
		tempObj = (GameObject)Instantiate(utilJiangShi.instance.huanPaoEffect,pao.transform.position,Quaternion.identity);
		tempObj.transform.parent = pao.transform;
		tempObj.transform.localScale = new Vector3(1.615555f,1.615555f,1.615555f);
		tempObj.transform.localPosition = new Vector3(0.0f,0.3508412f,-0.1147285f);
		// The checks run in order from 1 to 6 and the first digit found wins. The sprite index is
		// the type minus one.
		if(paoXuanZeKuang.name.Contains("1")){
			GameManager.Instance.setPaoLeiXing(1);
			pao.GetComponent<SpriteRenderer>().sprite = utilJiangShi.instance.paoTuPian[0];
			// The cost is a type multiplier (1, 5, 10, 15, 20 or 30) times the integer in
			// paoBeiShu; for example, multiplier 10 with "10" shows 100. int.Parse throws if that
			// label is not an integer.
			utilJiangShi.instance.jinbiXiaoHaoLabel.text = string.Empty + 1*int.Parse(utilJiangShi.instance.paoBeiShu.text);
			
		}
		else if(paoXuanZeKuang.name.Contains("2")){
			GameManager.Instance.setPaoLeiXing(2);
			pao.GetComponent<SpriteRenderer>().sprite = utilJiangShi.instance.paoTuPian[1];
			utilJiangShi.instance.jinbiXiaoHaoLabel.text = string.Empty + 5*int.Parse(utilJiangShi.instance.paoBeiShu.text);
			
		}
		else if(paoXuanZeKuang.name.Contains("3")){
			GameManager.Instance.setPaoLeiXing(3);
			pao.GetComponent<SpriteRenderer>().sprite = utilJiangShi.instance.paoTuPian[2];
			utilJiangShi.instance.jinbiXiaoHaoLabel.text = string.Empty + 10*int.Parse(utilJiangShi.instance.paoBeiShu.text);
			
		}
		else if(paoXuanZeKuang.name.Contains("4")){
			GameManager.Instance.setPaoLeiXing(4);
			pao.GetComponent<SpriteRenderer>().sprite = utilJiangShi.instance.paoTuPian[3];
			utilJiangShi.instance.jinbiXiaoHaoLabel.text = string.Empty + 15*int.Parse(utilJiangShi.instance.paoBeiShu.text);
			
		}
		else if(paoXuanZeKuang.name.Contains("5")){
			GameManager.Instance.setPaoLeiXing(5);
			pao.GetComponent<SpriteRenderer>().sprite = utilJiangShi.instance.paoTuPian[4];
			utilJiangShi.instance.jinbiXiaoHaoLabel.text = string.Empty + 20*int.Parse(utilJiangShi.instance.paoBeiShu.text);
			
		}
		else if(paoXuanZeKuang.name.Contains("6")){
			GameManager.Instance.setPaoLeiXing(6);
			pao.GetComponent<SpriteRenderer>().sprite = utilJiangShi.instance.paoTuPian[5];
			utilJiangShi.instance.jinbiXiaoHaoLabel.text = string.Empty + 30*int.Parse(utilJiangShi.instance.paoBeiShu.text);
			
		}
		// Shown again because closeAllPaoXuanZeKuang hid the frames.
		paoXuanZeKuang.SetActive(true);
	}
}
