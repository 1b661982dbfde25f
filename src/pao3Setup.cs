/*
 * Animates a pao reward on Start: it moves to jiangliPaoMuBiao, moves on to pao3Mubiao after one
 * second, and deactivates itself half a second later. Each move lasts time plus a random 0 to 0.5
 * s.
 */
using UnityEngine;

public class pao3Setup : MonoBehaviour {

	// Use this for initialization
	public float time;
	
	void Start () {
		goTOZhongXin();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void goTOZhongXin(){
		iTween.MoveTo(gameObject, new Vector2(utilJiangShi.instance.jiangliPaoMuBiao.position.x,utilJiangShi.instance.jiangliPaoMuBiao.position.y), time + Random.Range(0.0f,0.5f));
		Invoke("goTOPao3",1);
	}
	
	void goTOPao3(){
		iTween.MoveTo(gameObject, new Vector2(utilJiangShi.instance.pao3Mubiao.position.x,utilJiangShi.instance.pao3Mubiao.position.y), time + Random.Range(0.0f,0.5f));
		Invoke("close3Jiangli",0.5f);
	}

	void close3Jiangli(){
		gameObject.SetActive(false);
	}
}
