/*
 * Drives one component slot of a god-power setup. SetInfo shows either a locked slot, when typeId
 * is 0, or the item's icon and colored name. SetAdd switches the slot to its add button and
 * records the slot index. A click on the add button, or on the icon when isCanClick was true,
 * sends "GodPower_ComItemAddBtn" with this view and plays a sound. Otherwise a click on the icon
 * opens the item tips.
 */
using UnityEngine;
using AllaNor;
using InterMsg;
using System;
using System.IO;


public class gPComItemView : MonoBehaviour
{
	public int typeId;
	public int mIndex = 0;//当前是第几个组件（1-4）
	private PubItemView itemView;
	public GameObject name_go;
	public Transform item_tf;
	public UILabel name_lbl;
	public GameObject lock_go;
	public GameObject add_go;

	/// <summary>
	/// 设置组件信息
	/// </summary>
	/// <param name="_typeId">Type identifier.组件ID</param>
	/// <param name="num">Number.配比所需数量</param>
	/// <param name="it">It.已装载的组件（上阵神力界面打开的看未来神力预览时使用）</param>
	/// <param name="isCanClick">If set to <c>true</c> is can click.是否开启点击事件，如果是点击的时候无法选中道具，弹出右边按钮为选择道具</param>
	/// <param name="checkGrey">If set to <c>true</c> check grey.是否显示灰色，当设置神力时，如果当前神力组件数量不够时看，背景设置为灰色</param>
	public void SetInfo(int _typeId = 0,int num = 1,InterItem it = null,bool isCanClick = false,bool checkGrey = false)
	{
        typeId = _typeId;
        // typeId 0 shows only the lock. The add button is hidden on every call, so SetAdd has to
        // run after SetInfo to show it.
        item_tf.gameObject.SetActive(typeId != 0);
        name_go.SetActive(typeId != 0);
        lock_go.SetActive(typeId == 0);
        add_go.AFHide();

        if (typeId != 0)
        {
            UtilItemParam param = new UtilItemParam();
            param.mParent = item_tf;
            param.mTypeID = typeId;
            param.mZipNum = num;
            param.CanClick = true;
            if (checkGrey)
            {
                param.IsFreshGrey = checkGrey;
                // Grey when the bag holds fewer than num; for example, with num 3 and 2 in the
                // bag, the icon is greyed.
                param.IsSetGrey = InterItemDef.GetItemNumInBag(typeId) < num ? true : false;//显示灰色
                // Items that are not god-power equipment also show and refresh their bag count.
                if (!InterItemDef.IsGodPowerEquip(typeId))//如果是组件
                {
                    param.freshNum = true;
                    param.ShowNumInBag = true;
                }
            }

            // The delegate reads the typeId field when the click happens, so a later SetInfo
            // changes which tips it opens.
            param.BgClick = delegate(PubItemView view)
            {
                if (isCanClick)
                {
                    AddClick();
                }
                else
                {
                    Global.ShowItemTips(typeId);
                }
            };
            // The loaded item is passed only for the preview case.
            if (it != null)
                param.mItem = it;
            SetUI(param);
        }
	}

    /// <summary>
    /// 显示右边的加按钮
    /// </summary>
    /// <param name="isShow">If set to <c>true</c> is show.是否显示</param>
    /// <param name="index">Index.当前是第几个组件</param>
    public void SetAdd(bool isShow,int index)
    {
        // true shows only the add button. false hides it and turns on the lock, the name and the
        // icon together, so a SetInfo call is needed to get one consistent state.
        add_go.SetActive(isShow);
        name_go.SetActive(!isShow);
        lock_go.SetActive(!isShow);
        item_tf.gameObject.SetActive (!isShow);
        this.mIndex = index;
    }

    /// <summary>
    /// 设置UI信息
    /// </summary>
    /// <param name="param">Parameter.</param>
	private void SetUI(UtilItemParam param)
	{
		// Creates the icon once and rebuilds the same view on later calls.
		if(itemView == null)
			itemView = Global.uiMsgReceive.CreatPubItem(param);
		else
			itemView.Create(param);

		itemdefDB db = JsonDB.Get_itemdefDB(typeId);
		if(db != null)
		{
			// The quality's hex color text is put before the name so that the label shows it
			// colored.
			name_lbl.text = ColorFormatHelper.GetHexColorByQuality(db._quality) + db._name;
		}
	}

	private void AddUIListeners()
	{
		// The add button is wired here, and AddClick's default parameter lets the same method
		// serve the icon delegate.
		UIEventListener.Get(add_go).onClick = AddClick;
	}

	/// <summary>
	/// 最终的添加事件的方法（供热更中覆盖）
	/// </summary>
	private void AddListeners()
	{
	}

	/// <summary>
	/// 最终的移除事件的方法（供热更中覆盖）
	/// </summary>
	private void RemoveListeners()
	{
	}

	/// <summary>
	/// 控件Awake的时候调用（供热更中覆盖）
	/// </summary>
	private void Awake()
	{
		AddUIListeners();
		AddListeners();
	}


	/// <summary>
	/// 控件释放的时候调用（供热更中覆盖）
	/// </summary>
	private void OnDestroy()
	{
		RemoveListeners();
	}

	/// <summary>
	/// 发送事件，点击神力右边添加按钮
	/// </summary>
	/// <param name="go">Go.</param>
	public void AddClick(GameObject go = null)
	{
		MsgDispatch.SendMsg ("GodPower_ComItemAddBtn", this);//添加组件
		PlaySound();
	}
	//声音
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
