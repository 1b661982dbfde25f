using UnityEngine;
using System;

/// <summary>
/// Countdown label for the coin reward. When startTime seconds have passed since the last reset, it
/// shows the coin icon and enables its collider.
/// </summary>
public class timeManager : MonoBehaviour
{
    private int totalTimeNow;//当前剩余总共时间

    private int endTime;//倒计时结束时间
    private int currentTime;//当前时间
    public int startTime;//开始时间

    public GameObject getjinbiIcon;//金币图标
   
    public Collider collider;

    private int second;//秒
    private int minute;//分钟
    private string printTime;
    private string stringEndTime;
    private int miaoCha;//秒差
    private int shengyuTime;//剩余时间
    private DateTime nowTime;
    private int now;
    private int old;
    private int tempHongXinShuLiang;

    void Start()
    {
        // Counting is based on wall-clock time rather than Time.time, so it keeps running while
        // timeScale is 0.
        nowTime = System.DateTime.Now;
    }

    void Update()
    {
        counter();
    }

    //计时器
    private void counter()
    {
        currentTime = (int)(System.DateTime.Now - nowTime).TotalSeconds;
        // For example, with startTime 125 and 3 seconds elapsed this gives 122, which is displayed
        // as "2:02". Once elapsed time passes startTime, the else branch runs.
        second = (startTime - currentTime) % 60;
        minute = (startTime - currentTime) / 60;
        if (second < 10 && currentTime <= startTime)
        {
            printTime = ":0";
            stringEndTime = minute + printTime + second;
        }
        else if (currentTime <= startTime)
        {
            printTime = ":";
            stringEndTime = minute + printTime + second;
        }
        else
        {
            //计时结束
            stringEndTime = string.Empty;
            // This runs every frame after expiry. It is idempotent, so repeating it is harmless.
            if (getjinbiIcon != null && collider!=null)
            {
                getjinbiIcon.SetActive(true);
                collider.enabled = true;
            }
        }
        // A UILabel must be on the same GameObject, otherwise this throws every frame.
        gameObject.GetComponent<UILabel>().text = stringEndTime;
    }

    //重新start
    internal void reinit()
    {
        // Restarts the countdown from now. The caller is expected to hide the icon and collider
        // again.
        nowTime = System.DateTime.Now;
    }
}
