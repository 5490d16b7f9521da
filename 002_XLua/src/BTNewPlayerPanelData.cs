/*
 * Shows a newcomer reward panel. On start it fills a grid with reward items parsed from a global
 * config string, loads a configured UI effect and starts a timer. A start click, a close click or
 * the timer each call StartClose, which sends a Lua message and a panel message, shows another UI
 * effect and fades this panel out. When the alpha reaches zero, the panel closes through the UI
 * manager, and its destruction broadcasts that the newcomer guide is finished. Awake hides the
 * chat and game control objects and makes the main panel almost fully transparent.
 */
using UnityEngine;
using System.Collections;
using AllaNor;
using static GarteRel.StaticData;

public class BTNewPlayerPanelData : MonoBehaviour
{
    public Transform effect_tf;
    public UIButton start_btn;
    public UIButton close_btn;
    public UIScrollView item_sv;
    public UIGrid item_grid;
    public UIPanel mPanel;

    int showFingerTime = 3;
    /// <summary>
    /// Seconds before WaitForCloseUI closes the panel on its own.
    /// </summary>
    int autoCloseTime = 15;

    public void StartClick()
    {
        StartClose();
    }

    public void CloseClick()
    {
        StartClose();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void StartClose()
    {
        // The fade runs as a coroutine, so the messages and effect below go out right away rather
        // than after the panel is gone.
        PlayGradientAlpha();
        Global.mInterClient.LuaMsg("misc", 109, "");
        MsgDispatch.SendMsg(eMsgOperateLBPanel.ClosePanel_RookieTask, "vod-bt001");
        Global.ShowUIEffectPanel("hongbao_effect", 10.0f);
    }

    void Awake()
    {
        GameObjectExpand.AFHide(Global.uiMsgReceive._ChatMessage.gameObject);
        GameObjectExpand.AFHide(Global.uiMsgReceive._GamePanelController.gameObject);

        Global.uiMsgReceive.mMainPanel.alpha = 0.001f;
    }

    void OnDestroy()
    {
        // Sent on every destruction, however the panel was closed.
        MsgDispatch.SendMsg(eMyServerMsg.MSG_NEWHAND_GUIDE_FINISH);
    }
    void Start()
    {
        StartCoroutine(WaitForCloseUI());

        LoadRewardItem();
        LoadEffect();
    }

    void LoadEffect()
    {
        var effectName = Global.GetGlobalConfig("NEWPLAYERTIPS_EFFECT");
        // A value of "0" or an empty value turns the effect off.
        if (!string.IsNullOrEmpty(effectName)&&!effectName.Equals("0"))
        {
            UIEffectParam p = new UIEffectParam();
            p.effectName = effectName;
            p.parentTf = effect_tf;
            p.uiCenterSprite = effect_tf.GetComponent<UISprite>();
            p.loadDoneAction = go =>
            {
                // Clears the child's texture before the replacement loads. The child transform is
                // passed as the load parameter so LoadEffectCompleted can find its renderer.
                var word = go.transform.Find("zi");
                if (word != null)
                {
                    var pr = word.GetComponent<ParticleSystemRenderer>();
                    if (pr != null)
                    {
                        pr.material.SetTexture("_main", null);
                    }
                    Global.netload.LoadTexture(AssetsManager.data_CommonTexPath + "word_kqztwz1", LoadEffectCompleted, word);
                }
            };
            UIEffectManager.Instance.LoadUIEffect(p, SourceLoderType.EFECT);
        }

    }

    void LoadEffectCompleted(object retVal, object param)
    {
        if(retVal!=null&&param!=null)
        {
            Texture texture = retVal as Texture;
            Transform tran = (Transform)param;
            ParticleSystemRenderer pr = tran.GetComponent<ParticleSystemRenderer>();
            if (pr!=null)
            {
                pr.material.SetTexture("_main", texture);
                // Scale follows the texture size: a 200 by 100 texture gives an X scale of 74 and
                // a Z scale of 37.
                TransformExpand.AFSetScaleX(tran.transform, texture.width * 0.37f);
                TransformExpand.AFSetScaleZ(tran.transform, texture.height * 0.37f);
            }
        }
    }

    IEnumerator WaitForCloseUI()
    {
        yield return new WaitForSeconds(autoCloseTime);
        StartClose();
    }

    void PlayGradientAlpha()
    {
        StartCoroutine(ChangeAlpha());
    }

    IEnumerator ChangeAlpha()
    {
        while (true)
        {
            // Alpha drops by each frame's deltaTime, so a fully opaque panel takes about one
            // second to reach zero and close.
            if (mPanel.alpha <= 0)
            {
                Close();
                yield break;
            }

            mPanel.alpha -= Time.deltaTime;
            yield return 1;
        }
    }
    void Close()
    {
        UIManager.GetInstance().Close("btnewplayerpanel");
    }


    #region 奖励道具
    void LoadRewardItem()
    {
        string giveItems = Global.GetGlobalConfig("LOGIN_GIVE_ITEM");
        if (!string.IsNullOrEmpty(giveItems))
        {
            // Expects entries like "1001;5|1002;2", where each entry gives a type ID and then a
            // count. Entries with fewer than two fields are skipped.
            string[] itemInfo = giveItems.Split('|');
            foreach (var info in itemInfo)
            {
                string[] itemValue = info.Split(';');
                if (itemValue.Length >= 2)
                {
                    UtilItemParam _UtilItemParam = new UtilItemParam();
                    _UtilItemParam.mTypeID = StringExpand.AFToInt(itemValue[0]);
                    _UtilItemParam.mZipNum = StringExpand.AFToInt(itemValue[1]);
                    _UtilItemParam.mParent = item_grid.transform;
                    Global.uiMsgReceive.CreatPubItem(_UtilItemParam);
                }


                // The grid is repositioned after every entry, and the scroll view is reset once
                // after all of them.
                item_grid.Reposition();
            }
            item_sv.ResetPosition();
        }
    }
    #endregion

}
