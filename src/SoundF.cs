using UnityEngine;

public class SoundF : MonoBehaviour
{
	// Settings (kept by SaveDataF): 1 on, 0 off.
	public static int gBGMusic = 1;
	public static int gSoundOpen = 1;
	public static float gBGMusicVolume = 1f;
	public static float gSoundVolume = 1f;

	public static AudioClip AudClick;
	public static AudioClip AudClose;
	public static AudioClip AudCoin;
	public static AudioClip AudCredits;
	public static AudioClip AudHorseSound1;
	public static AudioClip AudHorseSound2;
	public static AudioClip AudLast5Sec;
	public static AudioClip AudSelect;

	// Channel 0 plays the sound effects, channels 1 and up the music and the scene's own sounds.
	static AudioSource[] gChannel = new AudioSource[0];

	public static void Prepare_AudioChannel(int lNoofChannel)
	{
		StopAllSound();
		GameObject lObj = new GameObject("SoundF");
		gChannel = new AudioSource[lNoofChannel + 1];
		for (int i = 0; i <= lNoofChannel; i++)
		{
			gChannel[i] = lObj.AddComponent<AudioSource>();
		}
	}

	public static void Prepare_PubSound()
	{
		AudClick = (AudioClip)Resources.Load("Click", typeof(AudioClip));
		AudClose = (AudioClip)Resources.Load("Close", typeof(AudioClip));
		AudCoin = (AudioClip)Resources.Load("Coin", typeof(AudioClip));
		AudCredits = (AudioClip)Resources.Load("Credits", typeof(AudioClip));
		AudHorseSound1 = (AudioClip)Resources.Load("HorseSound1", typeof(AudioClip));
		AudHorseSound2 = (AudioClip)Resources.Load("HorseSound2", typeof(AudioClip));
		AudLast5Sec = (AudioClip)Resources.Load("Last5Sec", typeof(AudioClip));
		AudSelect = (AudioClip)Resources.Load("Select", typeof(AudioClip));
	}

	// Effects play only with sound on, the other channels only with music on. A looping clip
	// that is already playing on the channel goes on rather than starting again.
	public static void SoundPlay(int lChannel, AudioClip lClip, float lVolume, bool lLoop = false)
	{
		if (lChannel >= gChannel.Length || lClip == null)
			return;
		if ((lChannel == 0 && gSoundOpen != 1) || (lChannel != 0 && gBGMusic != 1))
		{
			gChannel[lChannel].Stop();
			return;
		}
		AudioSource lSource = gChannel[lChannel];
		if (lLoop && lSource.isPlaying && lSource.clip == lClip)
			return;
		lSource.clip = lClip;
		lSource.volume = lVolume;
		lSource.loop = lLoop;
		lSource.Play();
	}

	public static void StopAllSound()
	{
		foreach (AudioSource lSource in gChannel)
		{
			lSource.Stop();
		}
	}
}
