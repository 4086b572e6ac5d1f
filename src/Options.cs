/// <summary>
/// Per-player settings; a fresh instance keeps these defaults when a save lacks four option fields.
/// </summary>
public class Options {
	public string Language = "English";
	public bool FirstLaunch = true;
	public float MusicVolume = 1;
	public float SoundVolume = 1;
}
