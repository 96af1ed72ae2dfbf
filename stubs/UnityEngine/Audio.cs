// Stand-in for Unity's AudioClip and AudioSource. Nothing is heard: a source that starts playing
// prints the clip's name, and plays until the clip's length has passed unless it loops.
using System;
using System.IO;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public int frequency;
		public int channels;
		public int samples;

		public float length { get { return frequency == 0 ? 0f : (float)samples / frequency; } }

		/// <summary>Reads the format and data chunks of a RIFF/WAVE file.</summary>
		internal static AudioClip FromWav(string name, byte[] data)
		{
			AudioClip clip = new AudioClip { name = name };
			int bits = 16;
			int pos = 12;
			while (pos + 8 <= data.Length)
			{
				string id = System.Text.Encoding.ASCII.GetString(data, pos, 4);
				int size = BitConverter.ToInt32(data, pos + 4);
				if (id == "fmt ")
				{
					clip.channels = BitConverter.ToInt16(data, pos + 10);
					clip.frequency = BitConverter.ToInt32(data, pos + 12);
					bits = BitConverter.ToInt16(data, pos + 22);
				}
				else if (id == "data")
				{
					int frameBytes = Math.Max(1, clip.channels * bits / 8);
					clip.samples = size / frameBytes;
				}
				pos += 8 + size + (size & 1);
			}
			return clip;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;

		private bool playing;
		private float playedTime;

		public bool isPlaying { get { return playing; } }

		public float time { get { return playedTime; } }

		public void Play()
		{
			if (clip == null)
			{
				return;
			}
			playing = true;
			playedTime = 0f;
			Engine.Print("sound", clip.name + (loop ? " (loop)" : ""));
		}

		public void Stop()
		{
			playing = false;
			playedTime = 0f;
		}

		internal override void EngineUpdate()
		{
			if (!playing)
			{
				return;
			}
			playedTime += Time.deltaTime;
			if (clip == null || (!loop && playedTime >= clip.length))
			{
				playing = false;
			}
		}

		internal override void EngineDisable() { playing = false; }
	}
}
