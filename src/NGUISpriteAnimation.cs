/*
 * Plays an NGUI sprite animation only while mAnimationPlay is set, with methods to start, pause
 * and end it. An end request can wait for the current cycle to finish, and a new prefix rebuilds
 * the frame list before playback.
 */
using UnityEngine;

[RequireComponent(typeof(UISprite))]
public class NGUISpriteAnimation : UISpriteAnimation
{
    /// <summary>
    /// アニメーション処理を実行するかどうか設定
    /// </summary>
    [SerializeField][HideInInspector]
    private bool mAnimationPlay = false;
    private bool mAnimationEndFlg = false;

    public bool AwakePlay { get { return mAnimationPlay; } set { mAnimationPlay = value; } }

    /// <summary>
    /// Initial initialization.
    /// </summary>
    protected override void Start() 
    {
        mSnap = false;
        mAnimationEndFlg = false;
        RebuildSpriteList(); 
    }

    /// <summary>
    /// Called every frame, if the object is active.
    /// </summary>
    protected override void Update()
    {
        // Advance the sprite animation process
        if (mAnimationPlay == true && mActive && mSpriteNames.Count > 1 && Application.isPlaying && mFPS > 0f)
        {
            mDelta += RealTime.deltaTime;
            float rate = 1f / mFPS;

            // At most one frame advances per Update and the surplus carries over; at 10 fps the
            // rate is 0.1, so an accumulated 0.12 shows the next frame and leaves 0.02.
            if (rate < mDelta)
            {
                mDelta = (rate > 0f) ? mDelta - rate : 0f;
                if (++mIndex >= mSpriteNames.Count)
                {
                    mIndex = 0;
                    // After the last frame the index wraps to 0, and play continues only if loop
                    // is set; a pending end request stops play here, at the end of the cycle.
                    mActive = loop;

                    //Animationの終了
                    if (mAnimationEndFlg == true) 
                    {                        
                        mAnimationPlay = false;
                        mAnimationEndFlg = false;}
                }

                if (mActive)
                {
                    mSprite.spriteName = mSpriteNames[mIndex];

                    if (mSnap) 
                    { 
                        mSprite.MakePixelPerfect(); }
                }
            }
        }
    }
    /// <summary>
    /// 独自アニメーションスタート命令
    /// </summary>
    public void _AnimationStart(string NamePrefix = "",bool InitAnimationFlg = true) 
    {
        //リストの再構築
        if(NamePrefix.Length != 0) { mPrefix = NamePrefix; RebuildSpriteList();}
        //スプライト画像の初期化
        if (InitAnimationFlg) { Reset();}
        // A start also cancels an end that _AnimationEnd(false) left pending.
        mAnimationEndFlg = false;
        mAnimationPlay = true;
    }

    /// <summary>
    /// 独自アニメーション一時停止命令
    /// </summary>
    public void _AnimationPause() 
    {
        mAnimationPlay = false;
    }

    /// <summary>
    /// 独自アニメーション終了命令
    /// </summary>
    public void _AnimationEnd(bool StopType = false)
    {
        // True stops at once and rewinds via the base Reset; false only marks the end, which
        // Update applies when the cycle wraps.
        if (StopType) {
            mAnimationPlay = false;
            Reset();}
        else mAnimationEndFlg = true;
    }
}
