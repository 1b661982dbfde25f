using UnityEngine;

public class openScalePage : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Plays two sounds, then hands the click to the shared page.
	/// </summary>
	void OnClick(){
		soundManager.instance.playOnclickSound();
		soundManager.instance.playGetDadaoJiangLiSound();
		utilJiangShi.instance.baoxiangPage.OnClick();
	}
}
