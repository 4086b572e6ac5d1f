// Does the engine's part: builds the scene, starts SceneMain and passes on clicks and typed text
// from standard input.
using System;
using System.Reflection;
using UnityEngine;

public class Program {
	/// <summary>
	/// Each call makes its own GameObject, so every component built here sits on a separate object
	/// and SetActive on one touches no other.
	/// </summary>
	private static T Create<T> () where T : Component, new() {
		return new GameObject().AddComponent<T>();
	}

	public static SceneMain BuildScene () {
		ProfilesBehaviour profiles = Create<ProfilesBehaviour>();
		// Only the length of this array is used: ConvertAll turns it into one label and one radio
		// button per profile slot.
		int[] slots = new int[ProfilesBehaviour.NUM_PROFILES];
		profiles.ListLabelPlayers = Array.ConvertAll(slots, slot => Create<tk2dTextMesh>());
		profiles.ListRadioPlayers = Array.ConvertAll(slots, slot => Create<tk2dUIToggleControl>());
		profiles.SpriteBlackBackground = Create<tk2dSlicedSprite>();
		profiles.RadioButtonGroup = Create<tk2dUIToggleButtonGroup>();
		profiles.TransformWindow = new GameObject().transform;

		MessageBoxBehaviour messageBox = Create<MessageBoxBehaviour>();
		messageBox.LabelText = Create<tk2dTextMesh>();
		messageBox.LabelButton1 = Create<tk2dTextMesh>();
		messageBox.LabelButton2 = Create<tk2dTextMesh>();
		messageBox.TextInput = Create<tk2dUITextInput>();
		// The box starts hidden, so Main sends clicks to the profiles window until something calls
		// Show.
		messageBox.gameObject.SetActive(false);

		SceneMain scene = Create<SceneMain>();
		scene.TransformPanelProfiles = profiles.transform;
		scene.TheProfilesBehaviour = profiles;
		scene.TheMessageBoxBehaviour = messageBox;
		scene.TheOptionsBehaviour = Create<OptionsBehaviour>();
		scene.TheMusicPlayer = Create<MusicPlayer>();
		scene.TheMusicPlayer.Music = Create<AudioSource>();
		// Start runs only after every field above is set, because it reads the save and may show
		// the profiles window through these references.
		scene.Start();
		return scene;
	}

	public static void Main () {
		SceneMain scene = BuildScene();
		ProfilesBehaviour profiles = scene.TheProfilesBehaviour;
		MessageBoxBehaviour messageBox = scene.TheMessageBoxBehaviour;
		// The empty first line shows the start.
		for (string line = ""; line != null; line = Console.ReadLine()) {
			// The index is unsigned, so a negative number fails TryParse and one comparison bounds
			// it; for example, "select 2" sets SelectedIndex to 2, but only if slot 2's radio
			// button is shown.
			uint index;
			// Only a shown radio button can be clicked.
			if (line.StartsWith("select ") && uint.TryParse(line.Substring(7), out index) && index < ProfilesBehaviour.NUM_PROFILES && profiles.ListRadioPlayers[index].gameObject.activeSelf) {
				profiles.RadioButtonGroup.SelectedIndex = (int)index;
			}
			if (line.StartsWith("type ")) {
				// The typed text goes into the box's input field, where a later button call reads
				// it.
				messageBox.TextInput.Text = line.Substring(5);
			}
			// tk2d's UI sends a click by name to the open message box, else to the window.
			object target = messageBox.gameObject.activeSelf ? messageBox : profiles;
			// The whole line is looked up as a parameterless method name, case-sensitive, so
			// "ButtonOK" calls ButtonOK on the target, while "select 2" or any unknown line finds
			// nothing and calls nothing.
			MethodInfo method = target.GetType().GetMethod(line, Type.EmptyTypes);
			if (method != null) {
				method.Invoke(target, null);
			}

			// This is the status line: the shown names, with the selected one starred, then the
			// open box, for example "*Player 1  | player 0: English, music 1".
			string text = "";
			for (int i = 0; i < ProfilesBehaviour.NUM_PROFILES; i++) {
				if (profiles.IsActive && profiles.ListRadioPlayers[i].gameObject.activeSelf) {
					text += (i == profiles.RadioButtonGroup.SelectedIndex ? "*" : "") + profiles.ListLabelPlayers[i].text + "  ";
				}
			}
			if (messageBox.gameObject.activeSelf) {
				// The second button appears only when the box is not of the OK type.
				text += "| " + messageBox.LabelText.text + " [" + messageBox.LabelButton1.text + (messageBox.LabelButton2.gameObject.activeSelf ? "] [" + messageBox.LabelButton2.text : "") + "]  ";
			}
			Console.WriteLine(text + "| player " + Globals.TheSavegame.CurrentPlayer + ": " + Globals.TheOptions.Language + ", music " + scene.TheMusicPlayer.Music.volume);
		}
	}
}
