/*
 * Resolves bullet hits using the substring No1 to No6 in the bullet's own GameObject name and
 * plays the matching soundManager hit sound. Against jiangshi or renwu colliders, No1, No2 and No4
 * show their zidanEffect, No5 spawns zidan5Effect, and each of them destroys itself. No3 spawns an
 * effect on every hit and stays alive. No6 reacts only to biaoji markers.
 */
using UnityEngine;

public class zidanSetup : MonoBehaviour {

    public GameObject zidanEffect;//炮弹消失特效
    public GameObject zidan3Effect;//炮3炮弹特效
    public GameObject zidan5Effect;//炮5炮弹特效
    public GameObject zidan6Effect;//炮6炮弹特效

    private Rigidbody2D bulletInstance;
    private Vector3 targetDir;

    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {}

    void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.tag == "jiangshi" || obj.tag == "renwu")
        {
            if (gameObject.name.Contains("No1"))
            {
                soundManager.instance.playZhongDanNo1Sound();
                // Detaching first keeps the effect alive when the bullet is destroyed, because
                // destroying a parent also destroys its children.
                zidanEffect.transform.parent = null;
                zidanEffect.SetActive(true);
                Destroy(gameObject);
            }
            else if (gameObject.name.Contains("No2"))
            {
                soundManager.instance.playZhongDanNo2Sound();
                zidanEffect.transform.parent = null;
                zidanEffect.SetActive(true);
                Destroy(gameObject);
            }
            else if (gameObject.name.Contains("No3"))
            {
                soundManager.instance.playZhongDanNo3Sound();
                // No3 is not destroyed, so it keeps flying and spawns a fresh effect on each enemy
                // it touches.
                Instantiate(zidan3Effect, transform.position, Quaternion.identity);
            }
            else if (gameObject.name.Contains("No4"))
            {
                soundManager.instance.playZhongDanNo4Sound();
                zidanEffect.transform.parent = null;
                zidanEffect.SetActive(true);
                Destroy(gameObject);
            }
            else if (gameObject.name.Contains("No5"))
            {
                soundManager.instance.playZhongDanNo5Sound();
                Destroy(gameObject);
                // Destroy takes effect at the end of the frame, so transform.position is still
                // valid for this spawn.
                Instantiate(zidan5Effect, transform.position, Quaternion.identity);
            }
        }

        if (obj.tag == "biaoji"){
            if (gameObject.name.Contains("No6"))
            {
                // The marker name needs a '-', and the bullet's own name must contain one too. A
                // marker named biaoji-2 is hit only by a bullet whose second '-' segment is also
                // 2, and then both are removed.
                if (obj.name.Split('-').Length != 1)
                {
                    //可以打击
                    if (obj.name.Split('-')[1] == gameObject.name.Split('-')[1])
                    {
                        soundManager.instance.playZhongDanNo6Sound();
                        Destroy(obj.gameObject);
                        Destroy(gameObject);
                        Instantiate(zidan6Effect, transform.position, Quaternion.identity);
                    }
                }
                
            }
        }

       
    }

}
