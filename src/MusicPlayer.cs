/*
 * Copies the music volume from the global options to its audio source when asked.
 */
using UnityEngine;

public class MusicPlayer : MonoBehaviour {
	public AudioSource Music;

	public void UpdateVolume () {
		Music.volume = Globals.TheOptions.MusicVolume;
	}
}
