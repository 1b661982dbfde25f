/*
 * Shows the guide target 0.2 seconds after Start when GameManager's guide state is -1.
 */
using UnityEngine;

public class yindaoSetup : MonoBehaviour {

    public GameObject mubiao;

	// Use this for initialization
	void Start () {
        Invoke("initYindao", 0.2f);//延时引导
	}


    //引导激活
    private void initYindao(){
        if (GameManager.Instance.getYindao() == -1) {
            mubiao.SetActive(true);
        }
    }
}
