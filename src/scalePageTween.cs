using UnityEngine;
using AnimationOrTween;

/// <summary>
/// Opens or closes a page by scaling it, when clicked or when OnClick is called. The time is
/// counted in real time, so that the pause page still finishes opening after time is stopped.
/// </summary>
public class scalePageTween : MonoBehaviour
{
    public GameObject tweenTarget;//页面, 没有设置时为自身
    public Direction playDirection = Direction.Forward;//Forward打开, Reverse关闭, Toggle切换
    public EnableCondition ifDisabledOnPlay = EnableCondition.DoNothing;
    public DisableCondition disableWhenFinished = DisableCondition.DoNotDisable;
    public float duration = 0.3f;

    private Vector3 fullScale;//页面完整大小
    private bool ready;
    private float factor;//0:关闭, 1:打开
    private int direction = -1;
    private bool playing;

    internal void OnClick()
    {
        if (tweenTarget == null)
        {
            tweenTarget = gameObject;
        }
        if (!tweenTarget.activeSelf)
        {
            if (ifDisabledOnPlay != EnableCondition.EnableThenPlay)
            {
                return;
            }
            tweenTarget.SetActive(true);
        }
        if (!ready)
        {
            fullScale = tweenTarget.transform.localScale;
            ready = true;
        }
        direction = playDirection == Direction.Toggle ? -direction : (int)playDirection;
        factor = direction > 0 ? 0 : 1;
        playing = true;
        tweenTarget.transform.localScale = fullScale * factor;
    }

    void Update()
    {
        if (!playing)
        {
            return;
        }
        factor += direction * Time.unscaledDeltaTime / duration;
        if (factor <= 0 || factor >= 1)
        {
            factor = direction > 0 ? 1 : 0;
            playing = false;
        }
        tweenTarget.transform.localScale = fullScale * factor;
        if (!playing && direction == (int)disableWhenFinished)
        {
            tweenTarget.SetActive(false);
        }
    }
}
