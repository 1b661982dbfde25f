/*
 * Tracks task 14. The shown count climbs toward the stored two-part total, and reaching 1 clears
 * it, adds 5 jiangBei, activates slot 1 of root list 2, and deactivates this object.
 */
using UnityEngine;

public class renwu14Setup : MonoBehaviour {
	public UILabel huode;
	
	private int tempShuLiang;
	private int tempIndex;
	// Use this for initialization
	void Start () {
		
	}
	
	void FixedUpdate () {
		if(tempShuLiang < GameManager.Instance.get14Renwu1() + GameManager.Instance.get14Renwu2()){
			tempShuLiang++;
			huode.text = tempShuLiang + string.Empty; 
		}
		
		// At player level 25 or above, each step sets the stored part to 1 and triggers both slot
		// 13 animations. The next step raises the count from 0 to 1 and completes the task.
		if(GameManager.Instance.getWanJiaLevel() >= 25){
			GameManager.Instance.set14Renwu1(1);
			utilJiangShi.instance.renwuRoot1List[13].GetComponent<Animator>().SetTrigger("play");
			utilJiangShi.instance.renwuRoot2List[13].GetComponent<Animator>().SetTrigger("play");
		}
		
		if(tempShuLiang >= 1)
		{
			GameManager.Instance.set14Renwu1(0);
			GameManager.Instance.set14Renwu2(0);
			tempShuLiang = 0;
			int jiangBeiShuliang = GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() + 5;
			GameManager.Instance.setJiangBeiShuLiang1(Random.Range(0,jiangBeiShuliang));
			GameManager.Instance.setJiangBeiShuLiang2(jiangBeiShuliang - GameManager.Instance.getJiangBeiShuLiang1());
			utilJiangShi.instance.jiangBei.GetComponent<Animator>().SetTrigger("play");
			
			gameObject.SetActive(false);
			utilJiangShi.instance.renwuRoot2List[1].SetActive(true);
			GameManager.Instance.setRenwuRoot2(1);
		}
		
	}
	
	void OnEnable(){
		Invoke("getShuLiang",0.05f);
	}
	
	void getShuLiang(){
		// Unlike the task 10 to 13 counters, nothing is zeroed here, so the count resumes from the
		// stored total.
		tempShuLiang = GameManager.Instance.get14Renwu1() + GameManager.Instance.get14Renwu2();
		huode.text = tempShuLiang + string.Empty; 
	}
	
}
