/*
 * Applies the reward for an order string. orderProcess picks a branch by exact match, adds coins
 * or pao stock through GameManager's two-part counters, restarts the feiTing effect or unlocks
 * tiantai, and then calls utilJiangShi.instance.showTiShi even when no branch matched. The static
 * instance is assigned only in Start, so it stays null until this component has started. pay2
 * ignores its argument and forwards to utilJiangShi.instance.pay2.
 */
using UnityEngine;

public class orderManager : MonoBehaviour {

	private string isOk;
	private string itemName;
	private string item;
	public UILabel jinBiInPrefab;
	public Transform jinBiInChuSheng1;
	private GameObject tempObj;		
	public GameObject jinBiTiaoRoot;
	public openFeiTing openFeiTing;
	public GameObject getTianTai;
	public static orderManager instance;
	private int tempShuliang;
	// Use this for initialization
	void Start () {
		instance = this;
	}

	void Update () {
	}

	internal void orderProcess(string orderStr){
		if(orderStr == "jinbi5000"){
			// A stored total is kept as two parts that sum to it, and the new sum is split at a
			// random point. For example, parts 300 and 700 plus 5000 give 6000: part 1 gets
			// Random.Range(0,6000), from 0 to 5999, and part 2 gets the rest, so the sum stays
			// 6000.
			int a = GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() + 5000;
			GameManager.Instance.setJinBi1(Random.Range(0,a));
			GameManager.Instance.setJinBi2(a - GameManager.Instance.getJinBi1());
			// The text is written to the prefab before Instantiate so the spawned copy shows the
			// amount. The copy is placed at jinBiInChuSheng1, parented under jinBiTiaoRoot, and
			// scaled on x and y while keeping its own z.
			jinBiInPrefab.text = "+5000";
			tempObj = (GameObject)Instantiate(jinBiInPrefab.gameObject,jinBiInChuSheng1.position,Quaternion.identity);
			tempObj.transform.parent = jinBiTiaoRoot.transform;
			tempObj.transform.localScale = new Vector3(0.5688473f,0.5688473f,tempObj.transform.localScale.z);
		}
		else if(orderStr == "jinbi20000"){
			int a = GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() + 20000;
			GameManager.Instance.setJinBi1(Random.Range(0,a));
			GameManager.Instance.setJinBi2(a - GameManager.Instance.getJinBi1());
			jinBiInPrefab.text = "+20000";
			tempObj = (GameObject)Instantiate(jinBiInPrefab.gameObject,jinBiInChuSheng1.position,Quaternion.identity);
			tempObj.transform.parent = jinBiTiaoRoot.transform;
			tempObj.transform.localScale = new Vector3(0.5688473f,0.5688473f,tempObj.transform.localScale.z);
		}
		else if(orderStr == "jinbi40000"){
			// The branch matched by "jinbi40000" credits 65000 and shows "+65000".
			int a = GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() + 65000;
			GameManager.Instance.setJinBi1(Random.Range(0,a));
			GameManager.Instance.setJinBi2(a - GameManager.Instance.getJinBi1());
			jinBiInPrefab.text = "+65000";
			tempObj = (GameObject)Instantiate(jinBiInPrefab.gameObject,jinBiInChuSheng1.position,Quaternion.identity);
			tempObj.transform.parent = jinBiTiaoRoot.transform;
			tempObj.transform.localScale = new Vector3(0.5688473f,0.5688473f,tempObj.transform.localScale.z);
		}
		else if(orderStr == "libao"){
			// Adds 200 to each of the pao2 to pao6 counts and 10000 coins with the same two-part
			// split, then calls initPao.init; no coin label is spawned here.
			int paoShuliang1 = GameManager.Instance.getPao2ShulLiang1() + GameManager.Instance.getPao2ShulLiang2() + 200;
			GameManager.Instance.setPao2ShulLiang1(Random.Range(0,paoShuliang1));
			GameManager.Instance.setPao2ShulLiang2(paoShuliang1 - GameManager.Instance.getPao2ShulLiang1());
			
			int paoShuliang2 = GameManager.Instance.getPao3ShulLiang1() + GameManager.Instance.getPao3ShulLiang2() + 200;
			GameManager.Instance.setPao3ShulLiang1(Random.Range(0,paoShuliang2));
			GameManager.Instance.setPao3ShulLiang2(paoShuliang2 - GameManager.Instance.getPao3ShulLiang1());
			
			int paoShuliang3 = GameManager.Instance.getPao4ShulLiang1() + GameManager.Instance.getPao4ShulLiang2() + 200;
			GameManager.Instance.setPao4ShulLiang1(Random.Range(0,paoShuliang3));
			GameManager.Instance.setPao4ShulLiang2(paoShuliang3 - GameManager.Instance.getPao4ShulLiang1());
			
			int paoShuliang4 = GameManager.Instance.getPao5ShulLiang1() + GameManager.Instance.getPao5ShulLiang2() + 200;
			GameManager.Instance.setPao5ShulLiang1(Random.Range(0,paoShuliang4));
			GameManager.Instance.setPao5ShulLiang2(paoShuliang4 - GameManager.Instance.getPao5ShulLiang1());
			
			int paoShuliang5 = GameManager.Instance.getPao6ShulLiang1() + GameManager.Instance.getPao6ShulLiang2() + 200;
			GameManager.Instance.setPao6ShulLiang1(Random.Range(0,paoShuliang5));
			GameManager.Instance.setPao6ShulLiang2(paoShuliang5 - GameManager.Instance.getPao6ShulLiang1());		
			
			
			int a = GameManager.Instance.getJinBi1() + GameManager.Instance.getJinBi2() + 10000;
			GameManager.Instance.setJinBi1(Random.Range(0,a));
			GameManager.Instance.setJinBi2(a - GameManager.Instance.getJinBi1());
			utilJiangShi.instance.initPao.init();
		}
		else if(orderStr == "feiTing"){
			// Matches openFeiTing.OnClick but with no cooldown check or count deduction. Toggling
			// restarts obj_feiting, and writing tempValue starts that button's cooldown drain
			// again.
			openFeiTing.obj_feiting.SetActive(false);
			openFeiTing.obj_feiting.SetActive(true);
			openFeiTing.tempValue = 1.0f;
			
			// Adds one to the 15Renwu count only while the slot 14 task object is active in either
			// list, then triggers "play" on both.
			if(utilJiangShi.instance.renwuRoot1List[14].activeSelf || utilJiangShi.instance.renwuRoot2List[14].activeSelf ){
				tempShuliang = GameManager.Instance.get15Renwu1() + GameManager.Instance.get15Renwu2() + 1;
				GameManager.Instance.set15Renwu1(Random.Range(0,tempShuliang));
				GameManager.Instance.set15Renwu2(tempShuliang - GameManager.Instance.get15Renwu1());		
				
				
				utilJiangShi.instance.renwuRoot1List[14].GetComponent<Animator>().SetTrigger("play");
				utilJiangShi.instance.renwuRoot2List[14].GetComponent<Animator>().SetTrigger("play");
			}
		}
		else if(orderStr == "tiantai"){
			GameManager.Instance.setTianTai(true);
			// After setting the tianTai flag, hides jikeTishi and shows jinruIcon and level2 on
			// the getTianTai component.
			getTianTai.GetComponent<getTianTai>().jikeTishi.SetActive(false);
			getTianTai.GetComponent<getTianTai>().jinruIcon.SetActive(true);
			getTianTai.GetComponent<getTianTai>().level2.SetActive(true);
		}
		utilJiangShi.instance.showTiShi();
		
	}
	void pay2(string str){
		utilJiangShi.instance.pay2();
	}
	
}
