/*
 * Shows what a selected spirit-symbol entry would break down into, and sends the breakdown request
 * when the player confirms. Init turns its parameter into an id, looks up the entry through the
 * shared ShenBingPracticeSpiritPanelLogic, and then calls ShowItem. ShowItem reads the symbol's
 * _decompose string and fills the grid, reusing existing child slots before creating new ones.
 * Every button closes the panel by panelName, and only confirm sends RequestSpiritSymbol first.
 * ShowItem and ConfirmClick both read selfItemData, so Init has to set it before either runs.
 */
using DataLibrary;
using LogicLibrary;


/// <summary>
/// 装备分解面板
/// </summary>
public class ShenBingFenJiePanelView : CustomBehavior
{
	/// <summary>
	/// 关闭
	/// </summary>
	public UnityEngine.GameObject close_go;

	/// <summary>
	/// 获得物品父节点
	/// </summary>
	public UIGrid getItem_grid;

    public UnityEngine.GameObject confirm_go;
    public UnityEngine.GameObject cancle_go;
    public UnityEngine.GameObject maskClose_go;

    /// <summary>
    /// 面板名字
    /// </summary>
    public const string panelName = "shenbingfenjiepanel";

    private ShenBingPracticeSpiritPanelLogic panelLogic;

    private ShenBingLianLingItemData selfItemData;

    /// <summary>
    /// Fetches the logic from ModelManager on first access and caches it, so every later call uses
    /// the same instance.
    /// </summary>
    public ShenBingPracticeSpiritPanelLogic GetPanelLogic
    {
        get
        {
            if (this.panelLogic == null)
            {
                this.panelLogic = ModelManager.Instance.Get<ShenBingPracticeSpiritPanelLogic>();
            }

            return this.panelLogic;
        }
    }

    public ShenBingLianLingItemData GetSelfItemData
    {
        get
        {
            return this.selfItemData;
        }
        set
        {
            this.selfItemData = value;
        }
    }

    private void ShowItem()
	{
        // Hides every existing child first so slots left over from an earlier entry do not stay
        // visible; a slot is shown again only when a parsed entry is assigned to it.
        int childCount = this.getItem_grid.transform.childCount;
        System.Collections.Generic.List<UnityEngine.GameObject> allChildObjs = new System.Collections.Generic.List<UnityEngine.GameObject>();
        for (int i = 0; i < childCount; i++)
        {
            UnityEngine.GameObject obj = this.getItem_grid.transform.GetChild(i).gameObject;
            obj.AFHide();//隐藏所有子节点
            allChildObjs.Add(obj);
        }

        int maxIndex = childCount - 1;//节点下标最大值

        godWeapon_spiritSymbolDB dbData = this.GetPanelLogic.GetSymbolDB(this.GetSelfItemData.dataItem.mTypeID);
        if (dbData != null)
        {
            // Entries are "id;num" pairs joined by '|'. For example, "1001;5|1002;2" fills two
            // slots: item 1001 with count 5 and item 1002 with count 2.
            string[] itemsStr = dbData._decompose.Split('|');
            for (int i = 0; i < itemsStr.Length; i++)
            {
                string[] singleItemStr = itemsStr[i].Split(';');
                int itemID, itemNum;
                // A malformed entry is skipped, but i still advances, so the child slot at that
                // index stays hidden.
                if (singleItemStr.Length < 2 || !int.TryParse(singleItemStr[0], out itemID) || !int.TryParse(singleItemStr[1], out itemNum))
                {
                    continue;
                }
                //设置item属性
                UtilItemParam param = new UtilItemParam();
                param.mParent = this.getItem_grid.transform;//设置父节点
                param.mTypeID = itemID;//保存id
                param.mZipNum = itemNum;//设置数量
                param.mAlwaysShowNum = true;//始终显示数量
                // Existing children are reused by index, and any extra entries create new items
                // under the grid through CreatPubItem. With 3 children and 5 entries, indices 0 to
                // 2 are reused and 3 to 4 are created.
                if (i <= maxIndex)
                {
                    allChildObjs[i].GetComponent<PubItemView>().Create(param);
                    allChildObjs[i].AFShow();
                }
                else
                {
                    Global.uiMsgReceive.CreatPubItem(param);
                }
            }
            // Repositions once, after all slots are shown or created, so the grid lays out the
            // final set.
            this.getItem_grid.Reposition();
        }
    }

    /// <summary>
    /// 添加UI监听
    /// </summary>
    private void AddUIListeners()
	{
		UIEventListener.Get(this.close_go).onClick = this.CloseClick;
        UIEventListener.Get(this.confirm_go).onClick = this.ConfirmClick;
        UIEventListener.Get(this.cancle_go).onClick = this.CancleClick;
        UIEventListener.Get(this.maskClose_go).onClick = this.MaskCloseClick;
    }

	/// <summary>
	/// 添加监听
	/// </summary>
	private void AddListeners()
	{
	}

	/// <summary>
	/// 移除监听
	/// </summary>
	private void RemoveListeners()
	{
	}

	private void Awake()
	{
		this.AddUIListeners();
		this.AddListeners();
	}

	private void Start()
	{
	}

	private void OnDestroy()
	{
        RemoveListeners();
    }

    /// <summary>
    /// A null parameter returns before ShowItem. A parameter that does not parse as an int keeps
    /// the previous selfItemData but still redraws the items.
    /// </summary>
    public override void Init(object param)
	{
        if (param == null)
        {
            return;
        }
        int itemID;
        if (int.TryParse(param.ToString(), out itemID))
        {
            this.GetSelfItemData = this.GetPanelLogic.GetLianLingItemData(itemID);
        }
        this.ShowItem();
    }

    private void ClosePanel()
	{
		UIManager.GetInstance().Close(panelName);
	}

	public void CloseClick(UnityEngine.GameObject go)
	{
		this.PlaySound();
		this.ClosePanel();
	}

    public void ConfirmClick(UnityEngine.GameObject go)
    {
        this.PlaySound();
        this.GetPanelLogic.MyDebugLog("请求分解");
        // Sends the request with the selected entry's mPosition and closes at once, without
        // waiting for a reply.
        this.GetPanelLogic.RequestSpiritSymbol(3, this.GetSelfItemData.dataItem.mPosition, 0);
        this.ClosePanel();
    }

    public void CancleClick(UnityEngine.GameObject go)
    {
        this.PlaySound();
        this.ClosePanel();
    }

    public void MaskCloseClick(UnityEngine.GameObject go)
    {
        // Unlike the other close paths, the mask click closes without playing the sound.
        this.ClosePanel();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
