/*
 * List button that remembers its id: SetName stores the id and label, and an NGUI click broadcasts
 * that id to BecomeStrongData.OnClickItem.
 */
using UnityEngine;
using AllaNor;

public class BecomeStrongItem : MonoBehaviour
{
    #region  Define
    #endregion
    #region  Var
    /// <summary>
    /// 按钮名字
    /// </summary>
    public UILabel m_btnNameLab;
    #endregion
    #region  Normal Function
    public void SetName(int uid, string btnName)
    {
        m_uid = uid;
        m_btnNameLab.text = btnName;
    }

    #endregion
    #region  Button Click Function
    #endregion
    #region  Logic Function
    private int m_uid;
    void OnClick()
    {
        MsgDispatch.SendMsg("BecomeStrongLogic_ClickItem", m_uid);
    }
    #endregion
}
