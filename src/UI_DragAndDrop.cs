/*
 * Lets an item icon be dropped onto one of three named item slots, and moves a two-flag tutorial
 * state forward when a drop happens outside a reward panel. On release, the tutorial flags are
 * updated and saved first. For a slot surface, the item is then reparented into the slot, any item
 * already there is destroyed, and the parent UIPanel_SelectItem is told which itemIndex now sits
 * in slot 0, 1 or 2. Other drops go to the NGUI base handler.
 */
using System;
using UnityEngine;

public class UI_DragAndDrop : UIDragDropItem
{
    /// <summary>
    /// Reported to the select panel as the slot's item when this icon lands in a slot.
    /// </summary>
    public int itemIndex;

    private UIPanel_SelectItem uipanel_selectItem;

    private UIScrollView uiscrollview;

    private void Start()
    {
        if (!this.uiscrollview)
        {
            this.uiscrollview = base.transform.GetComponentInParent<UIScrollView>();
        }
    }

    private void OnEnable()
    {
        if (!this.uipanel_selectItem)
        {
            this.uipanel_selectItem = base.transform.GetComponentInParent<UIPanel_SelectItem>();
        }
    }

    protected override void OnDragDropRelease(GameObject surface)
    {
        // The tutorial step runs only while GuidToSelectItem is 0 and the item is not inside a
        // UIPanel_RewardLevelInfo. Both branches set GuidToSelectItem to 1, and the first also
        // saves it, so after either branch this block is skipped. A GuidToBuyItem other than 0 or
        // 1 changes nothing here.
        if (Singleton_Achievement.GuidToSelectItem == 0 && !base.transform.GetComponentInParent<UIPanel_RewardLevelInfo>())
        {
            if (Singleton_Achievement.GuidToBuyItem == 0)
            {
                Singleton_Achievement.GuidToSelectItem = 1;
                Singleton_Achievement.GuidToBuyItem = 1;
                Singleton_Achievement.SaveGuidToSelectItem();
                Singleton_Achievement.SaveGuidToBuyItem();
            }
            else if (Singleton_Achievement.GuidToBuyItem == 1)
            {
                // When the buy step already stands at 1, only the select flag changes, and the
                // open main-level help panel is closed.
                UI_MainLevel_Help ui_MainLevel_Help = (UI_MainLevel_Help)UnityEngine.Object.FindObjectOfType(typeof(UI_MainLevel_Help));
                ui_MainLevel_Help.CloseHelpPanel();
                Singleton_Achievement.GuidToSelectItem = 1;
                Singleton_Achievement.SaveGuidToSelectItem();
            }
        }
        if (surface != null)
        {
            if (!this.uipanel_selectItem)
            {
                this.uipanel_selectItem = base.transform.GetComponentInParent<UIPanel_SelectItem>();
            }
            // Deactivating first keeps this item out of the occupant search below, because
            // GetComponentInChildren skips inactive objects. Dropping the item back onto its own
            // slot therefore does not find and destroy it.
            base.gameObject.SetActive(false);
            if (surface.name == "SlotBackground01")
            {
                // An empty slot just receives this item. An occupied slot first has its occupant
                // destroyed (Unity removes it at the end of the frame), so the slot ends up
                // holding one item.
                if (!surface.transform.GetComponentInChildren<UI_DragAndDrop>())
                {
                    base.transform.parent = surface.transform;
                    base.transform.localPosition = Vector3.zero;
                }
                else if (surface.transform.GetComponentInChildren<UI_DragAndDrop>())
                {
                    UnityEngine.Object.Destroy(surface.transform.GetComponentInChildren<UI_DragAndDrop>().gameObject);
                    base.transform.parent = surface.transform;
                    base.transform.localPosition = Vector3.zero;
                }
                base.gameObject.SetActive(true);
                // Reactivation must come before this lookup. GetComponentInChildren also checks
                // this object itself but skips inactive ones, so it returns this item and reports
                // its itemIndex for slot 0.
                this.uipanel_selectItem.Refresh_Selected_ItemIndex_InItemSlot(0, base.transform.GetComponentInChildren<UI_DragAndDrop>().itemIndex);
                return;
            }
            if (surface.name == "SlotBackground02")
            {
                if (!surface.transform.GetComponentInChildren<UI_DragAndDrop>())
                {
                    base.transform.parent = surface.transform;
                    base.transform.localPosition = Vector3.zero;
                }
                else if (surface.transform.GetComponentInChildren<UI_DragAndDrop>())
                {
                    UnityEngine.Object.Destroy(surface.transform.GetComponentInChildren<UI_DragAndDrop>().gameObject);
                    base.transform.parent = surface.transform;
                    base.transform.localPosition = Vector3.zero;
                }
                base.gameObject.SetActive(true);
                // Same steps as the first slot, reported as slot index 1.
                this.uipanel_selectItem.Refresh_Selected_ItemIndex_InItemSlot(1, base.transform.GetComponentInChildren<UI_DragAndDrop>().itemIndex);
                return;
            }
            if (surface.name == "SlotBackground03")
            {
                if (!surface.transform.GetComponentInChildren<UI_DragAndDrop>())
                {
                    base.transform.parent = surface.transform;
                    base.transform.localPosition = Vector3.zero;
                }
                else if (surface.transform.GetComponentInChildren<UI_DragAndDrop>())
                {
                    UnityEngine.Object.Destroy(surface.transform.GetComponentInChildren<UI_DragAndDrop>().gameObject);
                    base.transform.parent = surface.transform;
                    base.transform.localPosition = Vector3.zero;
                }
                base.gameObject.SetActive(true);
                // Same steps again, reported as slot index 2.
                this.uipanel_selectItem.Refresh_Selected_ItemIndex_InItemSlot(2, base.transform.GetComponentInChildren<UI_DragAndDrop>().itemIndex);
                return;
            }
        }
        // Null surfaces and surfaces with none of the three slot names reach the base NGUI release
        // handling.
        base.OnDragDropRelease(surface);
    }
}
