/*
 * Moves this object to (x, y) with iTween after a start delay, keeping its own z, can move it on
 * to (returnX, returnY) two seconds later, and loads the "home" scene one second after a move if
 * the object is named "manhua4".
 */
using UnityEngine;
using System.Collections;

public class moveTo : MonoBehaviour {

	// Use this for initialization

	public float x;
	public float y;
	public bool noReturn = true;
	public float returnX;
	public float returnY;
	public float secondTime;
	public float yanshiTime;
	public bool startGo = true;
	private bool flag;

	void Start () {

		flag = true;
		if(startGo == true){
			if(yanshiTime <= 0){
				yanshiTime = 0.1f;
			}
			Invoke("startMoveTo",yanshiTime);
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void startMoveTo(){
		// Calls in the one second before restart sets flag again do nothing, and a zero duration
		// is treated as one second.
		if(flag == true){
			flag = false;
			if(secondTime == 0){
				secondTime = 1;
			}
			iTween.MoveTo(gameObject,new Vector3(x,y,transform.position.z) , secondTime);
			if(noReturn == false){
				StartCoroutine("returnXY");
			}
			Invoke("restart",1.0f);
		}

	}

	void restart(){
		flag = true;
		if(gameObject.name == "manhua4")
			Application.LoadLevel("home");
	}
	
	IEnumerator returnXY(){
		yield return new WaitForSeconds(2);
		iTween.MoveTo(gameObject,new Vector2(returnX,returnY) , secondTime);
	}
}
