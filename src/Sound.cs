using UnityEngine;
using DG.Tweening;

/// <summary>
/// Sound effects and music, each on its own AudioSource that lives across scenes.
/// </summary>
public class Sound : MonoBehaviour
{
	public static void PlaySE(string seName)
	{
		GetAudioSource("SoundSE").PlayOneShot(Resources.Load<AudioClip>("Sounds/SE/" + seName));
	}

	public static void StopAllSE()
	{
		GetAudioSource("SoundSE").Stop();
	}

	/// <summary>
	/// フェードアウトしてからBGMを止める
	/// </summary>
	public static void StopBGM(float fadeTime)
	{
		AudioSource bgm = GetAudioSource("SoundBGM");
		bgm.DOFade(0, fadeTime).OnComplete(() => bgm.Stop());
	}

	private static AudioSource GetAudioSource(string sourceName)
	{
		GameObject sound = GameObject.Find(sourceName);
		if (sound == null) {
			sound = new GameObject(sourceName);
			sound.AddComponent<AudioSource>();
			DontDestroyOnLoad(sound);
		}
		return sound.GetComponent<AudioSource>();
	}
}
