// Stand-in for the iTween plugin: only MoveTo(target, position, time), which moves the object in
// a straight line to that position over that time on the frame loop. A new move replaces the
// object's last one.
using UnityEngine;

public class iTween : MonoBehaviour
{
    private Vector3 from;
    private Vector3 to;
    private float time;
    private float passed;

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        iTween last = target.GetComponent<iTween>();
        if (last != null)
        {
            last.enabled = false;
            Destroy(last);
        }
        iTween move = target.AddComponent<iTween>();
        move.from = target.transform.position;
        move.to = position;
        move.time = time;
    }

    void Update()
    {
        passed += Time.deltaTime;
        float part = passed >= time ? 1 : passed / time;
        transform.position = from + (to - from) * part;
        if (part >= 1)
        {
            enabled = false;
            Destroy(this);
        }
    }
}
