using System;
using System.Collections.Generic;
using UnityEngine;

public class TextManager {
	private Dictionary<string, string> texts = new Dictionary<string, string>();

	// The first line names the languages; then a line a key, with a column a language.
	public void Load (string language) {
		TextAsset asset = (TextAsset)Resources.Load("Texts");
		string[] lines = asset.text.TrimEnd().Split('\n');
		int column = Array.IndexOf(lines[0].Split('\t'), language);
		texts.Clear();
		for (int i = 1; column > 0 && i < lines.Length; i++) {
			string[] columns = lines[i].Split('\t');
			texts[columns[0]] = columns[column];
		}
	}

	public string GetText (string key, string defaultText) {
		return texts.ContainsKey(key) ? texts[key] : defaultText;
	}
}
