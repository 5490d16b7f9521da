using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Popup beside the task list naming the functions the server suggests for the current task
/// (a Taskfunclist: function id and name each). MiniTaskControllerData and MiniTaskPanelLogic add
/// it from a prefab and call Init; a click on an entry opens that function's panel and closes the
/// popup, and the close button just closes it.
/// </summary>
public class TaskHelpView : MonoBehaviour
{
    public UIGrid func_grid;
    // One entry: a clickable object with a UILabel for the function name.
    public GameObject funcItem_pre;
    public GameObject close_go;

    void Awake()
    {
        if (close_go != null)
        {
            UIEventListener.Get(close_go).onClick = CloseClick;
        }
    }

    public void Init(TaskInfo.Taskfunclist msg)
    {
        if (msg == null)
        {
            return;
        }
        for (int i = 0; i < msg.funclist.Count; i++)
        {
            TaskInfo.Taskfuncinfo info = msg.funclist[i];
            GameObject item = NGUITools.AddChild(func_grid.gameObject, funcItem_pre);
            item.AFShow();
            UILabel label = item.GetComponentInChildren<UILabel>();
            if (label != null)
            {
                label.text = info.strname;
            }
            int funcId = info.nfuncid;
            UIEventListener.Get(item).onClick = go =>
            {
                SystemOpenUtil.OpenPanel(funcId);
                CloseClick(go);
            };
        }
        func_grid.Reposition();
    }

    void CloseClick(GameObject go)
    {
        Destroy(gameObject);
    }
}
