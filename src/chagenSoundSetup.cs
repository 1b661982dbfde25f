/*
 * Toggles game sound from a button whose name gives the current state.
 */
using UnityEngine;

public class chagenSoundSetup : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnClick() { 
        // A name containing "Open" means sound is on, so the click stores false, stops the music
        // and calls closeSound. Any other name stores true, starts the welcome music and calls
        // openSound.
        if(this.gameObject.name.Contains("Open")){
            GameManager.Instance.setSoundFlag(false);
            soundManager.instance.stopPlayThumeMusic();
            utilJiangShi.instance.closeSound();
        }else{
            GameManager.Instance.setSoundFlag(true);
            soundManager.instance.playWelcomThumeMusic();
            utilJiangShi.instance.openSound();
        }




    }
}
