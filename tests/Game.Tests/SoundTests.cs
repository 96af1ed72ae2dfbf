/*
 * Checks the sound manager's per-name audio sources: which effects survive a stop-all or a
 * destroy-all, how a voice is registered once and removed by name, how a timed BGM fade lowers the
 * volume before stopping, and that the length of an unset clip reads as zero. Each test boots the
 * game fresh and looks sources up by clip name through Source.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SoundTests
{
	/// <summary>
	/// Returns the first AudioSource on the manager whose clip has the given name, or null when
	/// none matches, so a destroyed source reads as null.
	/// </summary>
	private static AudioSource Source(string clip)
	{
		return GC.C_AudioManager.GetComponents<AudioSource>().FirstOrDefault(s => s.clip != null && s.clip.name == clip);
	}

	[Fact]
	public void StopAllKeepsFlaggedSoundsUnlessForced()
	{
		Play.Boot();
		AudioManager am = GC.C_AudioManager;
		// The fourth argument is true for both, but only zan has the second argument set; the
		// stop-all and destroy-all checks below hinge on that difference.
		am._SE_SetData("zan", true, 1f, true);
		am._SE_SetData("kati", false, 1f, true);
		am._SE_Play("zan");
		am._SE_Play("kati");
		am._SE_StopALL();
		Assert.True(Source("zan").isPlaying);
		Assert.False(Source("kati").isPlaying);
		am._SE_StopALL(true);
		Assert.False(Source("zan").isPlaying);

		am._SE_DestroyALL();
		// Unity removes destroyed components only at the end of the frame, so the sources are
		// looked up after a short wait.
		Play.Wait(0.1f);
		Assert.NotNull(Source("zan"));
		Assert.Null(Source("kati"));
	}

	[Fact]
	public void PlaysByNameAndDestroysByName()
	{
		Play.Boot();
		AudioManager am = GC.C_AudioManager;
		am._VOICE_SetData("voice1");
		// Setting the same name a second time must still leave a single source, which the next
		// assertion counts.
		am._VOICE_SetData("voice1", false, 0.2f);
		Assert.Single(am.GetComponents<AudioSource>(), s => s.clip != null && s.clip.name == "voice1");
		am._VOICE_Play("voice1");
		Assert.True(Play.Heard("voice1"));
		am._VOICE_Destroy("voice1");
		Play.Wait(0.1f);
		Assert.Null(Source("voice1"));
	}

	[Fact]
	public void FadeOutLowersTheVolumeOverTimeThenStops()
	{
		Play.Boot();
		AudioManager am = GC.C_AudioManager;
		am._BGM_EffectStop("bgm03", 1f);
		Play.Wait(0.5f);
		// Halfway through the 1 s fade the volume is expected near its midpoint, hence the range
		// 0.4 to 0.6; by 1.1 s in total the source must have stopped.
		Assert.InRange(Source("bgm03").volume, 0.4f, 0.6f);
		Play.Wait(0.6f);
		Assert.False(Source("bgm03").isPlaying);
	}

	[Fact]
	public void ClipLengthIsZeroForASoundNotSet()
	{
		Play.Boot();
		AudioManager am = GC.C_AudioManager;
		am._SE_SetData("zan");
		Assert.Equal(0f, am._SE_ReturnAudioLength("nothing"));
		Assert.Equal(0f, am._SE_ReturnAudioLength(""));
	}
}
