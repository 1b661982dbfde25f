/*
 * Tracks task 12. Each physics step the shown count climbs by one toward the stored two-part
 * total. At 50 it clears that total, adds 5 jiangBei with the two-part split, resets 13Renwu1,
 * activates slot 12 of root list 1, and deactivates itself.
 */
using UnityEngine;

public class renwu12Setup : MonoBehaviour {
	public UILabel huode;
	
	private int tempShuLiang;
	private int tempIndex;
	// Use this for initialization
	void Start () {
		
	}
	
	void FixedUpdate () {
		if(tempShuLiang < GameManager.Instance.get12Renwu1() + GameManager.Instance.get12Renwu2()){
			tempShuLiang++;
			huode.text = tempShuLiang + string.Empty; 
		}
		if(tempShuLiang >= 50)
		{
			GameManager.Instance.set12Renwu1(0);
			GameManager.Instance.set12Renwu2(0);
			tempShuLiang = 0;
			int jiangBeiShuliang = GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() + 5;
			GameManager.Instance.setJiangBeiShuLiang1(Random.Range(0,jiangBeiShuliang));
			GameManager.Instance.setJiangBeiShuLiang2(jiangBeiShuliang - GameManager.Instance.getJiangBeiShuLiang1());
			utilJiangShi.instance.jiangBei.GetComponent<Animator>().SetTrigger("play");
			
			gameObject.SetActive(false);
			GameManager.Instance.set13Renwu1(0);
			utilJiangShi.instance.renwuRoot1List[12].SetActive(true);
			GameManager.Instance.setRenwuRoot1(12);
		}
		
	}
	
	void OnEnable(){
		// The count is reloaded 0.05 s after enabling. If get16Renwu1 is not -1, the stored total
		// is zeroed first, so counting restarts from 0.
		Invoke("getShuLiang",0.05f);
	}
	
	void getShuLiang(){
		if(GameManager.Instance.get16Renwu1() != -1){
			GameManager.Instance.set12Renwu1(0);
			GameManager.Instance.set12Renwu2(0);
		}
		tempShuLiang = GameManager.Instance.get12Renwu1() + GameManager.Instance.get12Renwu2();
		huode.text = tempShuLiang + string.Empty; 
	}
	
}
