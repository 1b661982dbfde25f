// Stand-in for the NGUI plugin's UILabel and UISlider: only the members that src/ uses. Nothing
// is drawn; the text and the slider's value are kept.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = string.Empty;
}

public class UISlider : MonoBehaviour
{
    public float sliderValue;
}
