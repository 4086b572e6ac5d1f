/*
 * Stores the current player number and that player's items in PlayerPrefs, using one key for the
 * current player and one key per player, named "Savegame" plus its number. Save writes an options
 * line followed by the item lines. Load reads the items back and may replace the global options.
 */
using System.Collections.Generic;
using UnityEngine;

public class Savegame {
	public int CurrentPlayer;
	public Dictionary<string, string> Items = new Dictionary<string, string>();

	public void SaveMain () {
		PlayerPrefs.SetString("CurrentPlayer", CurrentPlayer.ToString());
	}

	// A player's save is one string: a line of options, then a line an item.
	public void Save (bool saveMain, bool saveOptions) {
		string key = "Savegame" + CurrentPlayer;
		Options options = Globals.TheOptions;
		// Without saveOptions the options saved before stay.
		string save = saveOptions ? string.Join("\t", options.Language, options.FirstLaunch, options.MusicVolume, options.SoundVolume) : PlayerPrefs.GetString(key, "").Split('\n')[0];
		foreach (KeyValuePair<string, string> item in Items) {
			save += "\n" + item.Key + "\t" + item.Value;
		}
		PlayerPrefs.SetString(key, save);
		if (saveMain) {
			SaveMain();
		}
	}

	public void Load (bool loadMain, bool keepOptions) {
		if (loadMain) {
			CurrentPlayer = int.Parse(PlayerPrefs.GetString("CurrentPlayer", "0"));
		}
		string[] lines = PlayerPrefs.GetString("Savegame" + CurrentPlayer, "").Split('\n');
		if (!keepOptions) {
			Options options = new Options();
			// A missing save gives one empty field here, so the defaults stay.
			string[] saved = lines[0].Split('\t');
			if (saved.Length == 4) {
				options.Language = saved[0];
				options.FirstLaunch = bool.Parse(saved[1]);
				options.MusicVolume = float.Parse(saved[2]);
				options.SoundVolume = float.Parse(saved[3]);
			}
			Globals.TheOptions = options;
		}
		// Load never clears Items, so loaded items merge into the current ones, and a loaded key
		// overwrites an earlier value for the same key.
		for (int i = 1; i < lines.Length; i++) {
			string[] item = lines[i].Split('\t', 2);
			Items[item[0]] = item[1];
		}
	}

	public void ClearSavegameItems () {
		Items.Clear();
	}
}
