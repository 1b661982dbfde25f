using UnityEngine;

/// <summary>
/// The objects that the rooftop purchase switches.
/// </summary>
public class getTianTai : MonoBehaviour
{
    public GameObject jikeTishi;//购买提示
    public GameObject jinruIcon;//进入图标
    public GameObject level2;//第2关
}
