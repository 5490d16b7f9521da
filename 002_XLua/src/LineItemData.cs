/*
 * Forwards a list item's events to script logic: Awake loads the named logic module and broadcasts
 * this component, and the destroy, data and click events call the delegate fields.
 */
using UnityEngine;
using XLua;
using UnityEngine.UI;
using Image = UnityEngine.UI.Image;
using AllaNor;

public class LineItemData : UnityEngine.MonoBehaviour
{
    #region PrivateField

    public UILabel m_lineAndStateLab;
    public UISprite StateSprite;

    /// <summary>
    /// Each delegate must be set before its event fires.
    /// </summary>
    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicInitData;
    public DataCallLogic LogicOnClick;

    #endregion
    void Awake ()
    {
	    HotInterface.InitObject("LogicLibrary.LineItemLogic");
		MsgDispatch.SendMsg ("LineItemLogic_Awake", this, true);
	}

    void OnDestroy()
    {
        LogicOnDestroy(null);
    }

    public void InitData(object param)
    {
        LogicInitData(param);
    }

    public void On_Click()
    {
        LogicOnClick(null);
    }

}
