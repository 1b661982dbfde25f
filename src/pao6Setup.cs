/*
 * Animates a pao reward on Start: it moves to jiangliPaoMuBiao, moves on to pao6Mubiao after one
 * second, and deactivates itself half a second later. Each move lasts time plus a random 0 to 0.5
 * s.
 */
using UnityEngine;

public class pao6Setup : MonoBehaviour {
	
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
		Invoke("goTOPao6",1);
	}
	
	void goTOPao6(){
		iTween.MoveTo(gameObject, new Vector2(utilJiangShi.instance.pao6Mubiao.position.x,utilJiangShi.instance.pao6Mubiao.position.y), time + Random.Range(0.0f,0.5f));
		Invoke("close6Jiangli",0.5f);
	}
	
	void close6Jiangli(){
		gameObject.SetActive(false);
	}
}
