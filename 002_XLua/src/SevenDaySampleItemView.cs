/*
 * Displays one seven-day task row. InitData fills the progress text and red point from a
 * QiTianLe.TaskDataNode and its QiTianLeDB entry. Clicks on bg_go, wired in Awake, then act on the
 * stored node according to its nState.
 */
using DataLibrary;
using System;
using UnityEngine;

public class SevenDaySampleItemView : MonoBehaviour
{
	public GameObject bg_go;
	public UILabel title_lbl;
	public UILabel content_lbl;
	public GameObject redPoint_go;

    /// <summary>
    /// Set by InitData. BgClick does nothing until it is set.
    /// </summary>
    QiTianLe.TaskDataNode taskNode;

    private void AddUIListeners()
    {
        UIEventListener.Get(bg_go).onClick = BgClick;
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    #region System methods
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }
    #endregion

    public void InitData(QiTianLe.TaskDataNode node)
    {
        taskNode = node;

        QiTianLeDB sSevenDayDB = JsonDB.Get_QiTianLeDB(node.nId);
        if (sSevenDayDB != null)
        {
            // Progress at or above _param1 selects the first colour tag and tip, otherwise the
            // second. For example, progress 3 of 5 uses the second pair. If no config entry is
            // found, the text is left unchanged.
            string color = node.nProgress >= sSevenDayDB._param1 ? "[45bc55]" : "[B73527]";
            string str = node.nProgress >= sSevenDayDB._param1 ? Global.GetTip("p_10180") : Global.GetTip("UIM_R_10505");
            this.content_lbl.text = StringHelper.BuildString(sSevenDayDB._desc, color, node.nProgress, "/", sSevenDayDB._param1, "(", str, ")");
        }
        // The red point shows for state 1, the same state that BgClick sends to panel 133102.
        this.redPoint_go.SetActive(node.nState == 1);
	}

	public void BgClick(GameObject go)
	{
        if (taskNode == null)
            return;

        if (taskNode.nState == 1)
        {
            SystemOpenUtil.OpenPanel(133102);
        }
        else if (taskNode.nState == 0)
        {
            QiTianLeDB sDB = JsonDB.Get_QiTianLeDB(taskNode.nId);
            if (sDB != null)
            {
                UIManager.GetInstance().Close("afmenu");
                SystemOpenUtil.OpenPanel(Convert.ToInt32(sDB._panel_id));
            }
        }
        else
        {
            ModelManager.Instance.Get<WonderfulActivityViewData>().Send_GetTask((int)taskNode.nId);
        }
	}
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
