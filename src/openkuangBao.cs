/*
 * A 0.1 s repeating timer drains tempValue toward zero and shows it on the slider. A click once it
 * reaches zero enables obj_kuangbao, calls kuangBaoStart, adds to the 6Renwu count when either
 * slot 5 task object is active, and refills tempValue to 1.
 */
using UnityEngine;

public class openkuangBao : MonoBehaviour {
	public GameObject obj_kuangbao;
	public UISlider slider;
	public float tempValue;
	public GameObject lvguang;
	private int tempShuLiang ;
	// Use this for initialization
	void Start () {
		InvokeRepeating("counter",0.1f,0.1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick(){
		lvguang.SetActive(false);
		soundManager.instance.playOnclickSound();
		if(tempValue <= 0){
			obj_kuangbao.SetActive(true);
			obj_kuangbao.GetComponent<kuangbaoSetup>().kuangBaoStart();
			if(utilJiangShi.instance.renwuRoot1List[5].activeSelf || utilJiangShi.instance.renwuRoot2List[5].activeSelf ){
				tempShuLiang = GameManager.Instance.get6Renwu1() + GameManager.Instance.get6Renwu2() + 1;
				GameManager.Instance.set6Renwu1(Random.Range(0,tempShuLiang));
				GameManager.Instance.set6Renwu2(tempShuLiang - GameManager.Instance.get6Renwu1());		
				
				
				utilJiangShi.instance.renwuRoot1List[5].GetComponent<Animator>().SetTrigger("play");
				utilJiangShi.instance.renwuRoot2List[5].GetComponent<Animator>().SetTrigger("play");
				
			}
			tempValue = 1.0f;
		}
		
	}
	
	void counter(){
		if(tempValue > 0)
			tempValue -= 0.0005f;
		slider.sliderValue = tempValue;
		if(tempValue <= 0 && !lvguang.activeSelf){
			lvguang.SetActive(true);
		}
	}
}
