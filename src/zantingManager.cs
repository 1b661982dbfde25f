/*
 * Pause and resume button. With zantingPage set, it opens that page, darkens utilJiangShi.black
 * and then freezes time. Without zantingPage, it restores time, fades the overlay back out and
 * closes its own page.
 */
using UnityEngine;

public class zantingManager : MonoBehaviour {

    public scalePageTween zantingPage;

    private bool open;
    private bool close;
    private float tempValue;

	// Use this for initialization
	void Start () {
        open = false;
        close = false;
        tempValue = 0;
	}
	
	/// <summary>
	/// FixedUpdate stops while Time.timeScale is 0, which is why pausing waits 0.2 s: at the
	/// default 0.02 s step, the ten 0.05 increments up to 0.5 have time to run.
	/// </summary>
	void FixedUpdate () {
        if (open)
        {
            //渐近变黑
            if (tempValue >= 0.5f)
            {
                // A leftover 0.5 from an earlier pause is reset so the fade starts from clear
                // again.
                tempValue = 0;
            }
            tempValue += 0.05f;
            utilJiangShi.instance.black.color = new Vector4(0f, 0f, 0f, tempValue);
            if (tempValue >= 0.5f)
            {
                open = false;
            }
        }
        else if (close)
        {
            //渐近变为透明
            tempValue -= 0.05f;
            utilJiangShi.instance.black.color = new Vector4(0f, 0f, 0f, tempValue);
            if (tempValue <= 0.0f)
            {
                close = false;
            }
        }
    }

    //开关
    private void OnClick()
    {
        if (zantingPage != null) {
            zantingPage.OnClick();
            
            //暂停效果
            open = true;
            
            Invoke("zantingNow", 0.2f);
        } else {
            Time.timeScale = 1;
            //关闭效果
            // This button has its own tempValue: the fade-out starts from the pause's darkness.
            tempValue = utilJiangShi.instance.black.color.a;
            close = true;
            gameObject.GetComponent<scalePageTween>().OnClick();
        }
    }

    //暂停
    private void zantingNow() {
        Time.timeScale = 0;
    }
}
