using UnityEngine;

public class yindao_huanpao : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    //下一个引导
    internal void nextYindao()
    {
    }
}
