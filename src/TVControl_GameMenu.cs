/*
 * Lets a TV remote or gamepad drive the in-game menus. UIState, set in Start and by other scripts
 * through SwitchUIState, picks which button array the selection marker follows. Left/right keys or
 * a fully pushed horizontal axis move the index, and the confirm keys call the UI_StaticTop or
 * UI_Help action for that index. The menu key pauses from any state. On non-TV platforms Start
 * hides the marker and Update returns at once.
 */
#pragma warning disable 0219
using UnityEngine;

public class TVControl_GameMenu : MonoBehaviour {

    /// <summary>
    /// The marker is moved onto the selected button, and the four arrays must list their buttons in
    /// the order the confirm switch expects.
    /// </summary>
    public GameObject selectedUI;
    public GameObject[] Buttons_Revive;
    public GameObject[] Buttons_StatePause;
    public GameObject[] Buttons_StateFail;
    public GameObject[] Buttons_StateSuccess;

    UI_StaticTop uistatictop;
    UI_Help uihelp;
    int UIState;		//0: on game    1: pause    2: fail   3: success  4: help  5:revive
    /// <summary>
    /// Latch for the analog axis: it is set after one step so a held stick moves the selection only
    /// once, and cleared when the axis is not at exactly -1 or 1.
    /// </summary>
    bool switcherHor = false; //horizontal switcher

    /// <summary>
    /// Set to Null in Start on TV platforms.
    /// </summary>
    public SuperPower superPower;

    public enum SuperPower
    {
        Null,
        SpeedUp,
        Super
    }

	// Use this for initialization
	void Start () {
        if (Data_Singleton.b_TVPlatform) {
            // FindObjectOfType gives null if no such component is in the scene, and later calls on
            // uistatictop and uihelp need one of each to exist.
            uistatictop = (UI_StaticTop)FindObjectOfType(typeof(UI_StaticTop));
            uihelp = (UI_Help)FindObjectOfType(typeof(UI_Help));
            superPower = SuperPower.Null;
            selectedUI.SetActive(true);
        }

        else if (!Data_Singleton.b_TVPlatform) {
            selectedUI.SetActive(false);
            return;
        }

        // Start in the help state while the help panel is showing, so the first confirm closes it.
        if (uihelp._b_ShowHelp) {
            UIState = 4;
        }
        else
            UIState = 0;
	}
    
    /// <summary>
    /// Index into the current state's button array; it is reset only in the UIState 0 branch, so it
    /// carries over when one menu state switches straight to another.
    /// </summary>
    int currentBttnSelected = 0;

    /// <summary>
    /// Called by other scripts when a menu opens; the value is not checked, and one outside 0 to 5
    /// leaves the marker's visibility as it was.
    /// </summary>
    public void SwitchUIState(int state)
    {
        UIState = state;
    }

    // Update is called once per frame
    void Update () {
        if (!Data_Singleton.b_TVPlatform) {
            return;
        }

        KeyCode enterKey = (KeyCode)10;
        // Confirm is handled before navigation, so it acts on the index chosen in earlier frames.
        if (Input.GetKeyDown(enterKey) || Input.GetKeyDown(KeyCode.Y) || Input.GetKeyDown(KeyCode.JoystickButton0)) {
            switch (UIState)
            {
                case 0:
                    break;
                // Pause order is 0 resume, 1 restart, 2 menu; each returns to state 0, so the
                // marker hides further down in the same frame.
                case 1:  //pause
                    if (currentBttnSelected == 0)
                    {
                        uistatictop._ButtonClick_Resume();
                        UIState = 0;
                    }
                    else if (currentBttnSelected == 1)
                    {
                        uistatictop._ButtonClick_Restart();
                        UIState = 0;
                    }
                    else if (currentBttnSelected == 2)
                    {
                        uistatictop._ButtonClick_Menu();
                        UIState = 0;
                    }
                    break;
                // Fail order is 0 restart, 1 menu.
                case 2: //fail or lose
                    if (currentBttnSelected == 0)
                    {
                        uistatictop._ButtonClick_Restart();
                        UIState = 0;
                    }
                    else if (currentBttnSelected == 1)
                    {
                        uistatictop._ButtonClick_Menu();
                        UIState = 0;
                    }
                    break;
                // Success order is 0 next level, 1 restart, 2 menu.
                case 3: //success
                    if (currentBttnSelected == 0)
                    {
                        uistatictop._GoToNextLevel();
                        UIState = 0;
                    }
                    else if (currentBttnSelected == 1)
                    {
                        uistatictop._ButtonClick_Restart();
                        UIState = 0;
                    }
                    else if (currentBttnSelected == 2)
                    {
                        uistatictop._ButtonClick_Menu();
                        UIState = 0;
                    }
                    break;
                // Closes the help anchor first if it is showing, then the panel; UIState stays 4
                // here.
                case 4:  //help
                    if (uihelp._b_HelpShowing) //20150630
                        uihelp._Bttn_CloseHelpAnchor();

                    uihelp._CloseHelpPanel();
                    break;
                // Revive order: 0 declines and returns to state 0, while 1 and 2 call the ad and
                // diamond handlers but leave UIState at 5.
                case 5:
                    if (currentBttnSelected == 0)
                    {
                        uistatictop._ButtonClick_DontWantRevive();
                        UIState = 0;
                    }
                    else if (currentBttnSelected == 1)
                    {
                        uistatictop._ButtonClick_ReviveWithWatchAD();
                    }
                    else if (currentBttnSelected == 2)
                    {
                        uistatictop._ButtonClick_ReviveWithDiamond();
                    }
                    break;
            }
        }

        // Clears the latch once the stick leaves full deflection; a value such as 0.5 counts as
        // released.
        if (Input.GetAxis("Horizontal") != -1 && Input.GetAxis("Horizontal") != 1)
        {
            switcherHor = false;
        }
        // During play the marker is hidden and the index resets, so the next menu opens on its
        // first button.
        if (UIState == 0)    //在游戏中不显示UI
        {
            selectedUI.SetActive(false);
            currentBttnSelected = 0;
        }
        else if (UIState == 1) //一般暂停菜单
        { 
            selectedUI.SetActive(true);
            // The marker is placed every frame before input is read, so it follows the index even
            // right after SwitchUIState.
            selectedUI.transform.position = Buttons_StatePause[currentBttnSelected].transform.position;

            // Left raises the index and Right lowers it, both clamped to the array: with three
            // pause buttons at index 2, Left keeps 2, and at 0, Right keeps 0.
            if (Input.GetKeyDown(KeyCode.LeftArrow) || (Input.GetAxis("Horizontal") == -1 && switcherHor == false))
            {
                currentBttnSelected++;
                if (currentBttnSelected > Buttons_StatePause.Length - 1)
                {
                    currentBttnSelected = Buttons_StatePause.Length - 1;
                }
                selectedUI.transform.position = Buttons_StatePause[currentBttnSelected].transform.position;
                switcherHor = true;
            }
            else if (Input.GetKeyDown(KeyCode.RightArrow) || (Input.GetAxis("Horizontal") == 1 && switcherHor == false))
            {
                currentBttnSelected--;
                if (currentBttnSelected < 0)
                {
                    currentBttnSelected = 0;
                }
                selectedUI.transform.position = Buttons_StatePause[currentBttnSelected].transform.position;
                switcherHor = true;
            }
        }
        else if (UIState == 2)  //游戏失败菜单
        {
            selectedUI.SetActive(true);
            selectedUI.transform.position = Buttons_StateFail[currentBttnSelected].transform.position;

            if (Input.GetKeyDown(KeyCode.LeftArrow) || (Input.GetAxis("Horizontal") == -1 && switcherHor == false))
            {
                currentBttnSelected++;
                if (currentBttnSelected > Buttons_StateFail.Length - 1)
                {
                    currentBttnSelected = Buttons_StateFail.Length - 1;
                }
                selectedUI.transform.position = Buttons_StateFail[currentBttnSelected].transform.position;
                switcherHor = true;
            }
            else if (Input.GetKeyDown(KeyCode.RightArrow) || (Input.GetAxis("Horizontal") == 1 && switcherHor == false))
            {
                currentBttnSelected--;
                if (currentBttnSelected < 0)
                {
                    currentBttnSelected = 0;
                }
                selectedUI.transform.position = Buttons_StateFail[currentBttnSelected].transform.position;
                switcherHor = true;
            }
        }
        else if (UIState == 3)  //游戏成功菜单
        {
            selectedUI.SetActive(true);
            selectedUI.transform.position = Buttons_StateSuccess[currentBttnSelected].transform.position;
            if (Input.GetKeyDown(KeyCode.LeftArrow) || (Input.GetAxis("Horizontal") == -1 && switcherHor == false))
            {
                currentBttnSelected++;
                if (currentBttnSelected > Buttons_StateSuccess.Length - 1)
                {
                    currentBttnSelected = Buttons_StateSuccess.Length - 1;
                }
                selectedUI.transform.position = Buttons_StateSuccess[currentBttnSelected].transform.position;
                switcherHor = true;
            }
            else if (Input.GetKeyDown(KeyCode.RightArrow) || (Input.GetAxis("Horizontal") == 1 && switcherHor == false))
            {
                currentBttnSelected--;
                if (currentBttnSelected < 0)
                {
                    currentBttnSelected = 0;
                }
                selectedUI.transform.position = Buttons_StateSuccess[currentBttnSelected].transform.position;
                switcherHor = true;
            }

        }
        else if (UIState == 4)  //帮助菜单
        {
            // Help shows no marker; the confirm and menu keys handle help directly.
            selectedUI.SetActive(false);
        }
        else if(UIState == 5)
        {
            selectedUI.SetActive(true);
            selectedUI.transform.position = Buttons_Revive[currentBttnSelected].transform.position;

            if (Input.GetKeyDown(KeyCode.LeftArrow) || (Input.GetAxis("Horizontal") == -1 && switcherHor == false))
            {
                currentBttnSelected++;
                if (currentBttnSelected > Buttons_Revive.Length - 1)
                {
                    currentBttnSelected = Buttons_Revive.Length - 1;
                }
                selectedUI.transform.position = Buttons_Revive[currentBttnSelected].transform.position;
                switcherHor = true;
            }
            else if (Input.GetKeyDown(KeyCode.RightArrow) || (Input.GetAxis("Horizontal") == 1 && switcherHor == false))
            {
                currentBttnSelected--;
                if (currentBttnSelected < 0)
                {
                    currentBttnSelected = 0;
                }
                selectedUI.transform.position = Buttons_Revive[currentBttnSelected].transform.position;
                switcherHor = true;
            }
        }


        // The menu key works in every state, gameplay included: it closes help if open, then
        // pauses and switches to state 1, overriding any state set earlier in this frame.
        if (Input.GetKeyDown(KeyCode.Menu) || Input.GetKeyDown(KeyCode.Q) || Input.GetKeyDown(KeyCode.JoystickButton1))
        {
            if (UIState == 4)
            {
                if (uihelp._b_HelpShowing) //20150630
                    uihelp._Bttn_CloseHelpAnchor();

                uihelp._CloseHelpPanel();
            }
            uistatictop._ButtonClick_Pause();
            UIState = 1;
        }
	}
}
