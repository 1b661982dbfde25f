/*
 * Handles two kinds of collider object, told apart by name. An object whose name contains
 * "biaojiCollider" destroys itself 9 seconds after start (6 plus 3). Any other object disables its
 * own Collider2D half a second after an object tagged "jiangshi" enters it.
 */
using UnityEngine;

public class eventDeleteObj : MonoBehaviour {

	// Use this for initialization
	void Start () {
        if (this.gameObject.name.Contains("biaojiCollider"))
        {
            Invoke("deleteObj", 6);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void deleteObj() {
        Invoke("deleteNow", 3);
    }

    void deleteNow() {
        Object.Destroy(this.gameObject);
    }

    void OnTriggerEnter2D(Collider2D obj) {
        if (obj.tag == "jiangshi" && !this.gameObject.name.Contains("biaojiCollider"))
        {
            Invoke("closeEffect", 0.5f);
        }


    }

    void closeEffect() {
        this.gameObject.GetComponent<Collider2D>().enabled = false;
    
    }



}
