/*
 * Shows one side's bosses in a camp war: two bosses on each of two routes plus a final boss, each
 * with a health fill, a percentage label, death marks, locks and short-lived guide markers. The
 * panel calls InitNode with a server node; on the first call it fills bossPosDic from config row 1
 * and picks icon sprites by whether this side declared war, then refreshes every widget from the
 * node. The lock objects set there are read back by the click handlers, which refuse a locked boss
 * or else start auto-pathing to the stored boss position, passing the click object's name, which
 * InitNode sets to the boss definition id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CampWarLeftItemView : MonoBehaviour
{
    public GameObject bigBossGuide_go;

    //下路第二个引导
    public GameObject downBoss2Guide_go;

    //下路第一个引导
    public GameObject downBoss1Guide_go;

    //上路第二个引导
    public GameObject upBoss2Guide_go;

    //上路第一个引导
    public GameObject upBoss1Guide_go;

    public GameObject bigBossLock_go;
    public GameObject downBoss2Lock_go;
    public GameObject upBoss2Lock_go;

    public UILabel downBoss2Blood_lbl;
    public UILabel downBoss1Blood_lbl;
    public UILabel upBoss2Blood_lbl;
    public UILabel upBoss1Blood_lbl;

    public GameObject downBoss2Die_go;
    public GameObject downBoss1Die_go;
    public GameObject upBoss2Die_go;
    public GameObject upBoss1Die_go;

    public GameObject bigBossClick_go;
    public GameObject downBoss1Click_go;
    public GameObject downBoss2Click_go;
    public GameObject upBoss1Click_go;
    public GameObject upBoss2Click_go;

    public UISprite bigBossBlood_spr;
    public UILabel bigBossBlood_lbl;
    public UISprite bigBossIcon_spr;

    public UISprite downBoss2Icon_spr;
    public UISprite downBoss1Icon_spr;
    public UISprite upBoss2Icon_spr;
    public UISprite upBoss1Icon_spr;

    /// <summary>
    /// Boss positions per route: key 0 is the upper (A) route, 1 the lower (B) route, 2 the final
    /// boss; in a route array index 0 is boss 1 and index 1 is boss 2. Filled only while empty, so
    /// the declaring/declared choice made on the first InitNode stays for this view's lifetime.
    /// </summary>
    Dictionary<int, DBVector3[]> bossPosDic = new Dictionary<int, DBVector3[]>();

    /// <summary>
    /// Icon sprite names applied in InitNode: the xz pair when isXuanZhan is true, the be pair
    /// otherwise; the small name goes to the four route bosses, the big one to the final boss.
    /// </summary>
    string xzSmallIconName = "img_zy_zdwf1";
    string xzBigIconName = "img_zy_zdwfdjj";
    string beSmallIconName = "img_zy_zddf1";
    string beBigIconName = "img_zy_zddfdjj";
    /// <summary>
    /// Cleared at the end of the first InitNode; while true, a living first boss gets its guide and
    /// the big boss guide may show without its lock being active.
    /// </summary>
    private bool firstInit = true;

    /// <summary>
    /// Counts route second bosses at zero health in the latest InitNode, so it ranges 0 to 2;
    /// BigBossClick compares it with 2.
    /// </summary>
    private int killLoadNum = 0;// 杀boss塔的数量

    /// <summary>
    /// True when the node's country or ally country is the main character's nation; locks and
    /// guides apply only when it is false.
    /// </summary>
    private bool isMine = false;

    /// <summary>
    /// Wires the five boss click objects to their handlers; every other region is empty.
    /// </summary>
    private void AddUIListeners()
    {
        #region Texture

        #endregion

        #region 文本Label

        #endregion

        #region 两态按钮、进度条

        #endregion

        #region 编辑输入类控件

        #endregion

        #region Click事件

        UIEventListener.Get(upBoss1Click_go).onClick = UpBoss1Click;
        UIEventListener.Get(upBoss2Click_go).onClick = UpBoss2Click;
        UIEventListener.Get(downBoss1Click_go).onClick = DownBoss1Click;
        UIEventListener.Get(downBoss2Click_go).onClick = DownBoss2Click;
        UIEventListener.Get(bigBossClick_go).onClick = BigBossClick;

        #endregion

        #region Change事件

        #endregion

        #region Select事件

        #endregion

        #region Key事件

        #endregion
    }

    private void AddListeners()
    {
        #region UIEventHandler

        #endregion
    }

    private void RemoveListeners()
    {
        #region UIEventHandler

        #endregion
    }

    /// <summary>
    /// Click handlers are wired here, before any InitNode call.
    /// </summary>
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// Refreshes every boss widget from one node; isXuanZhan only matters on the first call, when
    /// bossPosDic is still empty.
    /// </summary>
    public void InitNode(CampWar.LeftPanelNode node, bool isXuanZhan)
    {
        // Reset because it is recounted from this node's second bosses.
        killLoadNum = 0;
        if (bossPosDic.Count == 0)
        {
            CampWarPublicCfgDB publicDB = JsonDB.Get_CampWarPublicCfgDB(1);
            if (isXuanZhan)
            {
                bossPosDic.Add(0, publicDB._declareARouteBoss);
                bossPosDic.Add(1, publicDB._declareBRouteBoss);
                bossPosDic.Add(2, publicDB._declareFinalBoss);
                upBoss1Icon_spr.spriteName = xzSmallIconName;
                upBoss2Icon_spr.spriteName = xzSmallIconName;
                downBoss1Icon_spr.spriteName = xzSmallIconName;
                downBoss2Icon_spr.spriteName = xzSmallIconName;
                bigBossIcon_spr.spriteName = xzBigIconName;
            }
            else
            {
                bossPosDic.Add(0, publicDB._beDeclaredARouteBoss);
                bossPosDic.Add(1, publicDB._beDeclaredBRouteBoss);
                bossPosDic.Add(2, publicDB._beDeclaredFinalBoss);
                upBoss1Icon_spr.spriteName = beSmallIconName;
                upBoss2Icon_spr.spriteName = beSmallIconName;
                downBoss1Icon_spr.spriteName = beSmallIconName;
                downBoss2Icon_spr.spriteName = beSmallIconName;
                bigBossIcon_spr.spriteName = beBigIconName;
            }
        }

        // Computed before the route blocks because every lock and guide below depends on it.
        isMine = node.nCountryId == Global.mInterClient.mMainCharacter.mNation || node.nAllyCountryId == Global.mInterClient.mMainCharacter.mNation;
        // Stays true only while every present route second boss is alive; it drives the final boss
        // lock, so the final boss unlocks once either route's second boss reaches 0.
        bool showBig = true;
        // Set when the upper route starts the big boss guide so the lower route does not start it
        // a second time.
        bool isShowBigGuide = false;
        if (node.ARouteBoss.Count > 0)
        {
            //上路boss1
            upBoss1Die_go.SetActive(node.ARouteBoss[0].nRemainHpPer <= 0);
            // nRemainHpPer is in hundredths of a percent: 7550 gives a fill of 0.755.
            upBoss1Icon_spr.fillAmount = node.ARouteBoss[0].nRemainHpPer / 10000.0f;
            upBoss1Click_go.name = node.ARouteBoss[0].nBossDefId.ToString();
            // Converts to a percent: 7550 gives 75.5, shown as "75.5%"; 5000 gives 50, and since
            // 50 % 1 == 0 it shows "50%" without a decimal. Negative values are clamped to 0.
            float upBoss1Hp = node.ARouteBoss[0].nRemainHpPer / (float)100;
            if (upBoss1Hp < 0)
                upBoss1Hp = 0;
            // The label is hidden at 0 and at full health, so a number appears only for a partly
            // damaged boss.
            if (upBoss1Hp == 0 || upBoss1Hp >= 100)
            {
                upBoss1Blood_lbl.gameObject.AFHide();
            }
            else
            {
                upBoss1Blood_lbl.gameObject.AFShow();
                upBoss1Blood_lbl.text = StringHelper.BuildString(upBoss1Hp % 1 == 0 ? upBoss1Hp.ToString() : upBoss1Hp.ToString("f1"), "%");
            }
            // The lock check here reads the state left by the previous InitNode, because this
            // route's lock is only updated after this block; so boss 2's guide appears on the
            // refresh where boss 1 is first seen dead.
            if (!isMine)
            {
                if (this.firstInit && upBoss1Hp > 0)
                {
                    upBoss1Guide_go.AFShow();
                    StartCoroutine(DelayHideGuide(upBoss1Guide_go));
                }
                else if (upBoss1Hp == 0 && upBoss2Lock_go.activeSelf)
                {
                    upBoss2Guide_go.AFShow();
                    StartCoroutine(DelayHideGuide(upBoss2Guide_go));
                }
            }

            //上路一种只可以攻打一个boss,如果已经杀死了就开启下一路的攻打权限
            upBoss2Lock_go.SetActive(!isMine && upBoss1Hp > 0);
        }

        // Same display steps as boss 1, with index 1 of the route list.
        if (node.ARouteBoss.Count > 1)
        {
            //上路boss2
            upBoss2Die_go.SetActive(node.ARouteBoss[1].nRemainHpPer <= 0);
            upBoss2Icon_spr.fillAmount = node.ARouteBoss[1].nRemainHpPer / 10000.0f;
            upBoss2Click_go.name = node.ARouteBoss[1].nBossDefId.ToString();
            float upBoss2Hp = node.ARouteBoss[1].nRemainHpPer / (float)100;
            if (upBoss2Hp < 0)
                upBoss2Hp = 0;
            if (upBoss2Hp == 0 || upBoss2Hp >= 100)
            {
                upBoss2Blood_lbl.gameObject.AFHide();
            }
            else
            {
                upBoss2Blood_lbl.gameObject.AFShow();
                upBoss2Blood_lbl.text = StringHelper.BuildString(upBoss2Hp % 1 == 0 ? upBoss2Hp.ToString() : upBoss2Hp.ToString("f1"), "%");
            }
            // The first route to report its second boss sets showBig; the lower route can only
            // turn it from true to false.
            showBig = upBoss2Hp > 0;
            if (!isMine && upBoss2Hp == 0)
            {
                // The lock still being active means the previous refresh had the final boss
                // locked, so the guide appears once when it opens, or on the first init.
                if (bigBossLock_go.activeSelf || this.firstInit)
                {
                    isShowBigGuide = true;
                    bigBossGuide_go.AFShow();
                    StartCoroutine(DelayHideGuide(bigBossGuide_go));
                }
            }

            // Feeds the kill count that BigBossClick checks.
            if (upBoss2Hp == 0)
                killLoadNum++;
        }

        // Mirrors the upper route, using BRouteBoss and the down widgets.
        if (node.BRouteBoss.Count > 0)
        {
            //下路boss1
            downBoss1Die_go.SetActive(node.BRouteBoss[0].nRemainHpPer <= 0);
            downBoss1Icon_spr.fillAmount = node.BRouteBoss[0].nRemainHpPer / 10000.0f;
            downBoss1Click_go.name = node.BRouteBoss[0].nBossDefId.ToString();
            float downBoss1Hp = node.BRouteBoss[0].nRemainHpPer / (float)100;
            if (downBoss1Hp < 0)
                downBoss1Hp = 0;
            if (downBoss1Hp == 0 || downBoss1Hp >= 100)
            {
                downBoss1Blood_lbl.gameObject.AFHide();
            }
            else
            {
                downBoss1Blood_lbl.gameObject.AFShow();
                downBoss1Blood_lbl.text = StringHelper.BuildString(downBoss1Hp % 1 == 0 ? downBoss1Hp.ToString() : downBoss1Hp.ToString("f1"), "%");
            }
            // As on the upper route, downBoss2Lock_go still holds its previous state at this
            // point.
            if(!isMine)
            {
                if (this.firstInit && downBoss1Hp > 0)
                {
                    downBoss1Guide_go.AFShow();
                    StartCoroutine(DelayHideGuide(downBoss1Guide_go));
                }
                else if (downBoss1Hp == 0 && downBoss2Lock_go.activeSelf)
                {
                    downBoss2Guide_go.AFShow();
                    StartCoroutine(DelayHideGuide(downBoss2Guide_go));
                }
            }

            //下路一种只可以攻打一个boss,如果已经杀死了就开启下一路的攻打权限
            downBoss2Lock_go.SetActive(!isMine && downBoss1Hp > 0);
        }

        if (node.BRouteBoss.Count > 1)
        {
            //下路boss2
            downBoss2Die_go.SetActive(node.BRouteBoss[1].nRemainHpPer <= 0);
            downBoss2Icon_spr.fillAmount = node.BRouteBoss[1].nRemainHpPer / 10000.0f;
            downBoss2Click_go.name = node.BRouteBoss[1].nBossDefId.ToString();
            float downBoss2Hp = node.BRouteBoss[1].nRemainHpPer / (float)100;
            if (downBoss2Hp < 0)
                downBoss2Hp = 0;
            if (downBoss2Hp == 0 || downBoss2Hp >= 100)
            {
                downBoss2Blood_lbl.gameObject.AFHide();
            }
            else
            {
                downBoss2Blood_lbl.gameObject.AFShow();
                downBoss2Blood_lbl.text = StringHelper.BuildString(downBoss2Hp % 1 == 0 ? downBoss2Hp.ToString() : downBoss2Hp.ToString("f1"), "%");
            }
            // Combines with the upper route's result: e.g. upper alive (true) and lower dead (0)
            // gives false.
            if (showBig)
                showBig = downBoss2Hp > 0;
            // Skipped when the upper route already started the big boss guide during this call.
            if (!isMine && !isShowBigGuide && downBoss2Hp == 0)
            {
                if (bigBossLock_go.activeSelf || this.firstInit)
                {
                    bigBossGuide_go.AFShow();
                    StartCoroutine(DelayHideGuide(bigBossGuide_go));
                }
            }

            if (downBoss2Hp == 0)
                killLoadNum++;
        }

        //boss
        bigBossLock_go.SetActive(!isMine && showBig);
        // The final boss has no count check, and its label is always visible, showing 0% and 100%
        // too.
        bigBossClick_go.name = node.finalBoss.nBossDefId.ToString();
        bigBossBlood_spr.fillAmount = node.finalBoss.nRemainHpPer / 10000.0f;
        float bigBossHp = node.finalBoss.nRemainHpPer / (float)100;
        if (bigBossHp < 0)
            bigBossHp = 0;
        bigBossBlood_lbl.text = StringHelper.BuildString(bigBossHp % 1 == 0 ? bigBossHp.ToString() : bigBossHp.ToString("f1"), "%");

        // Later calls show guides only on state changes, which the lock checks detect.
        this.firstInit = false;
    }

    /// <summary>
    /// Waits while the map is loading, polling with the cached WaitForSeconds_01 and giving up
    /// after more than 100 polls, then waits WaitForSeconds_3 and hides the guide. The null check
    /// uses Unity's overloaded equality, so a guide destroyed during the wait is skipped.
    /// </summary>
    IEnumerator DelayHideGuide(GameObject go)
    {
        int delayTime = 0;
		while (MapLoading.IsActiveLoading) 
        {
			yield return WaitForSecondsCache.WaitForSeconds_01;
            delayTime++;
            if(delayTime > 100)
                break;
		}
		yield return WaitForSecondsCache.WaitForSeconds_3;
        if(go != null)
            go.AFHide();
    }

    /// <summary>
    /// A locked final boss gets a tip and stops; for the other side with fewer than 2 dead second
    /// bosses a second tip is shown, but pathing still starts.
    /// </summary>
    public void BigBossClick(GameObject go)
    {
        if (bigBossLock_go.activeSelf)
        {
            Global.Alert(Global.GetTip("P&C_W_L_P&3"));
            return;
        }
        if(!isMine && killLoadNum < 2)
		{
			Global.Alert(Global.GetTip("P&C_W_L_P&4"));
		}
        if (bossPosDic[2].Length != 0)
        {
            // Uses the y and z components of the first configured final boss position; go.name
            // carries the boss definition id set in InitNode.
            DisplayMap.CrossAutoFindRoad(Global.mInterClient.mMap.mMap_ID, bossPosDic[2][0]._value_y, bossPosDic[2][0]._value_z, go.name,
                1, FindCountryType.None, false, false);
        }
    }

    /// <summary>
    /// Boss 1 has no lock, so it only needs at least one position in the lower route array.
    /// </summary>
    public void DownBoss1Click(GameObject go)
    {
        if (bossPosDic[1].Length != 0)
        {
            DisplayMap.CrossAutoFindRoad(Global.mInterClient.mMap.mMap_ID, bossPosDic[1][0]._value_y, bossPosDic[1][0]._value_z, go.name,
                1, FindCountryType.None, false, false);
        }
    }

    /// <summary>
    /// Boss 2 reads index 1, so the route array must hold more than one position.
    /// </summary>
    public void DownBoss2Click(GameObject go)
    {
        if (downBoss2Lock_go.activeSelf)
        {
            Global.Alert(Global.GetTip("P&C_W_L_P&3"));
            return;
        }
        if (bossPosDic[1].Length > 1)
        {
            DisplayMap.CrossAutoFindRoad(Global.mInterClient.mMap.mMap_ID, bossPosDic[1][1]._value_y, bossPosDic[1][1]._value_z, go.name,
                1, FindCountryType.None, false, false);
        }
    }

    /// <summary>
    /// Upper route counterpart of DownBoss1Click, using key 0.
    /// </summary>
    public void UpBoss1Click(GameObject go)
    {
        if (bossPosDic[0].Length != 0)
        {
            DisplayMap.CrossAutoFindRoad(Global.mInterClient.mMap.mMap_ID, bossPosDic[0][0]._value_y, bossPosDic[0][0]._value_z, go.name,
                1, FindCountryType.None, false, false);
        }
    }

    /// <summary>
    /// Upper route counterpart of DownBoss2Click, blocked while upBoss2Lock_go is active.
    /// </summary>
    public void UpBoss2Click(GameObject go)
    {
        if (upBoss2Lock_go.activeSelf)
        {
            Global.Alert(Global.GetTip("P&C_W_L_P&3"));
            return;
        }
        if (bossPosDic[0].Length > 1)
        {
            DisplayMap.CrossAutoFindRoad(Global.mInterClient.mMap.mMap_ID, bossPosDic[0][1]._value_y, bossPosDic[0][1]._value_z, go.name,
                1, FindCountryType.None, false, false);
        }
    }

    /// <summary>
    /// 关闭开启音效
    /// </summary>
    public void PlaySound()
    {
        // Delegates entirely to Global.OpenCloseSound.
        Global.OpenCloseSound();
    }
}
