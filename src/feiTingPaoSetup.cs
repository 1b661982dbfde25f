using UnityEngine;

public class feiTingPaoSetup : MonoBehaviour {

    private bool flag;

	// Use this for initialization
	void Start () {
        flag = true;
	}
	
	// Update is called once per frame
	void Update () {
        // Range(0, 10) yields 0..9, so each frame has a 1-in-10 chance. flag stays true, so this
        // can fire repeatedly.
        if (Random.Range(0, 10) == 6 && flag) {
            flag = true;
            this.gameObject.GetComponent<Animator>().SetTrigger("play");
        }
	}

    void openSound() {
        soundManager.instance.playZhongDanNo6Sound();
    
    
    }
}
