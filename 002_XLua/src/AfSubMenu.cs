/*
 * Builds a row of sub-menu buttons from a list of names, highlights the one equal to a given name,
 * and reports clicks on the others back to the owning AfWindow through ClickSub. Show and
 * LittleWindowShow both clear the previous row with Close first, then create one button per name.
 * They differ only in spacing, width and vertical offset. SetCurMenu stores the root menu name and
 * uid, and each click passes them back, so it must be called before a click is useful.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using AllaNor;

public class AfSubMenu : MonoBehaviour {
    public Transform itemsParent;
    public GameObject itemPref;

    [HideInInspector]
    public AfWindow afFullShiled;

    /// <summary>
    /// Parallel to subBtns: entry i is the label of button i, because both lists are appended
    /// together in the build loops and cleared together in Close.
    /// </summary>
    List<string> subNames = new List<string> ();
    List<GameObject> subBtns = new List<GameObject> ();
    /// <summary>
    /// Index of the highlighted button, or -1 when no name matched. A click on this index is
    /// ignored.
    /// </summary>
    int curNameIndex;
    string curRootMenu = "";
    string curRootMenuUid = "";

    /// <summary>
    /// Destroys every child of itemsParent, not only buttons made here. It then empties both lists
    /// and resets curNameIndex to -1, so a later build starts at index 0.
    /// </summary>
    public void Close () {
        List<GameObject> delals = new List<GameObject> ();
        for (int i = 0; i < itemsParent.childCount; i++) {
            delals.Add (itemsParent.GetChild (i).gameObject);
        }
        foreach (var go in delals) {
            GameObject.Destroy (go);
        }
        subNames.Clear();
        subBtns.Clear();
        curNameIndex = -1;
    }

    /// <summary>
    /// Linear search over subNames: returns the first matching button's transform, or null when the
    /// name is not in the current row.
    /// </summary>
    public Transform GetBtnTransform (string name) {
        int btnindex = 0;
        btnindex = 0;
        for (; btnindex < subNames.Count; btnindex++) {
            if (subNames[btnindex] == name) {
                break;
            }
        }

        if (btnindex != subNames.Count) {
            return subBtns[btnindex].transform;
        }
        return null;
    }

    public void LittleWindowShow (string[] names, string hightlight) {
        Close ();
        int width = 0;
        int posoffset = 0;
        int uiwidth = 0;
        width = 84;
        posoffset = 120;
        uiwidth = 108;

        for (int i = 0; i < names.Length; i++) {
            var item = GameObject.Instantiate (itemPref);
            item.transform.parent = itemsParent.transform;
            item.transform.localScale = Vector3.one;
            // Buttons sit 120 units apart starting at x = 84. Three names give x = 84, 204 and
            // 324, all at y = -5.
            item.transform.localPosition = new Vector3 (i * posoffset + width, -5, 0);
            item.AFShow ();
            subNames.Add (names[i]);
            subBtns.Add (item);
            // Assigning onClick replaces any handler already on the listener rather than adding
            // another.
            UIEventListener.Get(item).onClick = SubBtnClick;
            UILabel uiLabel = item.GetComponentInChildren<UILabel> ();
            if (uiLabel != null) {
                uiLabel.text = names[i];
            }
            UISprite sp = item.GetComponent<UISprite> ();
            sp.width = uiwidth;
            BoxCollider box = item.GetComponent<BoxCollider> ();
            box.size = new Vector2 (uiwidth, 149.9f);
            box.center = new Vector2 (box.center.x, -15.7f);

            // curNameIndex is set only when a name equals hightlight. If none match, it stays at
            // -1 as set by Close.
            if (names[i] == hightlight) {
                GuildUtil.SelectButtonSprite (sp);
                curNameIndex = i;
            } else {
                GuildUtil.UnSelectButtonSprite (sp);
            }
        }
    }

    public void Show (string[] names, string hightlight, AFWindowType type = AFWindowType.None) {
        Close ();
        int width = 0;
        int posoffset = 0;
        int uiwidth = 0;
        if (type == AFWindowType.NoList) {
            width = 45;
            posoffset = 120;
            uiwidth = 108;
        } else if (type == AFWindowType.Activites) {
            width = 90;
            posoffset = 120;
            uiwidth = 108;
        } else {
            // Default layout: x = i * 160 - 98, so three names give x = -98, 62 and 222, with
            // wider 138-unit sprites.
            width = -98;
            posoffset = 160;
            uiwidth = 138;
        }

        for (int i = 0; i < names.Length; i++) {
            var item = GameObject.Instantiate (itemPref);
            item.transform.parent = itemsParent.transform;
            item.transform.localScale = Vector3.one;
            item.transform.localPosition = new Vector3 (i * posoffset + width, 15, 0);
            item.AFShow ();
            subNames.Add (names[i]);
            subBtns.Add (item);
            UIEventListener.Get(item).onClick = SubBtnClick;
            UILabel uiLabel = item.GetComponentInChildren<UILabel> ();
            if (uiLabel != null) {
                uiLabel.text = names[i];
            }
            UISprite sp = item.GetComponent<UISprite> ();
            sp.width = uiwidth;
            BoxCollider box = item.GetComponent<BoxCollider> ();
            box.size = new Vector2 (uiwidth, 149.9f);
            box.center = new Vector2 (box.center.x, -15.7f);

            // curNameIndex is set only on a match with hightlight. Otherwise it stays at -1 as
            // set by Close.
            if (names[i] == hightlight) {
                GuildUtil.SelectButtonSprite (sp);
                curNameIndex = i;
            } else {
                GuildUtil.UnSelectButtonSprite (sp);
            }
        }
    }

    public void SetCurMenu (string menu, string menuUid) {
        curRootMenu = menu;
        curRootMenuUid = menuUid;
    }

    public void ChangeLoc (Vector3 loc) {
        transform.localPosition = loc;
    }

    /// <summary>
    /// Looks up the clicked button's index in subBtns and uses the same index into subNames. If
    /// SetCurMenu was never called, the root menu and uid passed on are empty strings.
    /// </summary>
    void SubBtnClick (GameObject btn) {
        int btnindex = 0;
        btnindex = 0;
        for (; btnindex < subBtns.Count; btnindex++) {
            if (subBtns[btnindex] == btn) {
                break;
            }
        }

        if (btnindex == curNameIndex) {
            return;
        }
        Global.OpenCloseSound ();

        // AfWindow.ClickSub builds a new message with this sub name and shows it again, so this
        // row is rebuilt with the new highlight.
        afFullShiled.ClickSub (curRootMenu, curRootMenuUid, subNames[btnindex]);
    }

}
