/*
 * Each instance is one entry in a scrolling list of border bosses. InitShowInfo takes the scroll
 * view and a boss record, then fills in the head image, title, opening time, state tag, mask and
 * red dot, reading the boss and map tables through the panel logic. Clicking the background
 * broadcasts this GameObject's name on "BjingBoss_ClickBossItemBg". Every item listens for that
 * message and compares the name with its own, so only the match shows its selection and re-sends
 * its record for the right panel, while the rest show their mask. The GameObject name is treated
 * as the item's index, both as its click identity and to pick its slice of the activity time
 * string.
 */
using UnityEngine;
using System.Linq;
using AllaNor;
using LogicLibrary;
using XLua;

/// <summary>
/// 描述:边境Boss,item
/// 时间:2020.12.14
/// </summary>
public class BianJ_BossItemView : MonoBehaviour 
{
    //状态标签，只取不变...
    public const string stateIconName1 = "img_bjbz_yjs";
    /// <summary>
    /// stateIconName1 is shown for nState 0 and stateIconName2 for nState 1; any other state hides
    /// the tag.
    /// </summary>
    public const string stateIconName2 = "img_bjbz_yjs2";

    //红点节点
    public GameObject redPoint_go = null;
    //素材遮罩
    public UISprite mask_spr;
    //状态节点
    public UISprite stateIcon_spr;
    //标题名称
    public UILabel posName_lbl;
    //时间
    public UILabel time_lbl;
    //素材节点
    public UISprite bossHead_spr;
    //时装头像临时素材节点
    public UITexture bossHead_tex;
    //点击背景
    public GameObject bgClick_go;
    //选中效果
    public UISprite select_spr;
    //拖动回调
    public UIDragScrollView dragBox;
    //边境逻辑句柄
    private LogicLibrary.BianJingBossPanelLogic panelLogic;
    //自己的数据信息
    private BorderBoss.sBorderBossInfo selfDataInfo;
    //界面自身的数据
    public BorderBoss.sBorderBossInfo GetSelfDataInfo
    {
        get { return selfDataInfo; }
        // Replacing the record here does not redraw anything; only InitShowInfo refreshes the
        // visuals.
        set { selfDataInfo = value; }
    }
    /// <summary>
    /// UGUI点击事件
    /// </summary>
    private void AddUIListeners()
    {
        // Assigning onClick replaces any handler already on the listener rather than adding
        // another one.
        UIEventListener.Get(bgClick_go).onClick = BgClick;
    }

    /// <summary>
    /// 添加分发事件
    /// </summary>
    private void AddListeners()
    {
        //1.0点击边境背景框
        MsgDispatch.AddListener("BjingBoss_ClickBossItemBg",  new System.Action<object>(ClickRefreshSelectState));
    }

    /// <summary>
    /// 移除分发事件
    /// </summary>
    private void RemoveListeners()
    {
        //1.0点击边境背景框
        MsgDispatch.RemoveListener("BjingBoss_ClickBossItemBg", new System.Action<object>(ClickRefreshSelectState));
    }

    /// <summary>
    /// 预制件对象被实例化部分赋值
    /// </summary>
    void Awake()
    {
        // Registration happens once per instance here and is paired with the removal in OnDestroy.
        AddUIListeners();
        AddListeners();
    }

    void Start()
    {
        
    }

    /// <summary>
    /// 预制件对象被移除隐藏时部分赋值
    /// </summary>
    void OnDestroy()
    {
        RemoveListeners();

    }

    /// <summary>
    /// 获取逻辑句柄
    /// </summary>
    /// <returns></returns>
    private LogicLibrary.BianJingBossPanelLogic GetPanelLogic()
    {
        // The logic object is fetched from ModelManager on first use and cached for later calls.
        if(panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<LogicLibrary.BianJingBossPanelLogic>();
        }
        return panelLogic;
    }

    /// <summary>
    /// 初始化页面信息
    /// </summary>
    public void InitShowInfo(UIScrollView uIScroll, BorderBoss.sBorderBossInfo bossDataInfo = null)
    {
        //1.0设置拖动的父类
        dragBox.scrollView = uIScroll;
        // The following lines read fields of the record, so callers must pass a non-null one
        // despite the default. Every item starts masked, and only selection removes the mask.
        selfDataInfo = bossDataInfo;

        //2.0初始化bossIcon
        ShowIconInfo(selfDataInfo.nBorderBossID);
        //3.0初始化信息
        ShowPosTimeInfo(selfDataInfo.nBorderBossID);
        //4.0状态标签
        ShowStateInfo(selfDataInfo.nState);

        //5.0刷新遮罩是否显示
        SettingMaskSprState(true);
        //6.0初始化红点显示
        SettingRedPointState(selfDataInfo.nState == 1);
    }

    /// <summary>
    /// 设置红点状态
    /// </summary>
    /// <param name="redPointState"></param>
    private void SettingRedPointState(bool redPointState = false)
    {
        // InitShowInfo passes true only when nState is 1.
        redPoint_go.SetActive(redPointState);
    }
    
    /// <summary>
    /// 初始化图片信息设置
    /// </summary>
    /// <param name="bossId"></param>
    private void ShowIconInfo(int bossId = 0)
    {
        // This stays empty if no boss row matches the id; otherwise the name is "head_Boss_" plus
        // the row's icon value, so icon 12 gives "head_Boss_12".
        string resIconStr = "";
        var _BorderBossDB = GetPanelLogic().GetGetBorderBossDbFromBossId(bossId);
        if (_BorderBossDB != null)
        {
            resIconStr = "head_Boss_" + _BorderBossDB._boss_icon.ToString();
        }
        //1.0如果图集存在 图片存在
        if (bossHead_spr.atlas != null && bossHead_spr.atlas.GetSprite(resIconStr) != null)
        {
            //1.0如果图集图片存在
            bossHead_spr.spriteName = resIconStr;
            // When the atlas has the sprite, the sprite is shown and the texture fallback is
            // hidden, so only one image is visible.
            bossHead_spr.gameObject.AFShow();
            //隐藏掉贴图
            if (bossHead_tex != null)
            {
                bossHead_tex.gameObject.AFHide();
            }
        }
        else
        {
            //2.0如果图集图片不存在
            UITextureParam textureParam = new UITextureParam(bossHead_tex.gameObject);
            // As a fallback, the same name is loaded as a standalone texture from the goods icon
            // path.
            textureParam.texturePath = AssetsManager.data_GoodIconPath + resIconStr;
            textureParam.texture = bossHead_tex;
            UITextureManager.Instance.LoadTexture(textureParam, true);
            bossHead_tex.gameObject.AFShow();
            //隐藏掉图集
            bossHead_spr.spriteName = "";
            bossHead_spr.gameObject.AFHide();
        }
    }

    /// <summary>
    /// 显示标题及开放时间
    /// </summary>
    /// <param name="bossId"></param>
    private void ShowPosTimeInfo(int bossId = 0)
    {
        //先置空信息
        posName_lbl.text = "";
        // Both labels are blanked first, so a missing boss row leaves them empty.
        time_lbl.text = "";
        var _BorderBossDB = GetPanelLogic().GetGetBorderBossDbFromBossId(bossId);
        if (_BorderBossDB != null)
        {
            // The title is the country name followed by the map name, or the country alone if the
            // map row is missing.
            var countryName = Global.GetCountryName(_BorderBossDB._country.ToString());
            //1.0获取地图名称
            var   mapinfoDB = GetPanelLogic().GetMapinfoDB(_BorderBossDB._mapid);
           string mapInfoName = "";
            if (mapinfoDB != null)
            {
                mapInfoName = mapinfoDB._mapname;
            }
            //后台说如果此信息不符合开启要求，给予前端一个负数的数据，那么此时的提示就改变了
            if (GetSelfDataInfo.nState < 0)
            {
                // A negative state replaces the location with a fixed tip text inside the same
                // title template.
                posName_lbl.text = Global.GetTip("P&B_J_B_I&1", Global.GetTip("BianJBoss_Tip_12"));
            }
            else
            {
                posName_lbl.text = Global.GetTip("P&B_J_B_I&1", countryName + mapInfoName);
            }
            

            //2.0时间显示
            string timeActivityStr = _BorderBossDB._activityTime;
            // The activity string holds one time entry per list item, separated by '|'.
            if (!string.IsNullOrEmpty(timeActivityStr))
            {
                //2.0分割参数
                string[] timeArr = new string[] { timeActivityStr };
                // Without a '|' the whole string is the only entry, used by item "0".
                if (timeActivityStr.Contains("|"))
                {
                    timeArr = timeActivityStr.Split('|');
                }
          
                //2.0解析时间，通过item的索引来正确赋值
                int selfIndex = 0;
                // The GameObject name is parsed as this item's index. For "a|b|c", an item named
                // "1" shows "b". A non-numeric name or an index past the last entry leaves the
                // time label empty.
                if (int.TryParse(this.gameObject.name, out selfIndex))
                {
                    GetPanelLogic().MyDebugLog("Length-->" + timeArr.Length + "==selfIndex-->" + selfIndex);
                    if (timeArr.Length > selfIndex)
                    {
                        string timeStr = timeArr[selfIndex];
                        time_lbl.text = Global.GetTip("BianJBoss_Tip_5", timeStr);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 尝试刷新选中的状态
    /// </summary>
    public void ClickRefreshSelectState(object param = null)
    {
        // A null broadcast is ignored, leaving the current selection unchanged.
        if(param == null)
        {
            //1.0如果参数为空，那么直接返回
            return;
        }
        // Every item receives the same broadcast, so each one selects or deselects itself by
        // comparing names.
        SettingSelectState(this.gameObject.name == param.ToString());
        if (this.gameObject.name == param.ToString())
        {
            //如果是选中的这一项，那么会刷新一下右侧界面信息
            MsgDispatch.SendMsg("BjingBoss_RefreshPanelInfo", GetSelfDataInfo, false);

        }
    }

    /// <summary>
    /// 刷新设置选中状态
    /// </summary>
    /// <param name="selectState"></param>
    public void SettingSelectState(bool selectState = false)
    {
        // The selection highlight and the mask are always set opposite to each other.
        select_spr.gameObject.SetActive(selectState);
        SettingMaskSprState(!selectState);
    }

    /// <summary>
    /// 设置遮罩层显示状态
    /// </summary>
    /// <param name="state"></param>
    public void SettingMaskSprState(bool state = false)
    {
        mask_spr.gameObject.SetActive(state);

    }

    /// <summary>
    /// 设置状态标签
    /// </summary>
    /// <param name="nState"></param>
    private void ShowStateInfo(int nState = 0)
    {
        // The tag is shown first and hidden again for any state other than 0 or 1, such as a
        // negative state.
        stateIcon_spr.gameObject.AFShow();

        if (nState == 0)
        {
            stateIcon_spr.spriteName = stateIconName1;
        }
        else if(nState == 1)
        {
            stateIcon_spr.spriteName = stateIconName2;
        }
        else
        {
            stateIcon_spr.gameObject.AFHide();
        }

    }
    
    /// <summary>
    /// 点击背景框
    /// </summary>
    /// <param name="go"></param>
    public void BgClick(GameObject go)
    {
        // This item receives its own broadcast too, which is how the clicked item becomes
        // selected.
        PlaySound();
        MsgDispatch.SendMsg("BjingBoss_ClickBossItemBg",
            this.gameObject.name,false);
    }

    /// <summary>
    /// 音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
