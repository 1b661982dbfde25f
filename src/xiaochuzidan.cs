using UnityEngine;

/// <summary>
/// Destroys bullets, soldiers and missiles that leave through this boundary trigger.
/// </summary>
public class xiaochuzidan : MonoBehaviour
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
        if (obj.tag == "zidan" || obj.tag == "jiangshi" || obj.tag == "daoDan")
        {
            Destroy(obj.gameObject);
        }
    }
}
