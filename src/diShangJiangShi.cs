/*
 * Brings this object's children into view and then starts their animation. After a 4 second delay,
 * showNow runs every 0.02 seconds; it activates each child and lowers its x rotation by 10
 * degrees, starting from 90. Once the angle reaches 0, showNow clears flag and schedules letGo
 * half a second later, which sets the "play" trigger on each child's Animator.
 */
using UnityEngine;

public class diShangJiangShi : MonoBehaviour {

	// Use this for initialization
    private float angle;
    /// <summary>
    /// Stays true during the rotation. After it is cleared, later showNow ticks do nothing,
    /// although the repeat keeps running.
    /// </summary>
    private bool flag;
	void Start () {
        angle = 90;
        InvokeRepeating("showNow", 4, 0.02f);
        flag = true;
	}
	
	void FixedUpdate () {
	
	}

    void showNow() {
        // Nine ticks take the angle from 90 down to 0. The tenth tick sees 0 and takes the else
        // branch, so letGo is scheduled once.
        if (angle > 0 && flag)
        {
            angle -= 10;

            foreach (Transform t in this.gameObject.transform)
            {
                t.gameObject.SetActive(true);
                t.transform.localRotation = Quaternion.Euler(angle, t.transform.localRotation.eulerAngles.y, t.transform.localRotation.eulerAngles.z);
            }
        }
        else if(flag) { 
            flag = false;
            Invoke("letGo", 0.5f);
        }



    
    }

    void letGo() {

        foreach (Transform t in this.gameObject.transform)
        {
            // Each child needs an Animator, or GetComponent returns null and this line throws.
            t.gameObject.GetComponent<Animator>().SetTrigger("play");
        }

        flag = false;
    
    }
}
