/*
 * Plays the sound effect named in PlaySEName unless it is empty.
 */
using UnityEngine;

public class PlaySE : MonoBehaviour
{
    public string PlaySEName;
    public void mPlaySE()
    {
        if (string.Empty != PlaySEName) GC.C_AudioManager._SE_Play(PlaySEName);
    }
}
