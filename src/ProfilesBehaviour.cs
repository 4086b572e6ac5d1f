   /*
    * Manages up to six player profiles kept in PlayerPrefs under "Name"+slot and "Savegame"+slot
    * keys, shown as a radio list in a popup panel. ButtonOK or ButtonBack makes the selected slot
    * the current player, reloads its data and hides the panel. New, delete and rename each open a
    * message box whose reply callback edits PlayerPrefs and refreshes the list. nextPlayerID is
    * computed when New or Delete is pressed and read later by the matching reply, so that button
    * must run first.
    */
   using UnityEngine;

public class ProfilesBehaviour : MonoBehaviour
{   
    public const int NUM_PROFILES = 6;

    public tk2dTextMesh[] ListLabelPlayers;
    public tk2dUIToggleControl[] ListRadioPlayers;
    public tk2dSlicedSprite SpriteBlackBackground;

    public tk2dUIToggleButtonGroup RadioButtonGroup;

    public Transform  TransformWindow;

    public bool IsActive;
    /// <summary>
    /// Lowest free slot found by GetNewPlayerID at the last New or Delete press; -1 when all six
    /// slots are taken.
    /// </summary>
    private int nextPlayerID;

    public void Show()
    {
        // Repeated calls while open do nothing, so the game is not saved again and the animation
        // does not restart.
        if(IsActive) return;

        Globals.TheSavegame.Save(true,true);

        UpdatePlayerList();

        IsActive = true;


        FadeInBlack();
        TransformWindow.localScale = Vector3.zero;
        TransformWindow.scaleTo(0.3F,Vector3.one, false);

        SceneMain.Instance.TransformPanelProfiles.SetWithCurrentZ(Vector3.zero);
        SceneMain.Instance.TransformPanelProfiles.gameObject.SetActive(true);

    }

    void Hide()
    {
        // Reverses Show by deactivating the panel, moving it fully out of view and fading out
        // the black backdrop.
        FadeOutBlack();
        SceneMain.Instance.TransformPanelProfiles.gameObject.SetActive(false);
        SceneMain.Instance.TransformPanelProfiles.SetWithCurrentZ(SceneMain.POSITION_COMPLETELY_HIDDEN);
        IsActive= false;
    }

    public void FadeInBlack()
    {
        // Alpha starts at 0 and tweens to 0.5 over 0.3 seconds, giving a half-transparent black
        // backdrop.
        SpriteBlackBackground.color = new Color(0.0F, 0.0F, 0.0F, 0.00F);
        SpriteBlackBackground.gameObject.SetActive(true);

        Go.to( SpriteBlackBackground, 0.3F, new GoTweenConfig().colorProp("color", new Color(0.0F, 0.0F, 0.0F, 0.50F)));
    }

    public void FadeOutBlack()
    {
        // The sprite is deactivated only in the completion callback, so the fade stays visible
        // until alpha reaches 0.
        Go.to( SpriteBlackBackground, 0.3F, new GoTweenConfig().colorProp("color", new Color(0.0F, 0.0F, 0.0F, 0.00F)).onComplete(TweenFadeOutBlackCompleted));
    }

    public  void TweenFadeOutBlackCompleted(AbstractGoTween tween)
    {
        SpriteBlackBackground.gameObject.SetActive(false);
    }

    public void ButtonNew()
    {
        nextPlayerID =  GetNewPlayerID();

        // -1 means all NUM_PROFILES slots are used, so no name prompt is shown.
        if (nextPlayerID == -1 ) {

            SceneMain.Instance.TheMessageBoxBehaviour.Show(MessageBoxBehaviour.MSGBOX_TYPE.OK,
                                                           Globals.TextManager.GetText("TOO MANY PLAYERS",""), 
                                                           Globals.TextManager.GetText("OK",""),
                                                           "",
                                                           "",
                                                           null);

            return;

        }

        SceneMain.Instance.TheMessageBoxBehaviour.Show(MessageBoxBehaviour.MSGBOX_TYPE.TEXT,
                                                       Globals.TextManager.GetText("ENTER NAME",""),
                                                       Globals.TextManager.GetText("OK",""), 
                                                       Globals.TextManager.GetText("Cancel",""),
                                                       "",
                                                       MessageBoxNewReply);
    

    }

    public void ButtonDelete()
    {

        nextPlayerID =  GetNewPlayerID();
        
        // With players filling the lowest slots, a first free slot of 1 means only slot 0 exists,
        // so deletion is refused; when all slots are full the value is -1 and deletion goes on.
        if (nextPlayerID == 1 ) {
            
            SceneMain.Instance.TheMessageBoxBehaviour.Show(MessageBoxBehaviour.MSGBOX_TYPE.OK,
                                                           Globals.TextManager.GetText("MUST HAVE ONE PLAYER",""), 
                                                           Globals.TextManager.GetText("OK",""),
                                                           "",
                                                           "",
                                                           null);
            
            return;
            
        }

        SceneMain.Instance.TheMessageBoxBehaviour.Show(MessageBoxBehaviour.MSGBOX_TYPE.YES_NO,
                                                       Globals.TextManager.GetText("DELETE PLAYER","").Replace("%",  ListLabelPlayers[RadioButtonGroup.SelectedIndex].text),
                                                       Globals.TextManager.GetText("OK",""), 
                                                       Globals.TextManager.GetText("Cancel",""),
                                                       "",
                                                       MessageBoxDeleteReply);
    }

    public void ButtonRename()
    {

        SceneMain.Instance.TheMessageBoxBehaviour.Show(MessageBoxBehaviour.MSGBOX_TYPE.TEXT,
                                                       Globals.TextManager.GetText("ENTER NAME",""),
                                                       Globals.TextManager.GetText("OK",""), 
                                                       Globals.TextManager.GetText("Cancel",""),
                                                       "",
                                                       MessageBoxRenameReply);


    }
    



    public void ButtonOK()
    {

        // Kept so UpdateLanguage runs only when loading the selected player changed the language.
        string oldLanguage = Globals.TheOptions.Language;
        // The selected slot becomes the current player before the save, clear and load calls that
        // follow.
        Globals.TheSavegame.CurrentPlayer = RadioButtonGroup.SelectedIndex;
        Globals.TheSavegame.SaveMain();
        Globals.TheSavegame.ClearSavegameItems();
        Globals.TheSavegame.Load(false,false);
        Globals.TheOptions.FirstLaunch = false;
        if(oldLanguage != Globals.TheOptions.Language)
        {   SceneMain.Instance.TheOptionsBehaviour.UpdateLanguage();
        }

        SceneMain.Instance.SetupOptions();
        SceneMain.Instance.TheMusicPlayer.UpdateVolume();
        Hide();

    }

    public void ButtonBack()
    {
        ButtonOK();

    }
    

    

    public void UpdatePlayerList()
    {
        // Every label is set, empty for missing names, but only slots whose name key exists get a
        // visible radio button.
        for (int i = 0; i < NUM_PROFILES; i++)
        {
            ListLabelPlayers[i].text = PlayerPrefs.GetString("Name" + i, "");
            ListRadioPlayers[i].gameObject.SetActive(DoesPlayerExist(i));
        }
        // Resets the selection to the current player, so callers wanting another selection must
        // set it afterwards.
        RadioButtonGroup.SelectedIndex = Globals.TheSavegame.CurrentPlayer;
    }
    
    public bool DoesPlayerExist(int num)
    {

        return PlayerPrefs.HasKey("Name" + num);
        
    }
    
    public void CreateEmptyPlayer(int num)
    {
        // Slots are zero-based but default names one-based: slot 0 becomes "Player 1".
        PlayerPrefs.SetString("Name" + num, "Player " + (num + 1));
    }

    public int  GetNewPlayerID()
    {
        // Returns the lowest slot without a name key, 0 to 5, or -1 when all six exist.
        for (int i = 0; i < NUM_PROFILES; i++)
        {
            if (!DoesPlayerExist(i)) return i;
        }
        return -1;
    }

    public void MessageBoxDeleteReply(MessageBoxBehaviour.MSGBOX_RESULT result)
    {
        if (result != MessageBoxBehaviour.MSGBOX_RESULT.YES) return;

        int selected = RadioButtonGroup.SelectedIndex;
        // nextPlayerID is -1 when all slots are full.
        int last = (nextPlayerID == -1 ? NUM_PROFILES : nextPlayerID) - 1;

        // Later players move down, so that players fill the first slots.
        for (int i = selected; i < last; i++)
        {
            // Example: slots 0 to 3 used, so nextPlayerID is 4 and last is 3; deleting slot 1
            // copies slot 2 into 1 and 3 into 2.
            PlayerPrefs.SetString("Name" + i, PlayerPrefs.GetString("Name" + (i + 1), ""));
            PlayerPrefs.SetString("Savegame" + i, PlayerPrefs.GetString("Savegame" + (i + 1), ""));
        }
        // The old last slot now holds a duplicate and is removed, keeping free slots at the end.
        PlayerPrefs.DeleteKey("Name" + last);
        PlayerPrefs.DeleteKey("Savegame" + last);

        // A current player above the deleted slot moves down with its profile, as 3 becomes 2 in
        // the example. If the deleted slot was current, its index now names the player moved into
        // it, or drops by one when it was the last slot.
        if (Globals.TheSavegame.CurrentPlayer > selected || Globals.TheSavegame.CurrentPlayer == last)
        {
            Globals.TheSavegame.CurrentPlayer--;
        }
        UpdatePlayerList();
    }

    public void MessageBoxNewReply(MessageBoxBehaviour.MSGBOX_RESULT result)
    {
        if (result != MessageBoxBehaviour.MSGBOX_RESULT.OK) return;

        PlayerPrefs.SetString("Name" + nextPlayerID, SceneMain.Instance.TheMessageBoxBehaviour.TextInput.Text);
        UpdatePlayerList();
        // Set after UpdatePlayerList, which resets the selection; the current player itself
        // changes only on OK.
        RadioButtonGroup.SelectedIndex = nextPlayerID;
    }
    
    public void MessageBoxRenameReply(MessageBoxBehaviour.MSGBOX_RESULT result)
    {
        if (result != MessageBoxBehaviour.MSGBOX_RESULT.OK) return;

        // Read before UpdatePlayerList resets the selection, so the renamed player stays selected.
        int selected = RadioButtonGroup.SelectedIndex;
        PlayerPrefs.SetString("Name" + selected, SceneMain.Instance.TheMessageBoxBehaviour.TextInput.Text);
        UpdatePlayerList();
        RadioButtonGroup.SelectedIndex = selected;
    }
    
}
