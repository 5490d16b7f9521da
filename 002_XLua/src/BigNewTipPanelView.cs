/*
 * Shows a reward notice for one bigdeal record, with a 15-step countdown that closes it. Init
 * looks up the record by the string id it receives, loads up to two background textures and fills
 * the grid with reward items. QuDingClick reads the same record again to jump to a panel, a link
 * or an activity, then closes the notice. Close shuts the panel through SystemOpenUtil with id
 * 995.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;
using InterMsg;

public class BigNewTipPanelView : CustomBehavior
{
    /// <summary>
    /// 主背景Texture
    /// </summary>
    public UITexture leftIcon_tex;
    /// <summary>
    /// 活动背景Texture
    /// </summary>
    public UITexture activeBg_tex;
    /// <summary>
    /// 倒计时label
    /// </summary>
    public UILabel timeDownLabel;
    public UIScrollView itemScroSv;

    public UIGrid itemParentGrid;

    /// <summary>
    /// Accumulates frame time. Each time it goes above zero, one second is taken off, so the first
    /// tick happens on the very first frame.
    /// </summary>
    private float frameTime = 0;
    private int originalTime = 15;
    private string bigNewType = "";
    private string canceltipdesc = "";

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        canceltipdesc = Global.GetTip("C_cancel2");
    }

    /// <summary>
    /// originalTime starts at 15, so the label reads 14 after the first frame. It then counts down
    /// about once a second to 0, and the tick after that closes the panel.
    /// </summary>
    void Update()
    {
        frameTime += Time.deltaTime;
        if (frameTime > 0)
        {
            frameTime -= 1;
            originalTime -= 1;
            if (originalTime >= 0)
            {
                if (timeDownLabel != null)
                {
                    timeDownLabel.text = StringHelper.BuildString(canceltipdesc, "(",  originalTime.ToString(), ")");
                    itemParentGrid.repositionNow = true;
                }
            }
            else
            {
                Close();
            }
        }
    }

    /// <summary>
    /// 初始化界面数据
    /// </summary>
    public override void Init(object p)
    {
        // "as" gives null for any parameter that is not a string.
        var id = p as string;
        bigNewType = id;

        bigdealDB db = JsonDB.Get_bigdealDB(AFUtil.ParseInt(bigNewType, 0));
        if (db != null)
        {
            LoadBigEventBgTexture(db);
            CreateReward(db._reward);
        }
        else
        {
            LoggerHelper.Error("bigdeal缺少key:" + bigNewType);
        }
    }


    /// <summary>
    /// rewarddata holds '|'-separated entries of the form id;count, and entries that do not split
    /// into exactly two parts are skipped. For example, "5;2|7;1" creates two items.
    /// </summary>
    void CreateReward(string rewarddata)
    {
        itemParentGrid.Reposition();
        itemScroSv.ResetPosition();
        DestroyItem(itemParentGrid.transform);
        string[] mDataList = StringHelper.SplitString(rewarddata, '|');

        foreach (var item in mDataList)
        {
            string[] arr = item.Split(';');
            if (arr.Length == 2)
            {
                string id = arr[0];
                string num = arr[1];

                UtilItemParam param = new UtilItemParam();
                param.mParent = itemParentGrid.transform; //父对象
                param.mLocalScale = Vector3.one;
                param.mTypeID = AFUtil.ParseInt(id, 0); //物品ID
                param.mZipNum = AFUtil.ParseInt(num, 0); //物品数量
                Global.uiMsgReceive.CreatPubItem(param); //创建
            }
        }
        itemParentGrid.Reposition();
        itemScroSv.ResetPosition();
    }

    void DestroyItem(Transform parent)
    {
        // Destroy only takes effect at the end of the frame, so childCount stays fixed and every
        // child is visited.
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform tran = parent.GetChild(i);
            if (tran != null)
            {
                UnityEngine.Object.Destroy(tran.gameObject);
            }
        }
    }

    /// <summary>
    /// Priority is the panel id, then the link text in _npc, then the activity. The panel closes
    /// after any of these, or none, but stays open when the record is missing.
    /// </summary>
    public void QuDingClick()
    {
        bigdealDB db = JsonDB.Get_bigdealDB(AFUtil.ParseInt(bigNewType, 0));
        if(db!=null)
        {
            string npc = db._npc;
            if (db._panelID > 0)
            {
                SystemOpenUtil.OpenPanel(db._panelID);
            }
            else if (!string.IsNullOrEmpty(npc))
            {
                XmlDataParse.mInstance.ParseLinkText(npc, "");
            }
            else if (db._activityID > 0)
            {
                SystemOpenUtil.EnterActivity(db._activityID, db._npc);
            }
            Close();
        }
    }

    public void Close()
    {
        SystemOpenUtil.ClosePanel(995);
    }

    void LoadBigEventBgTexture(bigdealDB db)
    {
        if (!string.IsNullOrEmpty(db._bigpanelbg))
        {
            // The first ';' part is the left texture and an optional second part is the activity
            // background; any parts after the second are ignored.
            string[] data = db._bigpanelbg.Split(';');
            if (data.Length > 0)
            {
                UITextureParam param = new UITextureParam(leftIcon_tex.gameObject);
                param.isMakePixelPerfect = true;
                param.texture = leftIcon_tex;
                param.texturePath = AssetsManager.data_CommonTexPath + data[0];
                UITextureManager.Instance.LoadTexture(param);
            }

            if (data.Length > 1)
            {
                UITextureParam param = new UITextureParam(activeBg_tex.gameObject);
                param.isMakePixelPerfect = true;
                param.texture = activeBg_tex;
                param.texturePath = AssetsManager.data_CommonTexPath + data[1];
                UITextureManager.Instance.LoadTexture(param);
            }
        }
    }
}
