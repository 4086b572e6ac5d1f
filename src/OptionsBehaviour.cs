/*
 * Reloads the global texts for the language currently set in the options.
 */
using UnityEngine;

public class OptionsBehaviour : MonoBehaviour {
	public void UpdateLanguage () {
		Globals.TextManager.Load(Globals.TheOptions.Language);
	}
}
