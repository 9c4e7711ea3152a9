using UnityEngine;

/// <summary>
/// Level music control for the volcano ending; each sound plays its own clip on its own source.
/// </summary>
[System.Serializable]
public class musicSwitcher : MonoBehaviour
{
	public AudioSource waterAudio;
	public AudioSource eruptionAudio;
	public AudioSource winnerAudio;

	public virtual void StopAllAudio()
	{
		foreach (AudioSource source in FindObjectsOfType(typeof(AudioSource)))
			source.Stop();
	}

	public virtual void WaterSound()
	{
		waterAudio.Play();
	}

	public virtual void EruptionSound()
	{
		eruptionAudio.Play();
	}

	public virtual void WinnerSound()
	{
		winnerAudio.Play();
	}
}
