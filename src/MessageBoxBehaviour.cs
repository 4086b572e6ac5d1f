/*
 * Shows a modal box with a text, one or two buttons and, for TEXT, an input field, then passes the
 * pressed button to a callback; Button1 gives YES for YES_NO and OK otherwise, and Button2 gives
 * NO or CANCEL.
 */
using UnityEngine;

public class MessageBoxBehaviour : MonoBehaviour {
	public enum MSGBOX_TYPE { OK, YES_NO, TEXT }
	public enum MSGBOX_RESULT { OK, CANCEL, YES, NO }

	public delegate void MessageBoxReply(MSGBOX_RESULT result);

	public tk2dTextMesh LabelText;
	public tk2dTextMesh LabelButton1;
	public tk2dTextMesh LabelButton2;
	public tk2dUITextInput TextInput;

	private MSGBOX_TYPE type;
	private MessageBoxReply reply;

	public void Show (MSGBOX_TYPE type, string text, string button1, string button2, string inputText, MessageBoxReply reply) {
		this.type = type;
		this.reply = reply;
		LabelText.text = text;
		LabelButton1.text = button1;
		LabelButton2.text = button2;
		TextInput.Text = inputText;
		TextInput.gameObject.SetActive(type == MSGBOX_TYPE.TEXT);
		LabelButton2.gameObject.SetActive(type != MSGBOX_TYPE.OK);
		gameObject.SetActive(true);
	}

	public void Button1 () {
		Close(type == MSGBOX_TYPE.YES_NO ? MSGBOX_RESULT.YES : MSGBOX_RESULT.OK);
	}

	public void Button2 () {
		Close(type == MSGBOX_TYPE.YES_NO ? MSGBOX_RESULT.NO : MSGBOX_RESULT.CANCEL);
	}

	/// <summary>
	/// The box hides before the reply runs, so a reply that calls Show again keeps its new box
	/// open.
	/// </summary>
	private void Close (MSGBOX_RESULT result) {
		gameObject.SetActive(false);
		if (reply != null) {
			reply(result);
		}
	}
}
