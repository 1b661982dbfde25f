using UnityEngine;

public class exitGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnClick() {
        soundManager.instance.playOnclickSound();

        // Application.Quit has no effect in the editor. The click sound may be cut off.
        Application.Quit();

    }
}
