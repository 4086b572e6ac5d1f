using UnityEngine;

public class SceneMain : MonoBehaviour {
	public static SceneMain Instance;
	public static readonly Vector3 POSITION_COMPLETELY_HIDDEN = new Vector3(10000, 10000, 0);

	public Transform TransformPanelProfiles;
	public ProfilesBehaviour TheProfilesBehaviour;
	public MessageBoxBehaviour TheMessageBoxBehaviour;
	public OptionsBehaviour TheOptionsBehaviour;
	public MusicPlayer TheMusicPlayer;

	// Called by the host once the scene's fields are set.
	public void Start () {
		Instance = this;
		Globals.TheSavegame.Load(true, false);
		// The very first start has no player yet.
		if (!TheProfilesBehaviour.DoesPlayerExist(0)) {
			TheProfilesBehaviour.CreateEmptyPlayer(0);
		}
		TheOptionsBehaviour.UpdateLanguage();
		SetupOptions();
		TheMusicPlayer.UpdateVolume();
		if (Globals.TheOptions.FirstLaunch) {
			TheProfilesBehaviour.Show();
		}
	}

	public void SetupOptions () {
		AudioListener.volume = Globals.TheOptions.SoundVolume;
	}
}
