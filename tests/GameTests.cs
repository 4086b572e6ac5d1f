/*
 * Drives the profiles window and the message box through their button methods, as a player would,
 * and checks labels, selection, savegame and options. The constructor empties PlayerPrefs and the
 * savegame and builds a fresh scene, so each test starts at a first launch with Player 1. Answer
 * presses a window button, types into the box, then presses a box button.
 */
using System;
using UnityEngine;
using Xunit;

// One class, as the tests share the static PlayerPrefs and Globals.
public class GameTests {
	private ProfilesBehaviour profiles;
	private MessageBoxBehaviour box;

	public GameTests () {
		PlayerPrefs.DeleteAll();
		Globals.TheSavegame = new Savegame();
		profiles = Program.BuildScene().TheProfilesBehaviour;
		box = SceneMain.Instance.TheMessageBoxBehaviour;
	}

	private void Answer (Action button, string typed, Action boxButton) {
		button();
		box.TextInput.Text = typed;
		boxButton();
	}

	private string Names () {
		return string.Join(",", Array.ConvertAll(profiles.ListLabelPlayers, label => label.text));
	}

	[Fact]
	public void TransformSetters () {
		Transform trans = new GameObject().transform;
		// SetWithCurrentZ keeps the z of 9 set before it and takes only x and y from (3, 4, 5).
		trans.SetZ(9);
		trans.SetWithCurrentZ(new Vector3(3, 4, 5));
		Assert.Equal(new Vector3(3, 4, 9), trans.localPosition);
		trans.SetX(6);
		trans.SetY(7);
		Assert.Equal(new Vector3(6, 7, 9), trans.localPosition);
	}

	[Fact]
	public void GetLanguageAsksTheHandler () {
		// With no handler attached, Language stays empty; the handler added next sets it.
		WindowsStoreConnection.GetLanguage();
		Assert.Equal("", WindowsStoreConnection.Language);
		WindowsStoreConnection.GetLanguageEvent += (sender, args) => WindowsStoreConnection.Language = "de";
		WindowsStoreConnection.GetLanguage();
		Assert.Equal("de", WindowsStoreConnection.Language);
	}

	[Fact]
	public void FirstLaunch () {
		Assert.Equal("Player 1,,,,,", Names());
		Assert.False(profiles.ListRadioPlayers[1].gameObject.activeSelf);
		// The first launch shows the window over a half-transparent black background, which OK
		// hides.
		Assert.Equal(0.5F, profiles.SpriteBlackBackground.color.a);
		profiles.ButtonOK();
		Assert.False(profiles.SpriteBlackBackground.gameObject.activeSelf);
	}

	[Fact]
	public void NewRenameAndDelete () {
		Answer(profiles.ButtonNew, "Ann", box.Button1);
		// Cy is cancelled with Button2, so only Ann and Bob are added.
		Answer(profiles.ButtonNew, "Cy", box.Button2);
		Answer(profiles.ButtonNew, "Bob", box.Button1);
		profiles.ButtonOK();
		profiles.Show();
		profiles.RadioButtonGroup.SelectedIndex = 1;
		Answer(profiles.ButtonRename, "Eve", box.Button1);
		// Button2 cancels the delete, so the names stay as they were.
		Answer(profiles.ButtonDelete, "", box.Button2);
		Assert.Equal("Delete Eve?", box.LabelText.text);
		Assert.Equal("Player 1,Eve,Bob,,,", Names());
		Answer(profiles.ButtonDelete, "", box.Button1);
		// Bob, the current player, moved down.
		Assert.Equal("Player 1,Bob,,,,", Names());
		Assert.Equal(1, profiles.RadioButtonGroup.SelectedIndex);
	}

	[Fact]
	public void Refusals () {
		Answer(profiles.ButtonDelete, "", box.Button1);
		Assert.Equal("There must be one player at least", box.LabelText.text);
		for (int i = 2; i <= 7; i++) {
			Answer(profiles.ButtonNew, "P" + i, box.Button1);
		}
		Assert.Equal("No room for another player", box.LabelText.text);
		profiles.ButtonOK();
		profiles.Show();
		// The delete removes P6 from the last slot, and the selection lands on P5 at index 4.
		Answer(profiles.ButtonDelete, "", box.Button1);
		Assert.Equal("Player 1,P2,P3,P4,P5,", Names());
		Assert.Equal(4, profiles.RadioButtonGroup.SelectedIndex);
	}

	[Fact]
	public void OkLoadsTheSelectedPlayer () {
		profiles.ButtonOK();
		Globals.TheOptions.Language = "German";
		Globals.TheOptions.MusicVolume = 0.5F;
		Globals.TheSavegame.Items["gold"] = "7";
		profiles.Show();
		Answer(profiles.ButtonNew, "Ann", box.Button1);
		profiles.ButtonOK();
		// OK to Ann empties Items; going back to Player 1 restores the item, the German texts and
		// the music volume set while Player 1 was current.
		Assert.Empty(Globals.TheSavegame.Items);
		profiles.Show();
		profiles.RadioButtonGroup.SelectedIndex = 0;
		profiles.ButtonBack();
		Assert.Equal("7", Globals.TheSavegame.Items["gold"]);
		Assert.Equal("Abbrechen", Globals.TextManager.GetText("Cancel", ""));
		Assert.Equal(0.5F, SceneMain.Instance.TheMusicPlayer.Music.volume);
		Assert.False(profiles.IsActive);
	}
}
