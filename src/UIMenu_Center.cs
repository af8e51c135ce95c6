/*
 * Drives the level-select screen, which has three difficulty modes, each with its own scroll view,
 * background, button background and a five-page scroll bar. Start finds each mode's bar and page
 * markers, loads the saved page of every mode, then opens the mode of the level last played, or
 * Easy. A mode button shows that mode's objects, moves its bar to the saved page, recomputes star
 * totals and refreshes that mode's map buttons. Page buttons and bar changes go through the
 * OnValueChange methods, which turn the bar value back into a page, store it in
 * Level_Singleton._levelPage and save it for the mode.
 */
using UnityEngine;

public class UIMenu_Center : MonoBehaviour
{
    // COMPONENTS //
    public static UIMenu_Center instance;

    // OBJECTS //
    public GameObject ScrollView_Easy;      //Easy ScrollView
    public GameObject ScrollView_Hard;      //Hard ScrollView
    public GameObject ScrollView_Hell;      //Hell ScrollView
    public GameObject Background_Easy;      //Background_Easy
    public GameObject Background_Hard;      //Background_Hard
    public GameObject Background_Hell;      //Background_Hell
    /// <summary>
    /// Each mode method leaves exactly one scroll view, one background and one button background
    /// active, all from the same mode.
    /// </summary>
    public GameObject Bttn_Background_Easy;
    public GameObject Bttn_Background_Hard;
    public GameObject Bttn_Background_Hell;

    // SCRIPTS //
    private UIScrollBar scrollBar_Easy;
    /// <summary>
    /// Each bar is a child of its mode's background, and its value runs from 0 to 1 with a page
    /// every 0.25.
    /// </summary>
    private UIScrollBar scrollBar_Hard;
    private UIScrollBar scrollBar_Hell;
    /// <summary>
    /// Index i holds the tweener on child Page(i+1)_Foreground, the marker that
    /// RefreshTogglesOfButtons plays forward for the current page and in reverse for the others.
    /// </summary>
    private UITweener[] tweener_Easy;
    private UITweener[] tweener_Hard;
    private UITweener[] tweener_Hell;
    
    private List_ExchangeRate liseExchange;
    private List_NewPlayerHelp listNewplayerHelp;

    void Awake()
    {
        // Static handle for other scripts; the last instance to wake replaces any earlier one.
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        liseExchange = FindObjectOfType(typeof(List_ExchangeRate)) as List_ExchangeRate;
        listNewplayerHelp = FindObjectOfType(typeof(List_NewPlayerHelp)) as List_NewPlayerHelp;

        // Easy is shown first and its scroll view is put back at its parent's origin; the mode
        // chosen below then sets the final state.
        ScrollView_Easy.SetActive(true);
        ScrollView_Easy.transform.localPosition = Vector3.zero;
        ScrollView_Hard.SetActive(false);
        ScrollView_Hell.SetActive(false);
        Background_Easy.SetActive(true);
        Background_Hard.SetActive(false);
        Background_Hell.SetActive(false);

        // Each bar must sit under its background with the name Easy_ScrollBar, Hard_ScrollBar or
        // Hell_ScrollBar.
        scrollBar_Easy = Background_Easy.transform.FindChild("Easy_ScrollBar").GetComponent<UIScrollBar>();
        scrollBar_Hard = Background_Hard.transform.FindChild("Hard_ScrollBar").GetComponent<UIScrollBar>();
        scrollBar_Hell = Background_Hell.transform.FindChild("Hell_ScrollBar").GetComponent<UIScrollBar>();


        // The arrays take their length from the UITweeners under scrollBar_Easy, and the loop
        // fills index i from child Page(i+1)_Foreground of each bar, so page 0 uses
        // Page1_Foreground.
        tweener_Easy = new UITweener[scrollBar_Easy.GetComponentsInChildren<UITweener>().Length];
        tweener_Hard = new UITweener[scrollBar_Easy.GetComponentsInChildren<UITweener>().Length];
        tweener_Hell = new UITweener[scrollBar_Easy.GetComponentsInChildren<UITweener>().Length];
        for (int i = 0; i < tweener_Easy.Length; i++)
        {
            tweener_Easy[i] = scrollBar_Easy.transform.FindChild("Page" + (i + 1).ToString() + "_Foreground").GetComponent<UITweener>();
            tweener_Hard[i] = scrollBar_Hard.transform.FindChild("Page" + (i + 1).ToString() + "_Foreground").GetComponent<UITweener>();
            tweener_Hell[i] = scrollBar_Hell.transform.FindChild("Page" + (i + 1).ToString() + "_Foreground").GetComponent<UITweener>();
        }

        // Saved pages for all three modes are loaded before a mode opens, since the mode methods
        // read Level_Page_Easy, Level_Page_Hard and Level_Page_Hell to place the bars.
        Data_Singleton.LoadLevel_Page_Hell();
        Data_Singleton.LoadLevel_Page_Hard();
        Data_Singleton.LoadLevel_Page_Easy();
        
        // Mode 1 is Easy, 2 Hard, 3 Hell; any other value (no level played yet in this run, or a
        // reward level) opens Easy on its saved page, so its bar and the star totals are set too.
        if (Level_Singleton._levelMode == 3)
        {
            // When returning from a Hell level, the page last shown (Level_Singleton._levelPage)
            // replaces the saved Hell page before the mode opens on it.
            Data_Singleton.Level_Page_Hell = Level_Singleton._levelPage;

            Bttn_HellMode();
        }
        else if (Level_Singleton._levelMode == 2)
        {
            Data_Singleton.Level_Page_Hard = Level_Singleton._levelPage;

            Bttn_HardMode();
        }
        else if (Level_Singleton._levelMode == 1)
        {
            Data_Singleton.Level_Page_Easy = Level_Singleton._levelPage;

            Bttn_EasyMode();
        }
        else
        {
            Bttn_EasyMode();
        }




        // Hard's scroll view takes input only once 15 or more Easy levels are unlocked, and Hell's
        // only once 15 or more Hard levels are; only the first BoxCollider found under the view is
        // switched, and nothing happens if there is none.
        if (Data_Singleton.unlockedLvl_Easy >= 15)
        {
            if (ScrollView_Hard.GetComponentInChildren<BoxCollider>())
            {
                ScrollView_Hard.GetComponentInChildren<BoxCollider>().enabled = true;
            }
        }
        else
        {
            if (ScrollView_Hard.GetComponentInChildren<BoxCollider>())
            {
                ScrollView_Hard.GetComponentInChildren<BoxCollider>().enabled = false;
            }
        }
        if (Data_Singleton.unlockedLvl_Hard >= 15)
        {
            if (ScrollView_Hell.GetComponentInChildren<BoxCollider>())
            {
                ScrollView_Hell.GetComponentInChildren<BoxCollider>().enabled = true;
            }
        }
        else
        {
            if (ScrollView_Hell.GetComponentInChildren<BoxCollider>())
            {
                ScrollView_Hell.GetComponentInChildren<BoxCollider>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Pages 0 to 4 sit at 0, 0.25, 0.5, 0.75 and 1 on the 0..1 scroll bar.
    /// </summary>
    public void OverrideScrollBar_Easy(int page)
    {
        scrollBar_Easy.value = page * 0.25f;
        // The value change handler then maps the value back to the same page and saves it; for
        // example, page 3 gives 0.75, which falls in (0.625, 0.875] and so gives page 3.
        ScrollBarEasy_OnValueChange();
    }

    /// <summary>
    /// Hard counterpart of OverrideScrollBar_Easy.
    /// </summary>
    public void OverrideScrollBar_Hard(int page)
    {
        scrollBar_Hard.value = page * 0.25f;
        ScrollBarHard_OnValueChange();
    }

    public void OverrideScrollBar_Hell(int page)
    {
        scrollBar_Hell.value = page * 0.25f;
        ScrollBarHell_OnValueChange();
    }

    /// <summary>
    /// Maps the bar value to the nearest page by cutting at the midpoints 0.125, 0.375, 0.625 and
    /// 0.875; for example, 0.3 is above 0.125 and at most 0.375, so it gives page 1. Values below 0
    /// fall to page 0 and values above 1 to page 4. The page goes both to
    /// Level_Singleton._levelPage, which Start reads when coming back from a level, and to the
    /// saved Easy page.
    /// </summary>
    public void ScrollBarEasy_OnValueChange()
    {
        if (scrollBar_Easy.value <= 0.125f)
        {
            RefreshTogglesOfButtons(tweener_Easy, 0);
            Level_Singleton._levelPage = 0;
        }
        else if (scrollBar_Easy.value > 0.125f && scrollBar_Easy.value <= 0.375f)
        {
            RefreshTogglesOfButtons(tweener_Easy, 1);
            Level_Singleton._levelPage = 1;
        }
        else if (scrollBar_Easy.value > 0.375f && scrollBar_Easy.value <= 0.625f)
        {
            RefreshTogglesOfButtons(tweener_Easy, 2);
            Level_Singleton._levelPage = 2;
        }
        else if (scrollBar_Easy.value > 0.625f && scrollBar_Easy.value <= 0.875f)
        {
            RefreshTogglesOfButtons(tweener_Easy, 3);
            Level_Singleton._levelPage = 3;
        }
        else if (scrollBar_Easy.value > 0.875f)
        {
            RefreshTogglesOfButtons(tweener_Easy, 4);
            Level_Singleton._levelPage = 4;
        }

        // _levelPage is shared by all three modes, so it holds whichever bar changed last, while
        // each mode's saved page keeps its own value.
        Data_Singleton.Level_Page_Easy = Level_Singleton._levelPage;
        Data_Singleton.SaveLevel_Page_Easy();
    }
    /// <summary>
    /// Hard counterpart of ScrollBarEasy_OnValueChange, with the same cut points.
    /// </summary>
    public void ScrollBarHard_OnValueChange()
    {
        if (scrollBar_Hard.value <= 0.125f)
        {
            RefreshTogglesOfButtons(tweener_Hard, 0);
            Level_Singleton._levelPage = 0;
        }
        else if (scrollBar_Hard.value > 0.125f && scrollBar_Hard.value <= 0.375f)
        {
            RefreshTogglesOfButtons(tweener_Hard, 1);
            Level_Singleton._levelPage = 1;
        }
        else if (scrollBar_Hard.value > 0.375f && scrollBar_Hard.value <= 0.625f)
        {
            RefreshTogglesOfButtons(tweener_Hard, 2);
            Level_Singleton._levelPage = 2;
        }
        else if (scrollBar_Hard.value > 0.625f && scrollBar_Hard.value <= 0.875f)
        {
            RefreshTogglesOfButtons(tweener_Hard, 3);
            Level_Singleton._levelPage = 3;
        }
        else if (scrollBar_Hard.value > 0.875f)
        {
            RefreshTogglesOfButtons(tweener_Hard, 4);
            Level_Singleton._levelPage = 4;
        }

        Data_Singleton.Level_Page_Hard = Level_Singleton._levelPage;
        Data_Singleton.SaveLevel_Page_Hard();
    }
    /// <summary>
    /// Hell counterpart of ScrollBarEasy_OnValueChange, with the same cut points.
    /// </summary>
    public void ScrollBarHell_OnValueChange()
    {
        if (scrollBar_Hell.value <= 0.125f)
        {
            RefreshTogglesOfButtons(tweener_Hell, 0);
            Level_Singleton._levelPage = 0;
        }
        else if (scrollBar_Hell.value > 0.125f && scrollBar_Hell.value <= 0.375f)
        {
            RefreshTogglesOfButtons(tweener_Hell, 1);
            Level_Singleton._levelPage = 1;
        }
        else if (scrollBar_Hell.value > 0.375f && scrollBar_Hell.value <= 0.625f)
        {
            RefreshTogglesOfButtons(tweener_Hell, 2);
            Level_Singleton._levelPage = 2;
        }
        else if (scrollBar_Hell.value > 0.625f && scrollBar_Hell.value <= 0.875f)
        {
            RefreshTogglesOfButtons(tweener_Hell, 3);
            Level_Singleton._levelPage = 3;
        }
        else if (scrollBar_Hell.value > 0.875f)
        {
            RefreshTogglesOfButtons(tweener_Hell, 4);
            Level_Singleton._levelPage = 4;
        }

        Data_Singleton.Level_Page_Hell = Level_Singleton._levelPage;
        Data_Singleton.SaveLevel_Page_Hell();
    }
    
    /// <summary>
    /// Opens Easy: shows only Easy's objects, replays its scroll view's tweens, sets the bar to the
    /// saved page (0 gives 0.0, 4 gives 1.0) and highlights that page's marker. A saved page
    /// outside 0 to 4 leaves the bar where it was, and since no marker has that index, every marker
    /// plays in reverse. It then recomputes the star totals of all three modes and has the Easy map
    /// redraw its buttons, which needs UIMap_EasyMode.instance to be set.
    /// </summary>
    public void Bttn_EasyMode()
    {
        // Enable ScrollView_Easy
        ScrollView_Easy.SetActive(true);
        // Disable Others
        ScrollView_Hard.SetActive(false);
        ScrollView_Hell.SetActive(false);
        // Tweens start only after the view is active, since PlayTweenAnim collects them with
        // GetComponentsInChildren, which skips inactive objects by default.
        PlayTweenAnim(ScrollView_Easy);

        // Enable Background_Easy
        Background_Easy.SetActive(true);
        // Disable Others
        Background_Hard.SetActive(false);
        Background_Hell.SetActive(false);

        Bttn_Background_Easy.SetActive(true);
        Bttn_Background_Hard.SetActive(false);
        Bttn_Background_Hell.SetActive(false);

        if (Data_Singleton.Level_Page_Easy == 0)
        {
            scrollBar_Easy.value = 0.0f;
        }
        else if (Data_Singleton.Level_Page_Easy == 1)
        {
            scrollBar_Easy.value = 0.25f;
        }
        else if (Data_Singleton.Level_Page_Easy == 2)
        {
            scrollBar_Easy.value = 0.5f;
        }
        else if (Data_Singleton.Level_Page_Easy == 3)
        {
            scrollBar_Easy.value = 0.75f;
        }
        else if (Data_Singleton.Level_Page_Easy == 4)
        {
            scrollBar_Easy.value = 1.0f;
        }

        RefreshTogglesOfButtons(tweener_Easy, Data_Singleton.Level_Page_Easy);

        Data_Singleton.CaculateStarNum_Easy();
        Data_Singleton.CaculateStarNum_Hard();
        Data_Singleton.CaculateStarNum_Hell();

        UIMap_EasyMode.instance.Refresh_EasyButtons();
    }
    /// <summary>
    /// Same steps as Bttn_EasyMode for Hard. It also re-applies the rule from Start that Hard's
    /// scroll view takes input only with 15 or more Easy levels unlocked, before the Hard map
    /// redraws.
    /// </summary>
    public void Bttn_HardMode()
    {
        // Enable ScrollView_Hard
        ScrollView_Hard.SetActive(true);
        // Disable OtherScrollView
        ScrollView_Easy.SetActive(false);
        ScrollView_Hell.SetActive(false);
        PlayTweenAnim(ScrollView_Hard);

        // Enable Background_Hard
        Background_Hard.SetActive(true);
        // Disable Others
        Background_Easy.SetActive(false);
        Background_Hell.SetActive(false);

        Bttn_Background_Hard.SetActive(true);
        Bttn_Background_Easy.SetActive(false);
        Bttn_Background_Hell.SetActive(false);

        if (Data_Singleton.Level_Page_Hard == 0)
        {
            scrollBar_Hard.value = 0.0f;
        }
        else if (Data_Singleton.Level_Page_Hard == 1)
        {
            scrollBar_Hard.value = 0.25f;
        }
        else if (Data_Singleton.Level_Page_Hard == 2)
        {
            scrollBar_Hard.value = 0.5f;
        }
        else if (Data_Singleton.Level_Page_Hard == 3)
        {
            scrollBar_Hard.value = 0.75f;
        }
        else if (Data_Singleton.Level_Page_Hard == 4)
        {
            scrollBar_Hard.value = 1.0f;
        }

        RefreshTogglesOfButtons(tweener_Hard, Data_Singleton.Level_Page_Hard);

        Data_Singleton.CaculateStarNum_Easy();
        Data_Singleton.CaculateStarNum_Hard();
        Data_Singleton.CaculateStarNum_Hell();


        if (Data_Singleton.unlockedLvl_Easy >= 15)
        {
            if (ScrollView_Hard.GetComponentInChildren<BoxCollider>())
            {
                ScrollView_Hard.GetComponentInChildren<BoxCollider>().enabled = true;
            }
        }
        else
        {
            if (ScrollView_Hard.GetComponentInChildren<BoxCollider>())
            {
                ScrollView_Hard.GetComponentInChildren<BoxCollider>().enabled = false;
            }
        }

        UIMap_HardMode.instance.Refresh_HardButtons();
    }
    /// <summary>
    /// Same steps for Hell; its scroll view takes input only with 15 or more Hard levels unlocked,
    /// and the Hell map redraws last.
    /// </summary>
    public void Bttn_HellMode()
    {
        // Disable OtherScrollView
        ScrollView_Hard.SetActive(false);
        ScrollView_Easy.SetActive(false);
        // Enable ScrollView_Hell
        ScrollView_Hell.SetActive(true); PlayTweenAnim(ScrollView_Hell);

        // Enable Background_Hell
        Background_Hell.SetActive(true);
        // Disable Others
        Background_Easy.SetActive(false);
        Background_Hard.SetActive(false);

        Bttn_Background_Hell.SetActive(true);
        Bttn_Background_Easy.SetActive(false);
        Bttn_Background_Hard.SetActive(false);

        if (Data_Singleton.Level_Page_Hell == 0)
        {
            scrollBar_Hell.value = 0.0f;
        }
        else if (Data_Singleton.Level_Page_Hell == 1)
        {
            scrollBar_Hell.value = 0.25f;
        }
        else if (Data_Singleton.Level_Page_Hell == 2)
        {
            scrollBar_Hell.value = 0.5f;
        }
        else if (Data_Singleton.Level_Page_Hell == 3)
        {
            scrollBar_Hell.value = 0.75f;
        }
        else if (Data_Singleton.Level_Page_Hell == 4)
        {
            scrollBar_Hell.value = 1.0f;
        }

        RefreshTogglesOfButtons(tweener_Hell, Data_Singleton.Level_Page_Hell);

        Data_Singleton.CaculateStarNum_Easy();
        Data_Singleton.CaculateStarNum_Hard();
        Data_Singleton.CaculateStarNum_Hell();

        if (Data_Singleton.unlockedLvl_Hard >= 15)
        {
            if (ScrollView_Hell.GetComponentInChildren<BoxCollider>())
            {
                ScrollView_Hell.GetComponentInChildren<BoxCollider>().enabled = true;
            }
        }
        else
        {
            if (ScrollView_Hell.GetComponentInChildren<BoxCollider>())
            {
                ScrollView_Hell.GetComponentInChildren<BoxCollider>().enabled = false;
            }
        }

        UIMap_HellMode.instance.Refresh_HellButtons();
    }

    /// <summary>
    /// Page buttons 1 to 5 select page indexes 0 to 4. Each sets the saved page and the bar value,
    /// replays the view's tweens and marker, then calls the value change handler. That handler
    /// derives the same page from the bar value (0.0 gives page 0), writes
    /// Level_Singleton._levelPage and saves it.
    /// </summary>
    public void Bttn_EasyPage1()
    {
        Data_Singleton.Level_Page_Easy = 0;
        scrollBar_Easy.value = 0.0f;
        PlayTweenAnim(ScrollView_Easy);
        RefreshTogglesOfButtons(tweener_Easy, 0);

        ScrollBarEasy_OnValueChange();
    }
    public void Bttn_EasyPage2()
    {
        Data_Singleton.Level_Page_Easy = 1;
        scrollBar_Easy.value = 0.25f;
        PlayTweenAnim(ScrollView_Easy);
        RefreshTogglesOfButtons(tweener_Easy, 1);

        ScrollBarEasy_OnValueChange();
    }
    public void Bttn_EasyPage3()
    {
        Data_Singleton.Level_Page_Easy = 2;
        scrollBar_Easy.value = 0.5f;
        PlayTweenAnim(ScrollView_Easy);
        RefreshTogglesOfButtons(tweener_Easy, 2);

        ScrollBarEasy_OnValueChange();
    }
    public void Bttn_EasyPage4()
    {
        Data_Singleton.Level_Page_Easy = 3;
        scrollBar_Easy.value = 0.75f;
        PlayTweenAnim(ScrollView_Easy);
        RefreshTogglesOfButtons(tweener_Easy, 3);

        ScrollBarEasy_OnValueChange();
    }
    public void Bttn_EasyPage5()
    {
        Data_Singleton.Level_Page_Easy = 4;
        scrollBar_Easy.value = 1.0f;
        PlayTweenAnim(ScrollView_Easy);
        RefreshTogglesOfButtons(tweener_Easy, 4);

        ScrollBarEasy_OnValueChange();
    }

    /// <summary>
    /// Hard page buttons 1 to 5 work like the Easy ones, on indexes 0 to 4.
    /// </summary>
    public void Bttn_HardPage1()
    {
        Data_Singleton.Level_Page_Hard = 0;
        scrollBar_Hard.value = 0.0f;
        PlayTweenAnim(ScrollView_Hard);
        RefreshTogglesOfButtons(tweener_Hard, 0);

        ScrollBarHard_OnValueChange();
    }
    public void Bttn_HardPage2()
    {
        Data_Singleton.Level_Page_Hard = 1;
        scrollBar_Hard.value = 0.25f;
        PlayTweenAnim(ScrollView_Hard);
        RefreshTogglesOfButtons(tweener_Hard, 1);

        ScrollBarHard_OnValueChange();
    }
    public void Bttn_HardPage3()
    {
        Data_Singleton.Level_Page_Hard = 2;
        scrollBar_Hard.value = 0.5f;
        PlayTweenAnim(ScrollView_Hard);
        RefreshTogglesOfButtons(tweener_Hard, 2);

        ScrollBarHard_OnValueChange();
    }
    public void Bttn_HardPage4()
    {
        Data_Singleton.Level_Page_Hard = 3;
        scrollBar_Hard.value = 0.75f;
        PlayTweenAnim(ScrollView_Hard);
        RefreshTogglesOfButtons(tweener_Hard, 3);

        ScrollBarHard_OnValueChange();
    }
    public void Bttn_HardPage5()
    {
        Data_Singleton.Level_Page_Hard = 4;
        scrollBar_Hard.value = 1.0f;
        PlayTweenAnim(ScrollView_Hard);
        RefreshTogglesOfButtons(tweener_Hard, 4);

        ScrollBarHard_OnValueChange();
    }

    /// <summary>
    /// Hell page buttons 1 to 5 work like the Easy ones, on indexes 0 to 4.
    /// </summary>
    public void Bttn_HellPage1()
    {
        Data_Singleton.Level_Page_Hell = 0;
        scrollBar_Hell.value = 0.0f;
        PlayTweenAnim(ScrollView_Hell);
        RefreshTogglesOfButtons(tweener_Hell, 0);

        ScrollBarHell_OnValueChange();
    }
    public void Bttn_HellPage2()
    {
        Data_Singleton.Level_Page_Hell = 1;
        scrollBar_Hell.value = 0.25f;
        PlayTweenAnim(ScrollView_Hell);
        RefreshTogglesOfButtons(tweener_Hell, 1);

        ScrollBarHell_OnValueChange();
    }
    public void Bttn_HellPage3()
    {
        Data_Singleton.Level_Page_Hell = 2;
        scrollBar_Hell.value = 0.5f;
        PlayTweenAnim(ScrollView_Hell);
        RefreshTogglesOfButtons(tweener_Hell, 2);

        ScrollBarHell_OnValueChange();
    }
    public void Bttn_HellPage4()
    {
        Data_Singleton.Level_Page_Hell = 3;
        scrollBar_Hell.value = 0.75f;
        PlayTweenAnim(ScrollView_Hell);
        RefreshTogglesOfButtons(tweener_Hell, 3);

        ScrollBarHell_OnValueChange();
    }
    public void Bttn_HellPage5()
    {
        Data_Singleton.Level_Page_Hell = 4;
        scrollBar_Hell.value = 1.0f;
        PlayTweenAnim(ScrollView_Hell);
        RefreshTogglesOfButtons(tweener_Hell, 4);

        ScrollBarHell_OnValueChange();
    }

    /// <summary>
    /// Plays the marker at index forward and every other marker in reverse, so only the current
    /// page's marker ends in its forward state; an index outside the array plays all of them in
    /// reverse. With five markers and index 2, marker 2 plays forward and markers 0, 1, 3 and 4
    /// play in reverse.
    /// </summary>
    private void RefreshTogglesOfButtons(UITweener[] tweens, int index)
    {
        for (int i = 0; i < tweens.Length; i++)
        {
            if (i == index)
            {
                tweens[i].Play();
            }
            else
            {
                tweens[i].PlayReverse();
            }
        }
    }

    /// <summary>
    /// Restarts from the beginning every UITweener on active objects under the scroll view, except
    /// those on objects named Animation, which are left untouched.
    /// </summary>
    private void PlayTweenAnim(GameObject scrollView)
    {
        UITweener[] tweens = scrollView.GetComponentsInChildren<UITweener>();
        for (int i = 0; i < tweens.Length; i++)
        {
            if (tweens[i].name != "Animation")
            {
                tweens[i].ResetToBeginning();
                tweens[i].Play();
            }
        }
    }
}
