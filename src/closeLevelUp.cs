/*
 * Closes a level-up page through its scalePageTween. When the clicked object is named
 * "shengJiBack", it also calls the Android activity's "kaiqitiantaichangjing" method with "4",
 * then pay2, and five seconds later passes "tiantai" to orderManager.
 */
using UnityEngine;

public class closeLevelUp : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
  
	}

    void test() {

        orderManager.instance.orderProcess("tiantai");
    
    }

    void OnClick() {

        // Only yindao step 4 is handled: it hides yindao_jiangbei and moves the step to 5. Other
        // steps leave both untouched.
        if (GameManager.Instance.getYindao() == 4)
        {
            utilJiangShi.instance.yindao_jiangbei.SetActive(false);
            GameManager.Instance.setYindao(5);
        }

        this.gameObject.GetComponent<scalePageTween>().OnClick();
        if (this.gameObject.name == "shengJiBack")
        {
            // The timer starts before the native call, so test runs whatever the Android side
            // does.
            Invoke("test", 5);
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("kaiqitiantaichangjing", new object[] { "4" });
                    utilJiangShi.instance.pay2();
                }
            }
        }
    }
}
