/*
 * Runs the per-level help overlay. On load it either shows up to two new-player help cards filled
 * from GameManager.helpText, or briefly shows the level name over a dim mask; it also drives the
 * tutorial pointer, zoom, key-intro and door panels. Awake publishes a static instance and caches
 * child objects by path, and Start picks the mode from _b_ShowHelp. The level timer is held
 * through GamePlaySingletonData._b_whetherCountTime and UI_StaticTop.StartCountTime: it is stopped
 * while help cards are up and restarted by the close handlers. The key-intro panel pauses play
 * through Time.timeScale, and its close handler restores it.
 */
using System;
using System.Collections;
using UnityEngine;

public class UI_Help : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the most recently awakened instance, so other code can reach this component
    /// without a search.
    /// </summary>
    public static UI_Help instance;

    /// <summary>
    /// Help text IDs for this level. Their count, 1 or 2, decides how many help cards appear, and
    /// each ID is matched against GameManager.helpText by id.
    /// </summary>
    public HelpTextID[] ID;

    public GameObject Anchor_Help;

    public GameObject MaskedMask;

    public GameObject MaskBackground;

    private GameObject MaskedJI;

    private UILabel levelLabel;

    public GameObject Panel_Pointing;

    public GameObject panel_helpZoom;

    public GameObject panel_helpKeyIntro;

    public GameObject panel_pointingDoor;

    /// <summary>
    /// Chooses the opening mode in Start: help cards with the timer held, or the short level-name
    /// intro with the timer running.
    /// </summary>
    public bool _b_ShowHelp = true;

    public bool _b_HelpShowing;

    /// <summary>
    /// Built only when Help_Panel_1 exists and stays null otherwise; the show and hide helpers
    /// return early on null.
    /// </summary>
    private GameObject[] newPlayerHelpPanel;

    private UI_StaticTop uistatictop;

    private void Awake()
    {
        UI_Help.instance = this;
        this.MaskedJI = base.transform.FindChild("Camera/Anchor_Center/MaskedJI").gameObject;
        this.levelLabel = base.transform.FindChild("Camera/Anchor_Center/Label_Level").GetComponent<UILabel>();
        this.levelLabel.gameObject.SetActive(false);
        if (base.transform.FindChild("Camera/Anchor_Help/Help_Panel_1"))
        {
            this.newPlayerHelpPanel = new GameObject[2];
            for (int i = 0; i < this.newPlayerHelpPanel.Length; i++)
            {
                // Paths use i + 1, so the cards are Help_Panel_1 and Help_Panel_2.
                this.newPlayerHelpPanel[i] = base.transform.FindChild("Camera/Anchor_Help/Help_Panel_" + (i + 1)).gameObject;
            }
        }
        // Only logs; execution continues either way.
        if (this.ID == null || this.ID.Length <= 0)
        {
            if (this._b_ShowHelp)
            {
                UnityEngine.Debug.LogError("Please add Help Text ID !!! ");
            }
        }
        UIRoot uiRoot = base.transform.GetComponent<UIRoot>();
        // Sets the NGUI reference height. The iPhone build and levels that are not normal levels
        // use 720; all other builds use 820.
        if (Data_Singleton.b_runPlatform_iphone || !GamePlaySingletonData.b_normalLevel)
        {
            uiRoot.manualHeight = 720;
        }
        else
        {
            uiRoot.manualHeight = 820;
        }
        this.uistatictop = (UI_StaticTop)UnityEngine.Object.FindObjectOfType(typeof(UI_StaticTop));
    }

    private void Start()
    {
        // Each optional panel may be absent, hence the checks. Any panel that is present starts
        // hidden, along with MaskedJI.
        if (this.Panel_Pointing)
        {
            this.Panel_Pointing.SetActive(false);
            this.MaskedJI.SetActive(false);
        }
        if (this.panel_helpZoom)
        {
            this.panel_helpZoom.SetActive(false);
            this.MaskedJI.SetActive(false);
        }
        if (this.panel_helpKeyIntro)
        {
            this.panel_helpKeyIntro.SetActive(false);
            this.MaskedJI.SetActive(false);
        }
        if (this.panel_pointingDoor)
        {
            this.panel_pointingDoor.SetActive(false);
            this.MaskedJI.SetActive(false);
        }
        if (this._b_ShowHelp)
        {
            // The timer stays stopped while the help cards are up; the close handlers restart it.
            GamePlaySingletonData._b_whetherCountTime = false;
            this._b_HelpShowing = true;
            this.levelLabel.text = Application.loadedLevelName;
            this.MaskedMask.SetActive(false);
            this.MaskBackground.SetActive(true);
            this.MaskBackground.GetComponent<UISprite>().alpha = 0.9f;
            this.MaskedJI.SetActive(false);
            this.Anchor_Help.SetActive(true);
            this.ShowNewPlayerHelp();
        }
        else if (!this._b_ShowHelp)
        {
            this.levelLabel.text = Application.loadedLevelName;
            this.MaskedMask.SetActive(false);
            this.MaskBackground.SetActive(true);
            this.MaskBackground.GetComponent<UISprite>().alpha = 0.9f;
            this.MaskedJI.SetActive(true);
            this.levelLabel.gameObject.SetActive(true);
            this.Anchor_Help.SetActive(false);
            this.HideNewPlayerHelp();
            GamePlaySingletonData._b_whetherCountTime = true;
            this.uistatictop.StartCountTime();
            // The coroutine is started by name, so this string must match the method name exactly
            // or the coroutine will not run.
            base.StartCoroutine("ShowHelpUIAndHideMaskedJI");
        }
    }

    private IEnumerator ShowHelpUIAndHideMaskedJI()
    {
        // WaitForSeconds counts scaled time, so this delay stretches or halts with Time.timeScale.
        yield return new WaitForSeconds(2f);
        this.MaskedJI.SetActive(false);
        this.levelLabel.gameObject.SetActive(false);
        this.MaskBackground.SetActive(false);
        // Alpha is reset to 1 while the mask is hidden, leaving it opaque for its next use.
        this.MaskBackground.GetComponent<UISprite>().alpha = 1f;
        yield break;
    }

    private void ShowNewPlayerHelp()
    {
        if (this.newPlayerHelpPanel == null)
        {
            return;
        }
        this.Show_the_Panel(0);
        // With one ID, a single card is centred. With two IDs, the cards sit 110 units above and
        // below centre and both are filled. Card 0 is filled for any count, but other counts
        // change no visibility.
        if (this.ID.Length == 1)
        {
            this.newPlayerHelpPanel[0].SetActive(true);
            this.newPlayerHelpPanel[1].SetActive(false);
            this.newPlayerHelpPanel[0].transform.localPosition = Vector3.zero;
        }
        else if (this.ID.Length == 2)
        {
            this.newPlayerHelpPanel[0].SetActive(true);
            this.newPlayerHelpPanel[1].SetActive(true);
            this.newPlayerHelpPanel[0].transform.localPosition = Vector3.up * 110f;
            this.newPlayerHelpPanel[1].transform.localPosition = Vector3.down * 110f;
            this.Show_the_Panel(1);
        }
    }

    private void Show_the_Panel(int panelIndex)
    {
        UILabel titleLabel = this.newPlayerHelpPanel[panelIndex].transform.FindChild("Label_Title").GetComponent<UILabel>();
        UILabel textLabel = this.newPlayerHelpPanel[panelIndex].transform.FindChild("Label_Text").GetComponent<UILabel>();
        GameManager gameManager = (GameManager)UnityEngine.Object.FindObjectOfType(typeof(GameManager));
        // Linear scan: helpIndex keeps the last matching entry, and stays 0 (the first entry) when
        // no id matches.
        int helpIndex = 0;
        for (int i = 0; i < gameManager.helpText.Length; i++)
        {
            if (gameManager.helpText[i].ID.id == this.ID[panelIndex].id)
            {
                helpIndex = i;
            }
        }
        // An icon sets the card's sprite by name. Otherwise a prefab is spawned under
        // iconbackground/prefab at unit scale, and the sprite is hidden.
        if (gameManager.helpText[helpIndex].icon != null)
        {
            this.newPlayerHelpPanel[panelIndex].transform.FindChild("iconbackground/icon").GetComponent<UISprite>().spriteName = gameManager.helpText[helpIndex].icon.name;
        }
        else if (gameManager.helpText[helpIndex].prefab != null)
        {
            this.newPlayerHelpPanel[panelIndex].transform.FindChild("iconbackground/icon").gameObject.SetActive(false);
            GameObject prefabInstance = (GameObject)UnityEngine.Object.Instantiate(gameManager.helpText[helpIndex].prefab, this.newPlayerHelpPanel[panelIndex].transform.FindChild("iconbackground").transform.position, Quaternion.identity);
            prefabInstance.transform.parent = this.newPlayerHelpPanel[panelIndex].transform.FindChild("iconbackground/prefab");
            prefabInstance.transform.localScale = Vector3.one;
        }
        // Only Chinese, English, Vietnamese and Thai are handled; for any other selectedLangue the
        // labels keep their current text.
        if (GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese)
        {
            titleLabel.text = gameManager.helpText[helpIndex].Name_CHN;
            textLabel.text = gameManager.helpText[helpIndex].CHN;
        }
        else if (GamePlaySingletonData.selectedLangue == SystemLanguage.English)
        {
            titleLabel.text = gameManager.helpText[helpIndex].Name_ENG;
            textLabel.text = gameManager.helpText[helpIndex].ENG;
        }
        else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
        {
            titleLabel.text = gameManager.helpText[helpIndex].Name_Vitnam;
            textLabel.text = gameManager.helpText[helpIndex].Vitnam;
        }
        else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
        {
            titleLabel.text = gameManager.helpText[helpIndex].Name_Thai;
            textLabel.text = gameManager.helpText[helpIndex].Thai;
        }
    }

    private void HideNewPlayerHelp()
    {
        if (this.newPlayerHelpPanel == null)
        {
            return;
        }
        for (int i = 0; i < this.newPlayerHelpPanel.Length; i++)
        {
            // A card's prefab holder is destroyed only if something under it has a MeshRenderer,
            // such as a prefab spawned by Show_the_Panel.
            if (this.newPlayerHelpPanel[i].transform.FindChild("iconbackground/prefab").GetComponentInChildren<MeshRenderer>())
            {
                UnityEngine.Object.Destroy(this.newPlayerHelpPanel[i].transform.FindChild("iconbackground/prefab").gameObject);
            }
        }
    }

    private void Update()
    {
        // Nothing happens until a main player system exists. Once the level is finished, every
        // frame hides the tutorial panels and masks again.
        if (!GamePlaySingletonData.MainPlayerSystem)
        {
            return;
        }
        if (GamePlaySingletonData.b_LevelFinished)
        {
            if (this.Panel_Pointing)
            {
                this.Panel_Pointing.SetActive(false);
            }
            if (this.panel_helpZoom)
            {
                this.panel_helpZoom.SetActive(false);
            }
            if (this.panel_pointingDoor)
            {
                this.panel_pointingDoor.SetActive(false);
            }
            if (this.panel_helpKeyIntro)
            {
                this.panel_helpKeyIntro.SetActive(false);
            }
            this.MaskBackground.SetActive(false);
            this.MaskedJI.SetActive(false);
        }
    }

    public void ShowHelp()
    {
        this.Anchor_Help.SetActive(true);
    }

    public void HideHelp()
    {
        this.HideNewPlayerHelp();
        this.Anchor_Help.SetActive(false);
        this._b_HelpShowing = false;
        this.levelLabel.text = Application.loadedLevelName;
        this.MaskedMask.SetActive(false);
        // Level_1_1 skips the level-name intro and shows the pointing panel after 0.5 s instead.
        // Every other level gets the 2 s dimmed level-name intro.
        if (Application.loadedLevelName != "Level_1_1")
        {
            this.MaskedJI.SetActive(true);
            this.levelLabel.gameObject.SetActive(true);
            this.MaskBackground.SetActive(true);
            this.MaskBackground.GetComponent<UISprite>().alpha = 0.9f;
            base.StartCoroutine("ShowHelpUIAndHideMaskedJI");
        }
        else if (Application.loadedLevelName == "Level_1_1")
        {
            this.MaskedJI.SetActive(false);
            this.MaskBackground.SetActive(false);
            base.StartCoroutine("showPanelPointing");
        }
        this.Anchor_Help.SetActive(false);
        this.HideNewPlayerHelp();
    }

    public void _Bttn_CloseHelpAnchor()
    {
        this.HideHelp();
        this.HideNewPlayerHelp();
        // The timer starts here except for level index 1 in mode 1. The pointer close handlers
        // below also call StartCountTime.
        if (Level_Singleton._currentLevelIndex != 1 || Level_Singleton._levelMode != 1)
        {
            GamePlaySingletonData._b_whetherCountTime = true;
            this.uistatictop.StartCountTime();
        }
        // Cannon and parkour levels wait for this button before their main objects really start.
        if (GamePlaySingletonData.b_cannonLevel)
        {
            GamePlaySingletonData.cannonmain.RealStartGame();
        }
        if (GamePlaySingletonData.b_paukourLevel)
        {
            GamePlaySingletonData.oilbucketmain.RealStartGame();
        }
    }

    public void _CloseHelpPanel()
    {
        // Closes each open tutorial panel through its own button handler, so that handler's side
        // effects run too: timeScale reset, timer start and camera target move.
        if (this.Panel_Pointing && this.Panel_Pointing.activeSelf)
        {
            this._bttn_ClosePointPanel();
        }
        if (this.panel_helpZoom && this.panel_helpZoom.activeSelf)
        {
            this.bttn_ClosePanelHelpZoom();
        }
        if (this.panel_helpKeyIntro && this.panel_helpKeyIntro.activeSelf)
        {
            // Closing the key intro schedules the door pointer for one second later, so the door
            // check below does not see it yet.
            this.bttn_ClosePanelHelpKeyIntro();
        }
        if (this.panel_pointingDoor && this.panel_pointingDoor.activeSelf)
        {
            this._bttn_ClosePointDoor();
        }
    }

    private IEnumerator showPanelPointing()
    {
        yield return new WaitForSeconds(0.5f);
        this.Panel_Pointing.SetActive(true);
        yield break;
    }

    public void ShowMaskWhenDie()
    {
        // A fully opaque mask, unlike the 0.9 alpha used for the intro.
        this.MaskedMask.SetActive(true);
        this.MaskBackground.SetActive(true);
        this.MaskBackground.GetComponent<UISprite>().alpha = 1f;
    }

    public void _bttn_ClosePointPanel()
    {
        TargetMain_CameraRayToPosition targetMain_CameraRayToPosition = (TargetMain_CameraRayToPosition)UnityEngine.Object.FindObjectOfType(typeof(TargetMain_CameraRayToPosition));
        // Moves the camera-ray target to the world object followed by the panel's MaskSphere, then
        // hides the panel and starts the timer.
        targetMain_CameraRayToPosition.transform.position = this.Panel_Pointing.transform.FindChild("MaskSphere").GetComponent<Mask_FollowWorld>().Target.transform.position;
        this.Panel_Pointing.SetActive(false);
        GamePlaySingletonData._b_whetherCountTime = true;
        this.uistatictop.StartCountTime();
    }

    public void bttn_ClosePanelHelpZoom()
    {
        Time.timeScale = 1f;
        this.panel_helpZoom.SetActive(false);
    }

    public void ShowPanel_HelpKeyIntro()
    {
        if (this.panel_helpKeyIntro)
        {
            this.panel_helpKeyIntro.SetActive(true);
        }
        // A timeScale of 0 pauses scaled time and physics. In this class, only
        // bttn_ClosePanelHelpKeyIntro and bttn_ClosePanelHelpZoom set it back to 1.
        Time.timeScale = 0f;
    }

    public void bttn_ClosePanelHelpKeyIntro()
    {
        // timeScale must be restored first, because the coroutine's WaitForSeconds counts scaled
        // time and would never finish at 0.
        Time.timeScale = 1f;
        if (this.panel_helpKeyIntro)
        {
            this.panel_helpKeyIntro.SetActive(false);
        }
        base.StartCoroutine("WaitTime_ShowHelpPointDoor");
    }

    private IEnumerator WaitTime_ShowHelpPointDoor()
    {
        yield return new WaitForSeconds(1f);
        this.panel_pointingDoor.SetActive(true);
        yield break;
    }

    public void _bttn_ClosePointDoor()
    {
        TargetMain_CameraRayToPosition targetMain_CameraRayToPosition = (TargetMain_CameraRayToPosition)UnityEngine.Object.FindObjectOfType(typeof(TargetMain_CameraRayToPosition));
        // Same camera-ray move as _bttn_ClosePointPanel, using the door panel's MaskSphere target.
        targetMain_CameraRayToPosition.transform.position = this.panel_pointingDoor.transform.FindChild("MaskSphere").GetComponent<Mask_FollowWorld>().Target.transform.position;
        this.panel_pointingDoor.SetActive(false);
        GamePlaySingletonData._b_whetherCountTime = true;
        this.uistatictop.StartCountTime();
    }
}
