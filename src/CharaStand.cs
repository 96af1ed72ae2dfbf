/*
 * Drives arm poses with an Animation component and two NGUI sprite animations. ChangeHand stores
 * the pose key and sets the arm sprite and goHand_Over. Until blAwakeMoveAnime is set it plays the
 * CharaStand@Move clip; after that it plays the pose clip at once. NextAnime replays the stored
 * pose. On its first run it also sets blAwakeMoveAnime and calls AnimeEnd_ViewText, so only the
 * first pose change goes through the move clip.
 */
using UnityEngine;

public class CharaStand : MonoBehaviour 
{
    public NGUISpriteAnimation NuisAnimeLeg;
    public NGUISpriteAnimation NuisAnimeChast;
    public GameObject goHand_Over;

    public UISprite uisArm;

    public Animation Am;
    public bool blAwakeMoveAnime = false;

    /// <summary>
    /// Pose key from the last ChangeHand call, read by NextAnime; it is null until ChangeHand runs.
    /// </summary>
    private string AnimeName;

    public void PlayAnime_1()
    {
        NuisAnimeLeg._AnimationStart("", true);
        NuisAnimeChast._AnimationStart("", true);
    }
    public void StopAnimation()
    {
        Am.Stop();
    }


    /// <summary>
    /// Stand_01 hides goHand_Over, while Stand_02 and Stand_03 show it. Any other key is still
    /// stored in AnimeName but changes nothing else.
    /// </summary>
    public void ChangeHand(string HandType)
    {
        AnimeName = HandType;
        switch (HandType)
        {
            case "Stand_01":
                uisArm.spriteName = "chara7_1";
                goHand_Over.SetActive(false);

                if (!blAwakeMoveAnime)
                {
                    Am.Play("CharaStand@Move");
                }else
                {
                    // Stopping first clears whatever clip Am was playing before the pose clip
                    // starts.
                    Am.Stop();
                    Am.Play("CharaStand@Hand_1");
                    GC.C_TalkingManager.FastCharaStandView = false;
                }
                


                    break;
            case "Stand_02":
                uisArm.spriteName = "chara7_2";
                goHand_Over.SetActive(true);

                if (!blAwakeMoveAnime)
                {
                    Am.Play("CharaStand@Move");
                }else
                {
                    Am.Stop();
                    Am.Play("CharaStand@Hand_2");
                    GC.C_TalkingManager.FastCharaStandView = false;
                }

                break;
            case "Stand_03":
                uisArm.spriteName = "chara7_3";
                goHand_Over.SetActive(true);

                if (!blAwakeMoveAnime)
                {
                    Am.Play("CharaStand@Move");
                }else
                {
                    Am.Stop();
                    Am.Play("CharaStand@Hand_3");
                    GC.C_TalkingManager.FastCharaStandView = false;
                }

                break;
        }
    }
    //Animation空っぽアニメが再生された時、次のアニメを再生
    public void NextAnime()
    {
        GC.C_TalkingManager.WindowFrameTapblock(false);

        Am.Stop();
        // With an unknown or null AnimeName no case matches, so Am stays stopped.
        switch (AnimeName)
        {
            case "Stand_01":
                uisArm.spriteName = "chara7_1";
                goHand_Over.SetActive(false);
                Am.Play("CharaStand@Hand_1");
                break;
            case "Stand_02":
                uisArm.spriteName = "chara7_2";
                goHand_Over.SetActive(true);
                Am.Play("CharaStand@Hand_2");
                break;
            case "Stand_03":
                uisArm.spriteName = "chara7_3";
                goHand_Over.SetActive(true);
                Am.Play("CharaStand@Hand_3");
                break;
        }

        // Runs once; after this, ChangeHand plays pose clips directly instead of the move clip.
        if (!blAwakeMoveAnime)
        {
            blAwakeMoveAnime = true;
            GC.C_TalkingManager.AnimeEnd_ViewText();
            GC.C_TalkingManager.WindowFrameTapblock(false);
        }
        // Every path ends by passing true to WindowFrameTapblock, whatever the earlier false calls
        // set.
        GC.C_TalkingManager.WindowFrameTapblock(true);

    }
}
