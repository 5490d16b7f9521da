/*
 * A popup listing upcoming war notices. It builds one notice item for each announcement in a
 * country declare-war list message and sizes its background to fit them. Init first counts the
 * items to be shown, using the same conditions as the Set...Info methods that then instantiate
 * them under item_tf, and it finishes by asking the UIGrid to reposition the children. Start
 * raises the inner layer of each item's award scroll view. The panel closes itself by name from
 * the background's close callback or when an EscortPrincess_BeginFight message arrives.
 */
using UnityEngine;
using AllaNor;
using DataLibrary;

public class advanceWarNoticePupupView : CustomBehavior
{
    private Country.s_c_country_declareWar_list Info;
    public GameObject warAdvanceNoticeItem_pref;
    /// <summary>
    /// The number of items Init expects to add. It is used only to compute the background height.
    /// </summary>
    private int noticeItemCount = 0;
    public Transform bg_tf;
    public GameObject notice_go;
    public Transform item_tf;

    void SetBg(int x, int y)
    {
        // The shared background prefab is opened by message with the title tip, the close callback
        // and two size values. Init passes the computed height first and 515 second.
        var param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("WARINFOTIP"), bg_tf, OnClickClose, PubBgPrefabType.BgType1, x, y);
        MsgDispatch.SendMsg(DataLibrary_Message.Inner_OpenBGPrefab, param);
    }

    void SetCampWarInfo(bool isShow)
    {
        if (!isShow)
        {
            return;
        }
        var item = Global.AddWidget<warAdvanceNoticeItemView>(item_tf, warAdvanceNoticeItem_pref);
        // With no message at all, a camp war item is still built and given null.
        if (Info == null)
        {
            item.SetCampWarInfo(null);
        }
        else
        {
            item.SetCampWarInfo(Info.campWarAnnounce);
        }
    }

    void SetAllyCampWarInfo(bool isShow)
    {
        if (!isShow)
        {
            return;
        }
        var item = Global.AddWidget<warAdvanceNoticeItemView>(item_tf, warAdvanceNoticeItem_pref);
        // Reached only from Init after Info is known to be non-null. The item is filled from
        // allycampWarAnnounce even when the ally slot was counted because of allyAnnounce.
        item.SetAllyCampWarInfo(Info.allycampWarAnnounce);
    }

    void SetGuildInfo()
    {
        // Each guild entry gets its own item. With no entries, a single request item appears only
        // when GuildDomainWarCanReq is 1.
        if (Info.guildList.Count > 0)
        {
            for (int i = 0; i < Info.guildList.Count; i++)
            {
                var item = Global.AddWidget<warAdvanceNoticeItemView>(item_tf, warAdvanceNoticeItem_pref);
                item.SetGuildInfo(Info.guildList[i]);
            }
        }
        else
        {
            if (Info.GuildDomainWarCanReq == 1)
            {
                var item = Global.AddWidget<warAdvanceNoticeItemView>(item_tf, warAdvanceNoticeItem_pref);
                item.SetGuildWarReq();
            }
        }
    }
    //押送公主的预告
    void SetEscortPrincessInfo()
    {
        // At most one escort item is ever added, whichever of the three conditions holds.
        if (Info.escortAnnounce != null || Info.allyEscortAnnounce != null || Info.canReqEscort == 1)
        {
            var item = Global.AddWidget<warAdvanceNoticeItemView>(item_tf, warAdvanceNoticeItem_pref);
            //两个info都不为空的时候抛出的是自身国家数据
            if (Info.escortAnnounce != null)
            {
                item.InitEscortPrincessInfo(Info.escortAnnounce, Info.canReqEscort == 1 ? true : false);
            }
            else if (Info.allyEscortAnnounce != null)
            {
                item.InitEscortPrincessInfo(Info.allyEscortAnnounce, Info.canReqEscort == 1 ? true : false);
            }
            else if (Info.canReqEscort == 1)
            {
                // Reaching this branch means both notices are null and canReqEscort is 1, so the
                // flag passed is true.
                item.InitEscortPrincessInfo(null, Info.canReqEscort == 1 ? true : false);
            }
        }
    }

    void OnClickClose()
    {
        UIManager.GetInstance().Close("advancewarnoticepupup");
    }

    public override void Init(object param)
    {
        int height = 164 + 296 * 2;
        Info = param as Country.s_c_country_declareWar_list;
        noticeItemCount = 0;
        var isOpen = ModelManager.Instance.Get<NationSystemPanelViewData>().IsCanOpenCampWar();
        // Without a message, the camp war item and a fixed 460 background appear only when camp
        // war can open. Otherwise nothing is built and no background is opened.
        if (Info == null)
        {
            if (isOpen)
            {
                SetBg(460, 515);
                SetCampWarInfo(true);
            }
            return;
        }

        // The camp war slot is counted once if camp war can open or if either own announcement
        // exists. The else-if keeps it from being counted twice.
        if( isOpen )
        {
            noticeItemCount++;
        }
        else
        {
            if(Info.announce != null)
            {
                noticeItemCount++;
            }
            else if (Info.campWarAnnounce != null)
            {
                noticeItemCount++;
            }
        }

        var isShowAllyCampWar = false;
        //如果是盟国，再显示盟国的内容
        if (Global.mInterClient.mMainCharacter.mAllyNation > 0)
        {
            if (Info.allyAnnounce!= null && Info.allyAnnounce.attackCountryId > 0)
            {
                noticeItemCount++;
                isShowAllyCampWar = true;
            }
            else if (Info.allycampWarAnnounce != null && Info.allycampWarAnnounce.attackCountryId > 0)
            {
                noticeItemCount++;
                isShowAllyCampWar = true;
            }
        }

        if (Info.guildList.Count > 0)
        {
            noticeItemCount += Info.guildList.Count;
        }
        else
        {
            if (Info.GuildDomainWarCanReq == 1)
            {
                noticeItemCount++;
            }
        }

        if (Info.canReqEscort == 1 || Info.escortAnnounce != null|| Info.allyEscortAnnounce!=null)
        {
            noticeItemCount++;
        }

        // With camp war open, two guild entries and an escort request, the count is 1+2+1=4, so
        // height = 164 + 296*4 = 1348.
        height = 164 + 296 * noticeItemCount;

        SetBg(height, 515);
        SetCampWarInfo(isOpen || (Info.announce != null)|| (Info.campWarAnnounce != null));
        SetAllyCampWarInfo(isShowAllyCampWar);
        SetGuildInfo();
        SetEscortPrincessInfo();
        item_tf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// 修改内容Tf的层级关系
    /// </summary>
    void ChangeItemTfChildLayer()
    {
        // Every child of item_tf is expected to carry a warAdvanceNoticeItemView. Its award scroll
        // view gets inner layer 10.
        int itemCount = item_tf.childCount;
        for (int i = 0; i < itemCount; i++)
        {
            //修改其他层级
            UIManager.GetInstance().ChangeInternalLayer(item_tf.GetChild(i).GetComponent<warAdvanceNoticeItemView>().awardItem_sv.gameObject, 10);
        }
    }

    void AddUIListeners()
    {

    }

    void AddListeners()
    {
        MsgDispatch.AddListener("EscortPrincess_BeginFight", BeginFight);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("EscortPrincess_BeginFight", BeginFight);
    }

    void BeginFight(object param)
    {
        OnClickClose();
    }

    void Awake()
    {
        // The notice object is shown as soon as the panel is created, before Init fills it.
        GameObjectExpand.AFShow(notice_go);

        AddUIListeners();

        AddListeners();
    }

    void Start()
    {
        ChangeItemTfChildLayer();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
