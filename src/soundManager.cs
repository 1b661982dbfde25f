/*
 * Plays game audio for other scripts, which reach it through the static instance that Awake sets.
 * Four scene AudioSources carry the background tracks. Each music play method stops all four
 * before starting its own, so these methods keep at most one of them sounding. Short effects go
 * through AudioSource.PlayClipAtPoint at this object's position, which creates a temporary source
 * for each call, so rapid repeats overlap instead of cutting each other off. The sound flag is
 * read from GameManager on every call, so changing it only affects sounds started afterwards.
 */
using UnityEngine;

/// <summary>
/// Singleton hub for all game audio. Every one-shot and every music track is gated by the sound
/// flag held in GameManager, except the stop calls.
/// </summary>
public class soundManager : MonoBehaviour
{

    /// <summary>
    /// Effect clips come from the Inspector and are read only by their matching play method below;
    /// none is loaded in code.
    /// </summary>
    public AudioClip soundEffect;//点击事件音效
    public AudioClip xuanZePaoEffect;//选择炮音效
    public AudioClip paoDanNo1Effect;//炮弹射击音效
    public AudioClip zhongdanNo1Effect;//炮弹中弹音效
    /// <summary>
    /// Each of the cannons No2 to No6 has a firing clip and a hit clip; zidanSetup picks the hit
    /// method from the bullet's name.
    /// </summary>
    public AudioClip paoDanNo2Effect;
    public AudioClip zhongdanNo2Effect;
    public AudioClip paoDanNo3Effect;
    public AudioClip zhongdanNo3Effect;
    public AudioClip paoDanNo4Effect;
    public AudioClip zhongdanNo4Effect;
    public AudioClip paoDanNo5Effect;
    public AudioClip zhongdanNo5Effect;
    public AudioClip paoDanNo6Effect;
    public AudioClip zhongdanNo6Effect;

    public AudioClip getJinBiEffect;//点击领取金币音效
    public AudioClip levelUpEffect;//升级音效
    public AudioClip feiTingEffect;//飞艇音效
    public AudioClip getJiangLi2Effect;//领取第2炮奖励音效
    public AudioClip getJiangLi3Effect;//领取第3炮奖励音效
    public AudioClip getJiangLi4Effect;//领取第4炮奖励音效
    public AudioClip getJiangLi5Effect;//领取第5炮奖励音效
    public AudioClip getJiangLi6Effect;//领取第6炮奖励音效
    public AudioClip meiyouZidanEffect;//当没有子弹的时候点击按钮发出提示音效
    public AudioClip daDaoJiangliEffect;//打到奖励到来时播放的音效

    //背景取得
    public AudioSource level1Music;
    /// <summary>
    /// These are scene AudioSources rather than clips, so Stop and Play can control them;
    /// stopPlayThumeMusic needs all four assigned or it throws.
    /// </summary>
    public AudioSource level2Music;
    public AudioSource kuangbaoMusic;
    public AudioSource welcomMusic;

    //声音管理
    public static soundManager instance;

    //初始化管理器
    void Start()
    {
        // Like every other track, the welcome music plays only while sound is switched on.
        playWelcomThumeMusic();
    }

    /// <summary>
    /// Awake runs before any Start, so scripts can use instance from their own Start, including
    /// this class's Start, which plays the welcome music.
    /// </summary>
    void Awake()
    {
        // A second soundManager would overwrite this reference; the last one to wake is the one
        // every caller reaches.
        instance = this;
    }

    void Update()
    {

    }

    //取消wecom背景音乐
    internal void stopPlayWelcomThumeMusic()
    {
        // Not gated by the sound flag, so the welcome track can be stopped even after sound is
        // switched off.
        welcomMusic.Stop();
    }
    //取得wecom背景音乐
    internal void playWelcomThumeMusic()
    {
        if (checkSoundSetup())
        {
            // Stopping all four first, including the one about to start, means that calling this
            // while the welcome track plays restarts it from the beginning.
            stopPlayThumeMusic();
            welcomMusic.Play();
        }
    }

    //播放第1关背景音乐
    internal void playLevel1Music()
    {
        if (checkSoundSetup())
        {
            stopPlayThumeMusic();
            level1Music.Play();
        }
    }

    //播放第2关背景音乐
    internal void playLevel2Music()
    {
        if (checkSoundSetup())
        {
            stopPlayThumeMusic();
            level2Music.Play();
        }
    }

    //播放狂暴状态复仇背景音乐
    internal void playKuangBaoMusic()
    {
        if (checkSoundSetup())
        {
            // The kuangbao track replaces whatever level track was sounding; nothing in this class
            // resumes the level music afterwards.
            stopPlayThumeMusic();
            kuangbaoMusic.Play();
        }
    }

    //停止背景音乐
    internal void stopPlayThumeMusic()
    {
        // These stops are unconditional. checkSoundSetup only guards starting, so this is how
        // music that is already playing gets silenced when sound is turned off.
        welcomMusic.Stop();
        level1Music.Stop();
        level2Music.Stop();
        kuangbaoMusic.Stop();
    }

    //领取金币音乐
    internal void playGetJinBiSound()
    {
        if (checkSoundSetup())
        {
            // Fire-and-forget: no reference to the spawned source is kept, so this sound cannot be
            // stopped early.
            AudioSource.PlayClipAtPoint(getJinBiEffect, transform.position);
        }
    }

    //第4炮射击声音
    internal void playPaoDanNo4Sound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(paoDanNo4Effect, transform.position);
        }
    }

    //第4炮中弹音效
    internal void playZhongDanNo4Sound()
    {
        if (checkSoundSetup())
        {
            // zidanSetup calls this when a No4 bullet hits a jiangshi or renwu collider.
            AudioSource.PlayClipAtPoint(zhongdanNo4Effect, transform.position);
        }
    }

    //播放第1炮射击音效
    internal void playPaoDanNo1Sound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(paoDanNo1Effect, transform.position);
        }
    }
    //播放第2炮射击音效
    internal void playPaoDanNo2Sound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(paoDanNo2Effect, transform.position);
        }
    }
    //播放第3炮射击音效
    internal void playPaoDanNo3Sound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(paoDanNo3Effect, transform.position);
        }
    }
    //播放第5炮射击音效
    internal void playPaoDanNo5Sound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(paoDanNo5Effect, transform.position);
        }
    }
    
    //播放第6炮射击音效
    internal void playPaoDanNo6Sound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(paoDanNo6Effect, transform.position);
        }
    }

    //播放第1炮中弹音效
    internal void playZhongDanNo1Sound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(zhongdanNo1Effect, transform.position);
        }
    }
    //播放第2炮中弹音效
    internal void playZhongDanNo2Sound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(zhongdanNo2Effect, transform.position);
        }
    }

    //播放第3炮中弹音效
    internal void playZhongDanNo3Sound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(zhongdanNo3Effect, transform.position);
        }
    }

    //播放第5炮中弹音效
    internal void playZhongDanNo5Sound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(zhongdanNo5Effect, transform.position);
        }
    }

    //播放第6炮中弹音效
    internal void playZhongDanNo6Sound()
    {
        if (checkSoundSetup())
        {
            // zidanSetup calls this when a No6 bullet hits a biaoji marker whose name segment
            // matches its own.
            AudioSource.PlayClipAtPoint(zhongdanNo6Effect, transform.position);
        }
    }

    //播放点击事件音效
    internal void playOnclickSound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(soundEffect, transform.position);
        }
    }
    //播放选择炮的音效
    internal void playXuanZePaoSound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(xuanZePaoEffect, transform.position);
        }
    }
    //升级音效
    internal void playLevelUpSound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(levelUpEffect, transform.position);
        }
    }
    //飞艇音效
    internal void playFeiTingSound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(feiTingEffect, transform.position);
        }
    }

    //当没有子弹的时候，点击按钮音效
    internal void playMeiYouZiDanSound()
    {
        if (checkSoundSetup())
        {
            // Also gated by the flag, so with sound off this method gives no feedback for the
            // empty-ammo case.
            AudioSource.PlayClipAtPoint(meiyouZidanEffect, transform.position);
        }
    }

    //获得第2个炮获取音效
    internal void playGetJiangLi2Sound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(getJiangLi2Effect, transform.position);
        }
    }

    //获得第3个炮获取音效
    internal void playGetJiangLi3Sound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(getJiangLi3Effect, transform.position);
        }
    }

    //获得第4个炮获取音效
    internal void playGetJiangLi4Sound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(getJiangLi4Effect, transform.position);
        }
    }

    //获得第5个炮获取音效
    internal void playGetJiangLi5Sound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(getJiangLi5Effect, transform.position);
        }
    }

    //打到奖励到来的时候，播放的音效
    internal void playGetDadaoJiangLiSound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(daDaoJiangliEffect, transform.position);
        }
    }

    //获得第6个炮获取音效
    internal void playGetJiangLi6Sound()
    {
        if (checkSoundSetup())
        {
            AudioSource.PlayClipAtPoint(getJiangLi6Effect, transform.position);
        }
    }

    /// <summary>
    /// Reads GameManager.Instance on each call, so GameManager must exist before the first sound
    /// plays; no value is cached here.
    /// </summary>
    private bool checkSoundSetup()
    {
        return GameManager.Instance.getSoundFlag();
    }

}
