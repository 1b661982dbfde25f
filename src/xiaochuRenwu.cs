using UnityEngine;

/// <summary>
/// Removes reward characters that reach this trigger, and clears the "hit reward" flag so a new one
/// can appear.
/// </summary>
public class xiaochuRenwu : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.tag == "renwu")
        {
            //重置道具中的“打到奖励”
            GameManager.Instance.setDadaoJiangli(false);
            Destroy(obj.gameObject);
        }
    }
}
