/*
 * Runs a cooldown button. A repeating 0.1 s timer drains tempValue from 1 toward 0 and shows it on
 * the slider. A click once it is drained, and with a positive feiTing count, restarts obj_feiting,
 * spends one count and refills the cooldown.
 */
using UnityEngine;

public class openFeiTing : MonoBehaviour {
	public GameObject obj_feiting;
	public UISlider slider;
	public float tempValue;
	public GameObject lvguang; 
	private int tempShuliang; 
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
		if(tempValue <= 0 && GameManager.Instance.getfeiTing() > 0){
			// Turning the object off before turning it on makes an already active object run its
			// disable and enable steps again.
			obj_feiting.SetActive(false);
			obj_feiting.SetActive(true);
			tempValue = 1.0f;	
			GameManager.Instance.reducefeiTing(1);
			if(utilJiangShi.instance.renwuRoot1List[14].activeSelf || utilJiangShi.instance.renwuRoot2List[14].activeSelf ){
				tempShuliang = GameManager.Instance.get15Renwu1() + GameManager.Instance.get15Renwu2() + 1;
				GameManager.Instance.set15Renwu1(Random.Range(0,tempShuliang));
				GameManager.Instance.set15Renwu2(tempShuliang - GameManager.Instance.get15Renwu1());		
				
				
				utilJiangShi.instance.renwuRoot1List[14].GetComponent<Animator>().SetTrigger("play");
				utilJiangShi.instance.renwuRoot2List[14].GetComponent<Animator>().SetTrigger("play");
			}
		}
		else if(GameManager.Instance.getfeiTing() <= 0){
			
		}
		
	}
	
	void counter(){

		if(tempValue > 0)
		tempValue -= 0.01f;
		slider.sliderValue = tempValue;
		if(tempValue <= 0 && !lvguang.activeSelf){
			lvguang.SetActive(true);
		}
	}
}
