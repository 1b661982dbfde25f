/*
 * Holds paired show-and-hide timers for a child object and a collider, plus a sound call.
 * openZaDan shows zadan for 4 seconds, and openCollider enables feiTingPaoCollider2D for 0.2
 * seconds.
 */
using UnityEngine;

public class feiTingSetup : MonoBehaviour {

    public GameObject zadan;
    public Collider2D feiTingPaoCollider2D;
    public GameObject obj_feiting;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void playFeiTingSound() {
        soundManager.instance.playFeiTingSound();
    
    }

    void openZaDan() {
        zadan.SetActive(true);

        Invoke("closeZaDan", 4);
    }

    void closeZaDan() {
        zadan.SetActive(false);
    }

    void openCollider() {
        feiTingPaoCollider2D.enabled = true;

        // Calling openCollider again within 0.2 seconds adds a second closeCollider timer, and the
        // first timer to fire disables the collider.
        Invoke("closeCollider", 0.2f);

    }

    void closeCollider() {
        feiTingPaoCollider2D.enabled = false;
    }



}
