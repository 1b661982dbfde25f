/*
 * Animates a pao reward on Start: it moves to jiangliPaoMuBiao, moves on to pao5Mubiao after one
 * second, and deactivates itself half a second later. Each move lasts time plus a random 0 to 0.5
 * s.
 */
using UnityEngine;

public class pao5Setup : MonoBehaviour {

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
		Invoke("goTOPao5",1);
	}
	
	void goTOPao5(){
		iTween.MoveTo(gameObject, new Vector2(utilJiangShi.instance.pao5Mubiao.position.x,utilJiangShi.instance.pao5Mubiao.position.y), time + Random.Range(0.0f,0.5f));
		Invoke("close5Jiangli",0.5f);
	}
	
	void close5Jiangli(){
		gameObject.SetActive(false);
	}
}
