/*
 * Turns a click on a coin pack button into a native Android purchase call. The pack size comes
 * from the button's own object name. Each of the three known sizes (5000, 20000, 40000) calls the
 * current Android activity's "jinbidalibao" method with argument "1" and then
 * utilJiangShi.instance.pay2(). Only the 40000 pack also schedules test five seconds later, which
 * passes the order id "jinbi40000" to orderManager. Any other number only plays the click sound.
 */
using UnityEngine;

public class RMBToJinBi : MonoBehaviour {

    public UILabel jinBiInPrefab;
    public Transform jinBiInChuSheng1;

    public GameObject jinBiTiaoRoot;
    private GameObject tempObj;

    /// <summary>
    /// Pack size parsed from the object name on each click; it is read only inside OnClick.
    /// </summary>
    private int jinbi;
	// Use this for initialization
	void Start () {
	
	}




	// Update is called once per frame
	void Update () {

	}

    /// <summary>
    /// Called by name through Invoke from OnClick; it hands the 40000 pack's order id to
    /// orderManager.
    /// </summary>
    void test() {

        orderManager.instance.orderProcess("jinbi40000");
    }

    void OnClick() {
        soundManager.instance.playOnclickSound();
        // The number is whatever follows the first dash, so "btn-20000" gives 20000 and "a-5000-b"
        // gives 5000. A name with no dash throws IndexOutOfRangeException and a non-numeric part
        // makes int.Parse throw FormatException; either way no native call is made.
        jinbi = int.Parse(this.gameObject.name.Split('-')[1]);

        if (jinbi == 5000) //5000
        {
            // The using blocks dispose the Java class and activity references once the native call
            // returns.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("jinbidalibao", new object[] { "1" });
                    utilJiangShi.instance.pay2();
                }
            }

            
        }
        else if (jinbi == 20000) //20000
        {

            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("jinbidalibao", new object[] { "1" });
                    utilJiangShi.instance.pay2();
                }
            }
            
        }
        else if (jinbi == 40000)//40000
        {


            // The timer starts before the native call, so test runs five seconds later whatever
            // the Android side does.
            Invoke("test", 5);
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("jinbidalibao", new object[] { "1" });
                    utilJiangShi.instance.pay2();
                }
            }

            
        }




    }
}
