/*
 * Drives one reusable item-icon widget. Each PubItemInitLogic attaches to a single PubItemView
 * when the view broadcasts its awake message, then sets the view's delegates so the view calls
 * back here for refresh, click, double click, sound, scaling and effects. Create is the refresh
 * entry point: it stores the caller's UtilItemParam in mParam, and nearly every other method reads
 * that shared field, so Create must run before clicks, count refreshes or tag refreshes act on
 * real data. Item-change and money-change broadcasts recompute the count label. Effects that
 * finish loading later are cached in dictionaries, and the effect pool is destroyed when the bound
 * view is destroyed.
 */
#define USE_HOTFIX
using System;
using System.Collections;
using System.Collections.Generic;
using DataLibrary;
using DG.Tweening;
using InterMsg;
using static GarteRel.StaticData;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Holds no view until Awake binds one, so one instance serves exactly one PubItemView for its
    /// lifetime. State that lasts across refreshes lives in the fields: the current parameters,
    /// cached effect objects, the star sprites and the double-click wait flag.
    /// </summary>
    public class PubItemInitLogic
    {
        /// <summary>
        /// UI参数类UtilItemParam.cs
        /// </summary>
        private UtilItemParam mParam;

        /// <summary>
        /// UI脚本PubItemView.cs
        /// </summary>
        private PubItemView pubItemInit;

        /// <summary>
        /// 模型物体
        /// </summary>
        private GameObject mShenHunItem = null;

        /// <summary>
        /// 模型物体上的粒子发射器，用于裁剪粒子
        /// </summary>
        private ParticleSystemClipper mParticleSystemClipper;

        /// <summary>
        /// 双击带按钮列表的物品不会触发响应，在这里等一下判断双击
        /// </summary>
        private Coroutine mWaitForDbClickCor = null;

        /// <summary>
        /// 打开按钮列表等待
        /// </summary>
        private bool mIsNeedWaitForDoubleClick = false;

        /// <summary>
        /// Effects requested through PlayEffect, keyed by effect name. The dictionary is created
        /// the first time PlayEffect runs, filled only from load callbacks, and its objects are
        /// destroyed and the map cleared in OnDestroy.
        /// </summary>
        private Dictionary<string, GameObject> effectPool;

        /// <summary>
        /// Star sprites for the harden display, collected once in Awake in star_grid child order
        /// and handed to InterItemDef.SetHardenLevel on every Create.
        /// </summary>
        private List<UISprite> starList = new List<UISprite>();

        /// <summary>
        /// Harden-tier effects keyed by their full effect name. An entry is added only when a load
        /// finishes. Create hides every entry first and then shows the one for the current tier, so
        /// a reused slot never keeps the previous item's tier effect visible.
        /// </summary>
        private Dictionary<string, GameObject> hardenLvEffectDic = new Dictionary<string, GameObject>();

        /// <summary>
        /// Registers on the global dispatcher as soon as the object exists. The string messages go
        /// to every live instance, which is why Awake and the click handlers compare the incoming
        /// view with the bound one. The listeners stay until OnDestroy runs for the bound view.
        /// </summary>
        public PubItemInitLogic()
        {
            MsgDispatch.AddListener("pubItemInit_Awake", Awake);
            MsgDispatch.AddListener("pubItemInit_RefreshTag", RefreshTag);
            // The numeric messages 1000003 and 175 both end in SetNum, through Process_Item_Change
            // and Process_Money_Change, so the count label follows inventory and currency updates
            // without a full Create.
            MsgDispatch.AddListener(1000003, Process_Item_Change);
            MsgDispatch.AddListener(175, Process_Money_Change);
        }

        /// <summary>
        /// 重置
        /// </summary>
        private void Reset()
        {
            // Blanks the slot when Create gets a type id of 0 or less. It hides the tip, bind
            // marker, count and tag, clears the name, turns the collider back on and sets the
            // background to the quality-0 sprite. Create returns right after calling this, so
            // icon, stars and effects are not touched.
            if (pubItemInit != null)
            {
                pubItemInit.otherTip1_go.AFHide();
                pubItemInit.bind_go.AFHide();
                pubItemInit.itemName_lbl.text = "";
                pubItemInit.num_go.AFHide();
                pubItemInit.mCollider.enabled = true;
                pubItemInit.quaBg_spr.spriteName = EquipUtil.GetQualityBgSprName(0);
                pubItemInit.tag_spr.gameObject.AFHide();
            }
        }

        /// <summary>
        /// 在存取脚本数据前调用这个方法绑定对应的脚本
        /// </summary>
        /// <param name="param">跟这个脚本绑定的UI脚本</param>
        private void Awake(object param)
        {
            // Only the first awake broadcast binds; later broadcasts from other views are ignored
            // because pubItemInit is already set. Binding must happen before Create, because
            // Create returns at once while no view is bound. The delegates assigned here are the
            // only route from the view's input and lifecycle events into this class.
            if (pubItemInit == null)
            {
                pubItemInit = (PubItemView)param;
                pubItemInit.LogicOnDestroy = OnDestroy;
                pubItemInit.LogicCreate = Create;
                pubItemInit.LogicOn_Click = On_Click;
                pubItemInit.LogicOn_DoubleClick = On_DoubleClick;
                pubItemInit.LogicClickSound = ClickSound;
                pubItemInit.LogicScaleToMin = ScaleToMin;
                pubItemInit.LogicCreateGodHoodEffect = CreateGodHoodEffect;
                pubItemInit.TryPlayEffect = PlayEffect;
                // Enumerating a Transform visits only its direct children, in hierarchy order. A
                // child without a UISprite adds a null entry, so the list keeps the same length
                // and order as the grid.
                foreach (Transform tf in pubItemInit.star_grid.transform)
                {
                    starList.Add(tf.GetComponent<UISprite>());
                }
            }
        }

        /// <summary>
        /// 该UI销毁时调用该方法
        /// </summary>
        /// <param name="param"></param>
        private void OnDestroy(object param)
        {
            // Runs only when the view being destroyed is the bound one. The teardown removes all
            // four listeners, destroys any model object and destroys every pooled effect, then
            // clears the pool so it no longer holds those objects.
            if (pubItemInit == (PubItemView)param)
            {
                MsgDispatch.RemoveListener("pubItemInit_Awake", Awake);
                MsgDispatch.RemoveListener("pubItemInit_RefreshTag", RefreshTag);
                MsgDispatch.RemoveListener(1000003, Process_Item_Change);
                MsgDispatch.RemoveListener(175, Process_Money_Change);
                if (null != mShenHunItem)
                {
                    UnityEngine.Object.Destroy(mShenHunItem);
                    mShenHunItem = null;
                }

                //手动销毁特效池
                if (effectPool != null && effectPool.Count > 0)
                {
                    // Each value is destroyed before Clear, because clearing only drops the
                    // references and leaves the objects alive in the scene.
                    foreach (var kvp in effectPool)
                    {
                        UnityEngine.Object.Destroy(kvp.Value);
                    }
                    effectPool.Clear();
                }

            }
        }

        /// <summary>
        /// 每次刷新界面调用的方法
        /// </summary>
        /// <param name="param"></param>
        public void Create(object param)
        {
            // The `!pubItemInit` test uses UnityEngine.Object's bool conversion, so it also
            // returns when the view has been destroyed but the reference is still set. Any model
            // object from the previous refresh is removed before the new parameters take effect.
            if (!pubItemInit) return;
            if (null != mShenHunItem)
            {
                UnityEngine.Object.Destroy(mShenHunItem);
                mShenHunItem = null;
            }
            //param是UI参数类，具体见“UtilItemParam”类，这里是将UI参数类赋值在该类的成员变量中
            mParam = (UtilItemParam)param;

            //设置物体找父脚本、位置
            this.pubItemInit.transform.parent = mParam.mParent;
            this.pubItemInit.transform.localScale = (mParam.mLocalScale);
            this.pubItemInit.transform.localPosition = (mParam.mLocalPos);

            // A type id of 0 or less means an empty slot. Reset runs and the method ends, which
            // also skips the quality effect and the other-tip toggle at the end.
            if (mParam.mTypeID <= 0)
            {
                Reset();
                return;
            }
            // Caller-supplied text takes priority over the computed count. Without it, SetNum
            // picks the bag or count format; either way, ShowUpgrade and ShowGodPowerEquipPhase
            // may overwrite num_lbl later in this method.
            if (mParam.showText != null)
            {
                this.pubItemInit.num_go.AFShow();
                this.pubItemInit.num_lbl.text = mParam.showText;
            }
            else
            {
                this.SetNum();
            }

            this.pubItemInit.mCollider.enabled = mParam.CanClick;

            // Harden level stays 0 when no item is found, which leaves every star off and loads no
            // tier effect. When mItem is null, the item is looked up in the main character's items
            // by mPos. The stored values are objects, hence the cast.
            int harden = 0;
            InterItem item = mParam.mItem;
            if (item == null)
            {
                object iParam = null; if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(mParam.mPos, out iParam))
                {
                    item = (InterItem)iParam;
                }
            }

            // Every cached tier effect is hidden before the current tier is decided. Otherwise a
            // slot reused for a different item would still show the old tier.
            foreach (GameObject go in hardenLvEffectDic.Values)//开始设为不显示
            {
                go.AFHide();
            }

            if (item != null)
            {
                // Priority of the harden source: another player's role id uses the other-player
                // lookup, otherwise the local hardenNodeDic entry for the position is used if
                // present. A non-null otherIg then overrides both with the other-player lookup.
                // Element 0 of the returned array is used as the level.
                if (mParam.playerRoleId > 0 && mParam.playerRoleId != Global.mInterClient.mMainCharacter.roleID)
                {
                    harden = EquipUtil.GetOtherPlayerEquipHardenLvAndProgress(item.mPosition)[0];
                }
                else if (ModelManager.Instance.Get<EquipUpgradeViewData>().hardenNodeDic.ContainsKey(item.mPosition))
                {
                    harden = ModelManager.Instance.Get<EquipUpgradeViewData>().hardenNodeDic[item.mPosition].nLevel;
                }
                if (mParam.otherIg != null)
                {
                    harden = EquipUtil.GetOtherPlayerEquipHardenLvAndProgress(item.mPosition)[0];
                }
                // The tier rounds down to a multiple of three. For harden 3, 4 or 5 the name ends
                // in 3; for harden 7 it becomes (7/3)*3 = 6; for harden 10 it becomes 9. Levels
                // below 3 get no tier effect.
                if (mParam.ShowHardenLvEffect && harden >= 3)
                {
                    string effectName = StringHelper.BuildString("cuilianxingjitubiao_", ((harden / 3) * 3).ToString(), "_effect");
                    // A cached effect is shown at once. Otherwise a load is requested and the
                    // result shows up only when its callback runs, after Create has returned.
                    if (hardenLvEffectDic.ContainsKey(effectName))
                    {
                        hardenLvEffectDic[effectName].AFShow();
                    }
                    else
                    {
                        UIEffectParam param1 = new UIEffectParam();
                        param1.effectName = effectName;
                        param1.uiCenterSprite = pubItemInit.effect_tf.GetComponent<UISprite>();
                        param1.parentTf = pubItemInit.effect_tf;
                        // If two loads for the same name are requested before either finishes, the
                        // later callback finds the key already present and destroys its own
                        // object, so the dictionary keeps exactly one instance per name.
                        // effectName is captured separately for each call.
                        param1.loadDoneAction = (go) =>
                        {
                            if (hardenLvEffectDic.ContainsKey(effectName))
                            {
                                UnityEngine.Object.Destroy(go);
                            }
                            else
                            {
                                hardenLvEffectDic.Add(effectName, go);
                            }
                        };
                        UIEffectManager.Instance.LoadUIEffect(param1);
                    }
                }

            }

            // Called even when no item was found; harden is then 0.
            InterItemDef.SetHardenLevel(starList, harden);
            ShowBind(item);
            if (mParam.IsShowDressFlag)
            {
                ShowDressFlag(item);
            }

            // ShowUpgrade and then ShowGodPowerEquipPhase write into num_lbl after SetNum. For
            // example, an item with upgrade count 5 shows "+5" instead of its count, and a
            // god-power phase tip replaces that in turn when it applies.
            ShowUpgrade(item);

            ShowGodPowerEquipPhase(mParam.mTypeID);

            // SetActive is called only when the state actually changes. ShowBagTag below shows the
            // tag object again whenever IsBagItem is set, even if ShowTag is false.
            if (this.pubItemInit.tag_spr.gameObject.activeSelf != mParam.ShowTag)
            {
                this.pubItemInit.tag_spr.gameObject.SetActive(mParam.ShowTag);
            }

            // ShowBagTag reads mParam.mItem's position and DB fields, so bag items are expected to
            // come with mItem set.
            if (this.mParam.IsBagItem)
            {
                this.ShowBagTag();
            }
            if (mParam.ShowTag)
            {
                ShowTag(mParam.mTypeID, mParam.TargetPos, item);
            }

            // Indexing mItemDesp2 throws KeyNotFoundException for an unknown type id. In that case
            // the name, quality background, icon, grey state, pop-in and scroll binding are all
            // skipped and only an error is logged; the quality effect and tip state after the
            // catch still run.
            try
            {
                InterItemDef iDef = InterClient.mItemDesp2[mParam.mTypeID];
                if (mParam.ShowItemName)
                {
                    this.ShowItemName(iDef);
                }
                //设置品阶
                if (mParam.ShowQualityBg)
                {
                    // A shown background gets full alpha and the sprite for the item's quality. A
                    // hidden background keeps its object active but is given alpha argument 1
                    // instead of 255.
                    this.pubItemInit.quaBg_spr.color = AFUtil.BuildColor(255, 255, 255, 255);
                    EquipUtil.SetItemQua(this.pubItemInit.quaBg_spr, iDef._DB._quality);
                }
                else
                {
                    this.pubItemInit.quaBg_spr.color = AFUtil.BuildColor(255, 255, 255, 1);
                }

                // A missing icon name is filled from the table's icon id and written back into
                // mParam, so later refreshes that use the same parameter object reuse it.
                // SetSprite is skipped when the sprite object's name already equals the icon name.
                if (string.IsNullOrEmpty(mParam.IconName))
                {
                    mParam.IconName = iDef._DB._icon_id.ToString();
                }
                if (!pubItemInit.icon_sprite.name.Equals(mParam.IconName))
                {
                    DynamicIconAtlasManager._instance.SetSprite(mParam.IconName, this.pubItemInit.icon_sprite);
                }


                //设置物体是否设置成灰色
                Global.SetGrey(this.pubItemInit.icon_sprite, mParam.IsSetGrey);
                // The grey state of the icon and background follows IsSetGrey on every refresh.
                // SetNum may override it when IsFreshGrey is set.
                Global.SetGrey(this.pubItemInit.quaBg_spr, mParam.IsSetGrey);

                //缩放效果
                if (this.pubItemInit.transform.localScale == new Vector3(0.1f, 0.1f, 0.1f))
                {
                    // Pop-in for slots the caller placed at scale 0.1; Unity's Vector3 equality is
                    // approximate, so near-0.1 values match too. The slot grows to 1.2 times
                    // Anim2Scale over 0.4 s, then ScaleToMin eases it back. With Anim2Scale
                    // (1,1,1) the scale goes 0.1 → 1.2 → 1.0.
                    this.pubItemInit.transform.DOScale(new Vector3(mParam.Anim2Scale.x * 1.2f,
                        mParam.Anim2Scale.y * 1.2f, mParam.Anim2Scale.z * 1.2f), 0.4f).SetEase(Ease.InOutCubic).OnComplete(
                        () =>
                        {
                            ScaleToMin(this.pubItemInit);
                        });
                }

                //绑定
                if (mParam.secondScrollView != null)
                {
                    // The background carries at most two UIDragScrollView components, and only the
                    // second one is bound to secondScrollView. With none, one is added. With one
                    // pointing elsewhere, a second is added. With one already pointing at
                    // secondScrollView, nothing changes. With two, the second is retargeted.
                    UIDragScrollView[] sds = this.pubItemInit.quaBg_spr.GetComponents<UIDragScrollView>();
                    if (sds.Length < 2)
                    {
                        if (sds.Length == 0 || sds[0].scrollView != mParam.secondScrollView)
                        {
                            this.pubItemInit.quaBg_spr.gameObject.AddComponent<UIDragScrollView>().scrollView = mParam.secondScrollView;
                        }
                    }
                    else
                    {
                        if (sds[1].scrollView != mParam.secondScrollView)
                        {
                            sds[1].scrollView = mParam.secondScrollView;
                        }
                    }
                }

            }
            catch (KeyNotFoundException)
            {
                // The missing type id is logged; after the catch, the refresh continues with the
                // quality effect.
                LoggerHelper.Error("物品表不存在id：" + mParam.mTypeID);
            }
            // Runs after the try block whether or not the type lookup failed. The other-tip object
            // is set last, straight from mParam.
            ShowQualityEffect(mParam);            
            pubItemInit.otherTip1_go.SetActive(mParam.otherTipState1);
        }
        /// <summary>
        /// Prefix of the child names under quaEff_tf; the quality number is appended, so quality 4
        /// looks for "quaEff_4".
        /// </summary>
        private const string qualityEffName = "quaEff_";

        /// <summary>
        /// Maps child name to child object under quaEff_tf. It is rebuilt by InitQualityEffObjs on
        /// every quality-effect refresh.
        /// </summary>
        private Dictionary<string, GameObject> qualityEffObjs = new Dictionary<string, GameObject>();
        /// <summary>
        /// Scans the direct children of quaEff_tf on each call, so children added since the last
        /// refresh are picked up. When several children share a name, the last one scanned wins.
        /// </summary>
        private void InitQualityEffObjs()
        {
            int childCount = pubItemInit.quaEff_tf.childCount;
            for (int i = 0; i < childCount; i++)
            {
                Transform childTransform = pubItemInit.quaEff_tf.GetChild(i);
                if (childTransform != null)
                {
                    string childName = childTransform.gameObject.name;
                    if (!qualityEffObjs.ContainsKey(childName))
                    {
                        qualityEffObjs.Add(childName, childTransform.gameObject);
                    }
                    else
                    {
                        qualityEffObjs[childName] = childTransform.gameObject;
                    }
                }
            }
        }

        /// <summary>
        /// Every known quality effect is hidden before at most one is shown again, so an earlier
        /// item's effect never stays on.
        /// </summary>
        private void HideAllQualityEffObjs()
        {
            foreach (var kvp in qualityEffObjs.Values)
            {
                kvp.AFHide();
            }
        }

        /// <summary>
        /// 展示 品阶特效
        /// </summary>
        private void ShowQualityEffect(UtilItemParam param = null)
        {
            // Quality falls back to 0 when the type id has no definition, giving "quaEff_0". The
            // chosen child is shown only if it exists, is not destroyed, and
            // ConfirmIsShowQualityEffect allows it.
            InitQualityEffObjs();
            HideAllQualityEffObjs();
            int quality = 0;
            InterItemDef itemDef;
            if (InterClient.mItemDesp2.TryGetValue(param.mTypeID,out itemDef))
            {
                quality = itemDef._DB._quality;
            }
            string effName = StringHelper.BuildString(qualityEffName, quality.ToString());
            if (qualityEffObjs.ContainsKey(effName) && qualityEffObjs[effName] != null)
            {
                if (ConfirmIsShowQualityEffect(param))
                {
                    qualityEffObjs[effName].AFShow();
                }
            }
        }

        /// <summary>
        /// 是否需要显示 品阶效创
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private bool ConfirmIsShowQualityEffect(UtilItemParam param)
        {
            // Repeats Create's item and harden lookup. The result is false exactly when an item
            // resolves and ShowHardenLvEffect is set, because the second check covers every case
            // of the first. With no item, or with the flag off, it returns true.
            bool isShow = true;
            if (param == null)
            {
                isShow = true;
            }
            else
            {
                int harden = 0;
                InterItem item = param.mItem;
                if (item == null)
                {
                    object iParam = null;
                    if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(param.mPos, out iParam))
                    {
                        item = (InterItem)iParam;
                    }
                }
                if (item != null)
                {
                    if (param.playerRoleId > 0 && param.playerRoleId != Global.mInterClient.mMainCharacter.roleID)
                    {
                        harden = EquipUtil.GetOtherPlayerEquipHardenLvAndProgress(item.mPosition)[0];
                    }
                    else if (ModelManager.Instance.Get<EquipUpgradeViewData>().hardenNodeDic.ContainsKey(item.mPosition))
                    {
                        harden = ModelManager.Instance.Get<EquipUpgradeViewData>().hardenNodeDic[item.mPosition].nLevel;
                    }

                    if (param.otherIg != null)
                    {
                        harden = EquipUtil.GetOtherPlayerEquipHardenLvAndProgress(item.mPosition)[0];
                    }
                    if (param.ShowHardenLvEffect && harden >= 3)
                    {
                        isShow = false;
                    }

                    if (param.ShowHardenLvEffect)
                    {
                        isShow = false;
                    }
                }
            }
            return isShow;
        }

        /// <summary>
        /// 播放特效
        /// </summary>
        /// <param name="param"></param>
        void PlayEffect(System.Object param)
        {
            // Triggered by the view with its tryPlayEffectName set. It ignores calls from other
            // views and calls with an empty name. The pool dictionary is created on first use.
            PubItemView itemInitData = (PubItemView)param;
            if (itemInitData != this.pubItemInit)
            {
                return;
            }
            if (string.IsNullOrEmpty(itemInitData.tryPlayEffectName))
            {
                return;
            }

            if (effectPool == null)
            {
                effectPool = new Dictionary<string, GameObject>();
            }
            //1 设置不显示特效
            foreach (var kvp in effectPool)
            {
                // The requested effect, if already pooled, has AFHideShow called on it, and every
                // other pooled effect is hidden. This way only one pooled effect stays visible.
                if (kvp.Key == itemInitData.tryPlayEffectName)
                {
                    kvp.Value.AFHideShow();//已有的特效显示
                }
                else
                {
                    kvp.Value.AFHide();
                }
            }

            //== 2 初始化参数
            UISprite sprite = itemInitData.effectParent_tf.GetComponent<UISprite>();
            // Loaded effects are parented under this same transform, so clearing its children also
            // destroys objects that effectPool still references. The load callback below then
            // stores the new instance for the requested name.
            if (sprite.transform.childCount > 0)
            {
                NGUITools.DestroyChildren(sprite.transform);
            }
            itemInitData.effectParent_tf.gameObject.AFShow();
            UIEffectParam param1 = new UIEffectParam();
            param1.effectName = itemInitData.tryPlayEffectName;
            param1.uiCenterSprite = sprite;
            param1.parentTf = sprite.transform;
            // The callback reads tryPlayEffectName when the load finishes, not when it is
            // requested. It adds a new key or replaces the stored object, and calls AFHideShow on
            // a replacement.
            param1.loadDoneAction = (go) =>
            {
                if (!effectPool.ContainsKey(itemInitData.tryPlayEffectName))
                {
                    effectPool.Add(itemInitData.tryPlayEffectName, go);
                }
                else
                {
                    effectPool[itemInitData.tryPlayEffectName] = go;//刷新gameObject，因为这时候加载该特效的gameObject已经实例化了，所以需要赋值
                    effectPool[itemInitData.tryPlayEffectName].AFHideShow();
                }
            };
            //== 3 加载特效
            UIEffectManager.Instance.LoadUIEffect(param1);
        }


        /// <summary>
        /// 检查是否双击
        /// </summary>
        /// <returns></returns>
        IEnumerator WaitforDoubleClick()
        {
            // Started by On_Click on the first tap of four-system equipment. After the cached
            // delay, if a second tap has not cleared the flag, the tap is treated as a single
            // click and opens the normal tip.
            yield return WaitForSecondsCache.WaitForSeconds_03;
            if (mIsNeedWaitForDoubleClick)
            {
                mIsNeedWaitForDoubleClick = false;
                ShowClick();
            }
        }

        /// <summary>
        /// 刷新界面时调用该方法来生成模型或者停止播放
        /// </summary>
        /// <param name="param"></param>
        private void CreateGodHoodEffect(object param)
        {
            // Never creates a model. It only destroys the current model object when the table's
            // resource name for the type differs from the object's name. Unknown type ids and
            // missing DB rows leave it untouched.
            if (pubItemInit == null)
            {
                return;
            }
            if (InterClient.mItemDesp2.ContainsKey(mParam.mTypeID) && InterClient.mItemDesp2[mParam.mTypeID]._DB != null)
            {
                string effectName = InterClient.mItemDesp2[mParam.mTypeID]._DB._res_name;
                if (null == this.mShenHunItem || !effectName.Equals(mShenHunItem.name))
                {
                    if (null != mShenHunItem)
                    {
                        UnityEngine.Object.Destroy(mShenHunItem);
                        mShenHunItem = null;
                    }
                }
            }
        }

        /// <summary>
        /// Lighter refresh than Create: it recomputes the bag arrow and, unlike Create, shows the
        /// tag only when an mItem object was passed in. A refresh that arrives before any Create
        /// reaches mParam while it is still unset.
        /// </summary>
        private void RefreshTag(object param)
        {
            if (pubItemInit == null)
            {
                return;
            }
            if (this.mParam.IsBagItem)
            {
                this.ShowBagTag();
            }
            if (this.mParam.ShowTag && this.mParam.mItem != null)
            {
                pubItemInit.tag_spr.gameObject.AFShow();
                ShowTag(mParam.mTypeID, mParam.TargetPos, this.mParam.mItem);
            }
        }

        /// <summary>
        /// 物品点击后，需要发消息出来，让界面其他安装同样组件的按钮自动变小的脚步
        /// </summary>
        /// <param name="param"></param>
        private void ScaleToMin(object param)
        {
            // The scale tween is eased back to exactly Anim2Scale over 0.2 s, and the view's
            // ScaleOver runs when it ends. Only the bound view reacts.
            if (this.pubItemInit != (PubItemView)param)
            {
                return;
            }
            this.pubItemInit.transform.DOScale(
                    new Vector3(
                        mParam.Anim2Scale.x,
                        mParam.Anim2Scale.y,
                        mParam.Anim2Scale.z), 0.2f).SetEase(Ease.InOutCubic).OnComplete(
                    this.pubItemInit.ScaleOver);
        }

        /// <summary>
        /// Refreshes the count after an inventory change unless the payload reports a clear-all or
        /// the slot did not opt in with freshNum.
        /// </summary>
        private void Process_Item_Change(System.Object param)
        {
            try
            {
                // A payload of another type becomes null through `as`, and the indexer then
                // throws. That exception, a missing "clientmsg" key, or an unset mParam are all
                // swallowed by the empty catch, so the count is left as it was.
                Dictionary<System.String, System.Int32> dict = param as Dictionary<System.String, System.Int32>;
                if (dict["clientmsg"] == (int)NetMsgTypeClient.CLIENTMSG_ClearAllItem)
                {
                    return;
                }
                if (!this.mParam.freshNum)
                {
                    return;
                }
                this.SetNum();
            }
            catch
            {
            }
        }

        private void Process_Money_Change(System.Object param)
        {
            // Currency changes only matter for slots that refresh their count and show it in the
            // lower label; a null mParam is checked explicitly here.
            if (this.mParam == null || !this.mParam.freshNum || !mParam.ShowNumInDown)
            {
                return;
            }
            this.SetNum();
        }

        /// <summary>
        /// Builds the count text. Bag items go to SetBagItemNum. Otherwise mZipNum is shown,
        /// shortened when shortNum is set, or replaced by a colored have/need pair. The text is
        /// written into either the name label or the count label.
        /// </summary>
        private void SetNum()
        {
            if (mParam.IsBagItem)
            {
                this.SetBagItemNum();
                return;
            }
            string numStr;
            if (mParam.shortNum)
            {
                numStr = StringHelper.GetShortNum(mParam.mZipNum);
            }
            else
            {
                numStr = mParam.mZipNum.ToString();
            }
            // Comparison format: with mComparNum 3 and mZipNum 5, the text is the not-enough color
            // code, then "3[-]/5". "[-]" ends the NGUI color, so only the first number is colored.
            // Equal or larger counts use the enough color.
            if (this.mParam.ShowComparNum)
            {
                if (this.mParam.mComparNum >= mParam.mZipNum)
                {
                    numStr = StringHelper.BuildString(
                              ColorFormatHelper.GetEnoughColorHex(true),
                              this.mParam.mComparNum,
                              "[-]/",
                              mParam.mZipNum);
                }
                else
                {
                    numStr = StringHelper.BuildString(
                              ColorFormatHelper.GetEnoughColorHex(false),
                              this.mParam.mComparNum,
                              "[-]/",
                              mParam.mZipNum);
                }
            }
            else if (this.mParam.ShowNumInBag)
            {
                string numStrInDownFormat = "";

                long numInBag = InterItemDef.GetItemNumInBag(mParam.mTypeID);

                string numStrInBag = StringHelper.GetShortNum(numInBag);
                // The owned count is looked up by type id. In the lower-label form, 12 owned of 10
                // needed gives the enough color, "12", then "[-][583E2C]/10", with the owned part
                // shortened by GetShortNum.
                if (this.mParam.ShowNumInDown)
                {
                    //格式化为 拥有的数量/需要的数量
                    numStrInDownFormat = StringHelper.BuildString("[-][583E2C]/", mParam.mZipNum);
                    numStr = StringHelper.BuildString(ColorFormatHelper.GetEnoughColorHex(numInBag >= mParam.mZipNum, true),
                                                                           numStrInBag, numStrInDownFormat);
                }
                else
                {
                    //格式化为 需要的数量/拥有的数量
                    numStrInDownFormat = StringHelper.BuildString("[-]/", mParam.mZipNum);
                    // Type ids present in CurrencyNumDic use the money shortener for the owned
                    // part. With mZipNum 0 or less, only the owned count is shown, with no color
                    // and no "/need".
                    if (Global.mInterClient.CurrencyNumDic.ContainsKey(mParam.mTypeID))
                    {
                        numStrInBag = StringHelper.GetMoneyShortNum(numInBag);
                    }

                    if (mParam.mZipNum > 0)
                    {
                        numStr = StringHelper.BuildString(ColorFormatHelper.GetEnoughColorHex(numInBag >= mParam.mZipNum),
                                                                              numStrInBag, numStrInDownFormat);
                    }

                    else
                    {
                        numStr = numStrInBag;
                    }
                }

            }
            // Grey state and collider follow the bag count. With zero or fewer owned, both sprites
            // turn grey and the collider is enabled; with one or more, they are not grey and the
            // collider is disabled.
            if (this.mParam.IsFreshGrey)
            {
                Global.SetGrey(this.pubItemInit.icon_sprite, InterItemDef.GetItemNumInBag(mParam.mTypeID) <= 0);
                Global.SetGrey(this.pubItemInit.quaBg_spr, InterItemDef.GetItemNumInBag(mParam.mTypeID) <= 0);
                this.pubItemInit.mCollider.enabled = InterItemDef.GetItemNumInBag(mParam.mTypeID) <= 0;
            }
            // In lower-label mode the text goes into itemName_lbl, the count object is turned off
            // and the name label on, since SetActive receives the negated flag.
            if (this.mParam.ShowNumInDown)
            {
                this.pubItemInit.itemName_lbl.text = numStr;

                this.pubItemInit.num_go.SetActive(!this.mParam.ShowNumInDown);
                this.pubItemInit.itemName_lbl.gameObject.SetActive(this.mParam.ShowNumInDown);
            }
            else
            {
                this.pubItemInit.num_lbl.text = numStr;
                bool showNum = false;
                // A count of exactly 1 stays hidden unless mAlwaysShowNum is set or ShowNumInBag
                // applies with a positive need. So 1 is hidden, 2 is shown, and 1 with
                // ShowNumInBag is shown.
                if (this.mParam.mZipNum > 1 || this.mParam.mAlwaysShowNum ||
                    (mParam.mZipNum > 0 && this.mParam.ShowNumInBag))//需求允许数字为1的时候不显示，必须大于1，负责不显示
                {
                    showNum = true;
                }
                if (this.pubItemInit.num_go.activeSelf != showNum)
                {
                    this.pubItemInit.num_go.SetActive(showNum);
                }
            }
        }

        /// <summary>
        /// Chooses the bag count from mItem: mZipNum if positive, else mNum if positive, else 0.
        /// Only materials and slave-awake equipment in bag, depot or treasure-depot positions with
        /// a count above 1 show a number. God-power equipment shows a phase tip, other equipment
        /// shows its required level, and everything else hides the count.
        /// </summary>
        private void SetBagItemNum()
        {
            int num = 0;
            if (mParam.mItem.mZipNum > 0)
            {
                num = mParam.mItem.mZipNum;
            }
            else if (mParam.mItem.mNum > 0)
            {
                num = mParam.mItem.mNum;
            }
            bool show = false;
            if (InterItemDef.IsMaterial(mParam.mTypeID) || InterItemDef.IsSlaveAwakeEquip(mParam.mTypeID))
            {
                if (InterItemDef.IsBagPos(mParam.mItem.mPosition) ||
                    InterItemDef.IsDepotPos(mParam.mItem.mPosition) ||
                    InterItemDef.IsTreasureDepotPos(mParam.mItem.mPosition))
                {
                    if (num > 1)
                    {
                        show = true;
                        pubItemInit.num_lbl.text = num.ToString();
                    }
                    else
                    {
                        pubItemInit.num_lbl.text = "";
                    }
                }
            }
            else if (InterItemDef.IsGodPowerEquip(mParam.mTypeID))
            {
                show = true;
                pubItemInit.num_lbl.text = Global.GetTip("G_S_M_L_I_D_2", mParam.mItem._DB._phase);
            }
            else if (InterItemDef.IsEquip(mParam.mTypeID))
            {
                show = true;
                SetEquipLv();
            }

            if (pubItemInit.num_go.activeSelf != show)
            {
                pubItemInit.num_go.SetActive(show);
            }
        }

        /// <summary>
        /// Puts the item's required level into num_lbl through a localized tip. It relies on
        /// mParam.mItem being set.
        /// </summary>
        private void SetEquipLv()
        {
            pubItemInit.num_lbl.text = Global.GetTip("G_I_E_11316", mParam.mItem._DB._need_level);
        }

        /// <summary>
        /// 响应 NGUI的OnPress() 事件
        /// </summary>
        /// <param name="param"></param>
        public void On_DoubleClick(object param)
        {
            // Uses the same guards as On_Click: the call must come from the bound view, mParam
            // must be set, and the type id must be positive, also on the item. After that it only
            // forwards to the caller's BGDoubleClick; without one, a double click does nothing
            // here.
            if (this.pubItemInit != (PubItemView)param)
            {
                return;
            }

            if (mParam == null || mParam.mTypeID <= 0 || (mParam.mItem != null && mParam.mItem.mTypeID <= 0))
            {
                return;
            }

            if (mParam.BGDoubleClick != null)
            {
                mParam.BGDoubleClick(pubItemInit);
                return;
            }
        }

        /// <summary>
        /// 响应 NGUI的OnPress() 事件
        /// </summary>
        /// <param name="param"></param>
        public void On_Click(object param)
        {
            // Order of handling: a caller BgClick wins outright. Next, four-system equipment
            // outside the strengthen and suit views goes through double-click detection. Then
            // cards and dragon beads open their own panels, and everything else reaches ShowClick.
            if (this.pubItemInit != (PubItemView)param)
            {
                return;
            }

            if (mParam == null || mParam.mTypeID <= 0 || (mParam.mItem != null && mParam.mItem.mTypeID <= 0))
            {
                return;
            }
            if (null != mParam.BgClick)
            {
                mParam.BgClick(pubItemInit);
                return;
            }

            if (mParam.UIType != UtilPubItemUIType.FourSysEqpStr &&
                mParam.UIType != UtilPubItemUIType.FourSysSuit && mParam.mItem != null)
            {
                if (EquipUtil.IsDressInFourSystemEquipPos(mParam.mItem.mPosition) ||
                    EquipUtil.IsInFourSysEquipBag(mParam.mItem.mPosition))
                {
                    // A second tap arrives while the wait flag is still set. The pending coroutine
                    // is stopped and the double-click action runs: worn equipment is taken off,
                    // bag equipment is used.
                    if (mWaitForDbClickCor != null)
                    {
                        pubItemInit.StopCoroutine(mWaitForDbClickCor);
                        mWaitForDbClickCor = null;
                    }
                    if (mIsNeedWaitForDoubleClick)
                    {
                        mIsNeedWaitForDoubleClick = false;
                        if (EquipUtil.IsDressInFourSystemEquipPos(mParam.mItem.mPosition))
                        {
                            this.DownFourSystemEquip();
                        }
                        else
                        {
                            Use_Click();
                        }
                        return;
                    }
                    else
                    {
                        // On the first tap the flag is set and the wait coroutine starts. It
                        // starts only on an object active in the hierarchy; an inactive one falls
                        // through at once to the card, bead or tip handling below.
                        if (pubItemInit.gameObject.activeInHierarchy)
                        {
                            mIsNeedWaitForDoubleClick = true;
                            mWaitForDbClickCor = pubItemInit.StartCoroutine(
                                WaitforDoubleClick());
                            return;
                        }
                    }
                }
            }

            if (InterItemDef.IsCardItemTypeId(mParam.mTypeID))
            {
                UIManager.GetInstance().Open("cardinfo", mParam.mTypeID, 0, null);
            }
            else if (InterItemDef.IsDragonBeadID(mParam.mTypeID))
            {
                UIManager.GetInstance().Open("dragonbeadtips", mParam.mTypeID, 0, null);
            }
            else
            {
                ShowClick();
            }
        }

        private void ShowClick()
        {
            // The parent's name is split on underscores. A parent name containing "AuctionItem"
            // marks an auction entry, and the segment after the first underscore becomes the
            // consignment id; for example "AuctionItem_1234" gives 1234.
            string[] splitedAuctionItemName = pubItemInit.transform.parent != null
                ? pubItemInit.transform.parent.name.Split(new char[] { '_' })
                : null;

            string auctionItemPrefab = pubItemInit.transform.parent != null
                ? pubItemInit.transform.parent.name
                : null;

            // For auction entries the normal tip is never shown. A cached consignment item
            // triggers the local auction messages. When nothing is cached, the id is requested
            // over the "consign" channel and the expected panel state is queued so the reply can
            // be routed.
            if (auctionItemPrefab != null && auctionItemPrefab.IndexOf("AuctionItem") >= 0
                && splitedAuctionItemName != null && splitedAuctionItemName.Length > 0)
            {
                int auctItemID = StringExpand.AFToInt(splitedAuctionItemName[1], 0);
                Dictionary<long, InterMsg.InterItem> cItems = Global.mInterClient.mConsignEquipInfoMsgTb;
                if (cItems != null)
                {
                    InterItem temp = null;
                    if (cItems.TryGetValue(auctItemID, out temp))
                    {
                        MsgDispatch.SendMsg("AuctionSheleve_SetClickUpItemBtn", true);
                        MsgDispatch.SendMsg("Auction_ShowItemTips", auctItemID);
                    }
                    else
                    {
                        ConsignmentAuction.CSMsg_Get_Item_Info cMsg = new ConsignmentAuction.CSMsg_Get_Item_Info();
                        cMsg.dConsignmentItemID = auctItemID;
                        Global.mInterClient.mReqAuctionDataPanelState.Add(AuctionUIPanelState.PLAYER_ITEM_INFO);
                        Global.SendLuaMsg<ConsignmentAuction.CSMsg_Get_Item_Info>(
                                                                               "consign", 1000, cMsg);
                    }
                }
                else
                {
                    ConsignmentAuction.CSMsg_Get_Item_Info cMsg = new ConsignmentAuction.CSMsg_Get_Item_Info();
                    cMsg.dConsignmentItemID = auctItemID;
                    Global.mInterClient.mReqAuctionDataPanelState.Add(AuctionUIPanelState.PLAYER_ITEM_INFO);
                    Global.SendLuaMsg<ConsignmentAuction.CSMsg_Get_Item_Info>(
                                                                           "consign", 1000, cMsg);
                }
                return;
            }
            // With ShowSelect, an owned item opens the item tip with an action-button list. A bare
            // type id opens a type-only tip. The CallBackTarget notification afterwards runs
            // regardless of ShowSelect.
            if (this.mParam != null)
            {
                if (this.mParam.ShowSelect)
                {
                    if (this.mParam.mItem != null)
                    {
                        LoggerHelper.Debug("穿戴位置==mPosition-->" + this.mParam.mItem.mPosition);
                        Dictionary<string, object> _openParam = new Dictionary<string, object>();
                        _openParam.Add("ItemHaveNum", this.mParam.haveNum);
                        _openParam.Add("interitem", this.mParam.mItem);
                        List<UtilButtonParam> _buttons = new List<UtilButtonParam>();
                        int position = this.mParam.mItem.mPosition;
                        UtilPubItemUIType _type = this.mParam.UIType;
                        LoggerHelper.Debug("穿戴位置==UIType-->" + ((int)_type));
                        // A negative position means the item is worn, the same rule ShowDressFlag
                        // uses. Worn items get an unequip button. Items in a four-system bag get a
                        // use button only in the FourSysEqpBag view and only when the sub type is
                        // not one of the listed pet, horse or formation kinds.
                        if (EquipUtil.IsInFourSysEquipBag(position) ||
                            _type == UtilPubItemUIType.FazhenSystem || _type == UtilPubItemUIType.TraceSystem
                            || _type == UtilPubItemUIType.Cloak || _type == UtilPubItemUIType.Jade || _type == UtilPubItemUIType.FourSysWear)
                        {
                            if (position < 0)
                            {
                                UtilButtonParam down = new UtilButtonParam();//卸下四系统装备
                                down.ButtonFont = Global.GetTip("F_I_P_2");
                                down.CallBack = this.DownFourSystemEquip;
                                _buttons.Add(down);
                            }
                            else if (EquipUtil.IsInFourSysEquipBag(position))
                            {
                                itemdefDB _itemdefDB = JsonDB.Get_itemdefDB(this.mParam.mTypeID);
                                if (_itemdefDB != null)
                                {
                                    int subType = _itemdefDB._sub_type;
                                    if (subType != (int)ItemSubType.ARMOR_PET && subType != (int)ItemSubType.HORSE_SHOES &&
                                        subType != (int)ItemSubType.HORSE_WARE && subType != (int)ItemSubType.HORSE_SADDLE &&
                                        subType != (int)ItemSubType.FAZHEN1 && subType != (int)ItemSubType.FAZHEN2 && subType != (int)ItemSubType.FAZHEN3 && 
                                        _type == UtilPubItemUIType.FourSysEqpBag)
                                    {
                                        UtilButtonParam use = new UtilButtonParam();//使用四系统装备
                                        use.ButtonFont = Global.GetTip("p_10167");
                                        use.CallBack = this.Use_Click;
                                        _buttons.Add(use);
                                    }
                                }
                            }
                        }
                        // Horse equipment: a worn piece gets an unequip button, plus a harden
                        // button when system 104803 is open and the piece's position appears in
                        // the semicolon list _canHardenPos. The compose button needs system 104802
                        // open and a fusion row for the type, whether or not the piece is worn.
                        if (InterItemDef.IsHorseEquip(this.mParam.mItem.mTypeID))
                        {
                            if (position < 0)
                            {
                                UtilButtonParam down = new UtilButtonParam();//卸下战骑装备
                                down.ButtonFont = Global.GetTip("F_I_P_2");
                                down.CallBack = this.DownFourSystemEquip;
                                _buttons.Add(down);
                                if (SystemOpenUtil.CheckSystemOpen(104803) && SystemOpenUtil.CheckUIDOpen("104803"))
                                {
                                    string[] positionArr = JsonDB.Get_EquipPublicDB((int)EquipPublicType.HORSE_EQUIP_PUBLIC)._canHardenPos.Split(new char[] { ';' });
                                    for (int i = 0; i < positionArr.Length; i++)
                                    {
                                        if (position == StringExpand.AFToInt(positionArr[i], 0))
                                        {
                                            UtilButtonParam upgrade = new UtilButtonParam();//强化战骑装备
                                            upgrade.ButtonFont = Global.GetTip("Common_Harden");
                                            upgrade.CallBack = this.ShowEquipHardenPanel;
                                            _buttons.Add(upgrade);
                                            break;
                                        }
                                    }
                                }
                            }
                            if ((SystemOpenUtil.CheckSystemOpen(104802) && SystemOpenUtil.CheckUIDOpen("104802")) && JsonDB.Get_EquipFusionDB(mParam.mItem.mTypeID) != null)
                            {
                                UtilButtonParam upgrade = new UtilButtonParam();//合成战骑装备
                                upgrade.ButtonFont = Global.GetTip("M_S_P_1");
                                upgrade.CallBack = this.OpenEquipComposePanel;
                                _buttons.Add(upgrade);
                            }
                        }
                       
                        _openParam.Add("buttons", _buttons);
                        MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", _openParam);
                    }
                    else
                    {
                        Dictionary<string, object> _openParam = new Dictionary<string, object>();
                        _openParam.Add("typeid", this.mParam.mTypeID);
                        _openParam.Add("ItemHaveNum", this.mParam.haveNum);
                        InterItemDef godHoodDef;
                        // God-hood items (not their materials) open at level 1 with 0 experience.
                        // Max experience is the second semicolon field of the first "|" segment of
                        // _client_effect; for "a;500|b" that is 500. It stays 1000 when the
                        // segment has fewer fields.
                        if (InterItemDef.IsGodHood(mParam.mTypeID) && !InterItemDef.IsGodHoodMaterial(mParam.mTypeID) &&
                            InterClient.mItemDesp2.TryGetValue(mParam.mTypeID, out godHoodDef))
                        {
                            string[] clientEffects = godHoodDef._DB._client_effect.Split(new char[] { '|' });
                            int maxExp = 1000;
                            if (clientEffects.Length > 0)
                            {
                                string[] effectParams = clientEffects[0].Split(new char[] { ';' });
                                if (effectParams.Length > 1)
                                {
                                    maxExp = AFUtil.ParseInt(effectParams[1], 0);
                                }
                            }
                            _openParam.Add("level", 1);
                            _openParam.Add("curexp", 0);
                            _openParam.Add("maxexp", maxExp);
                        }
                        MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", _openParam);
                    }
                }
                // RequireReceiver makes Unity log an error when no component on the target has the
                // named method. It receives the whole parameter object.
                if (this.mParam.CallBackTarget != null)
                {
                    this.mParam.CallBackTarget.SendMessage(this.mParam.CallBackMethod, mParam, SendMessageOptions.RequireReceiver);
                }
            }
        }

        /// <summary>
        /// 显示装备锻造面板
        /// </summary>
        private void ShowEquipHardenPanel()
        {
            // Opens the harden panel of system 104803 at the item's position. Nothing happens
            // without parameters or an item.
            if (mParam != null && mParam.mItem != null)
            {
                SystemOpenUtil.OpenPanel(104803, mParam.mItem.mPosition);
            }
        }

        /// <summary>
        /// 打开战骑装备合成面板
        /// </summary>
        private void OpenEquipComposePanel()
        {
            // Opens the compose panel of system 104802 at the item's position. Nothing happens
            // without parameters or an item.
            if (mParam != null && mParam.mItem != null)
            {
                SystemOpenUtil.OpenPanel(104802, mParam.mItem.mPosition);
            }
        }

        /// <summary>
        /// Maps the bag position to a player system id. The checks are not exclusive, so when
        /// several bag tests match, the last one wins. If no test matches, systemId stays 0 and the
        /// item is used directly with system 0.
        /// </summary>
        private void Use_Click()
        {
            if (mParam.mItem != null)
            {
                int pos = mParam.mItem.mPosition;

                int systemId = 0;
                if (EquipUtil.IsInWingEquipBag(pos))
                {
                    systemId = (int)PlayerSystemId.WING;
                }

                if (EquipUtil.IsInHorseEquipBag(pos))
                {
                    systemId = (int)PlayerSystemId.HORSE;
                }
                if (EquipUtil.IsInFazhenEquipBag(pos))
                {
                    systemId = (int)PlayerSystemId.AT_FAZHEN;
                }
                if (EquipUtil.IsInTraceEquipBag(pos))
                {
                    systemId = (int)PlayerSystemId.FOOTPRINT;
                }
                if (EquipUtil.IsInJadeEquipBag(pos))
                {
                    systemId = (int)PlayerSystemId.AT_JADE;
                }
                if (EquipUtil.IsInCloakEquipBag(pos))
                {
                    systemId = (int)PlayerSystemId.CLOAK;
                }
                if (EquipUtil.IsInTrumpEquipBag(pos))
                {
                    systemId = (int)PlayerSystemId.AT_TRUMP;
                }
                if (systemId > 0)
                {
                    itemdefDB iDB = JsonDB.Get_itemdefDB(mParam.mTypeID);
                    if (iDB != null)
                    {
                        int level = 0;
                        // A missing system entry leaves level at 0. The confirmation applies only
                        // when the system level meets the table's _need_param and the item already
                        // equipped in that system slot carries a suit flag; in every other case
                        // the item is used immediately.
                        Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic.TryGetValue(systemId, out level);
                        if (level >= iDB._need_param)
                        {
                            int equipedPos = InterItemDef.GetSysEquipPosition(this.mParam.mTypeID);
                            object equipedItem = null;
                            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(equipedPos, out equipedItem))
                            {
                                if (((InterItem)equipedItem).mSuitFlag > 0)
                                {
                                    TipParam tipParam = new TipParam();
                                    tipParam.isSystemTip = true;
                                    tipParam.Title = Global.GetTip("A_U_G_P_L_10119");
                                    tipParam.Text = Global.GetTip("TIP_TAOZHUANG");
                                    tipParam.LButtonFont = Global.GetTip("C_cancel2");
                                    tipParam.RButtonFont = Global.GetTip("Sure_tip2");
                                    // The confirm callback runs later. It checks the view,
                                    // parameters and item again before using the item, while the
                                    // captured pos and systemId are still the values taken at
                                    // click time.
                                    tipParam.RCallBack = () =>
                                    {
                                        if (pubItemInit != null && mParam != null && mParam.mItem != null)
                                        {
                                            Global.mInterClient.BagUseItem(pos, this.mParam.mItem.mTypeID, 1, systemId);
                                        }
                                    };
                                    MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, false);
                                    return;
                                }
                            }
                        }
                    }
                }
                Global.mInterClient.BagUseItem(pos, this.mParam.mItem.mTypeID, 1, systemId);
            }
        }

        /// <summary>
        /// 响应[itemtips]脚本中goto的OnPress()事件。用于处理四系统界面跳往其他系统
        /// </summary>
        private void ShowGotoItem()
        {
            // Only broadcasts the goto message; the listener decides what to show.
            MsgDispatch.SendMsg("MatItemTip_Show_Goto");
        }

        /// <summary>
        /// 响应“前往丹药”的OnPress()事件，只显示灵力丹丹药/变身丹丹药/骑战丹丹药/羽翼丹丹药界面
        /// </summary>
        private void ShowFourSystemEquipPanel()
        {
            // Only broadcasts; unlike the strengthen and suit helpers it passes no tab or
            // position.
            MsgDispatch.SendMsg("ShowFourSystemEquipPanel");
        }
        /// <summary>
        /// 发送前往强化
        /// </summary>
        private void GotoSystemEquipStrong()
        {
            // If the four-system panel is already displayed, it switches to the strengthen tab for
            // this position. Otherwise it opens the panel with tag 1 and the position as clickpos.
            if (mParam.mItem != null)
            {
                if (UIManager.GetInstance().IsPanelDisplay("foursystemequippanel"))
                {
                    MsgDispatch.SendMsg("FourSystemEquipPanelData_StrongTag", mParam.mItem.mPosition);
                }
                else
                {
                    Dictionary<string, int> param = new Dictionary<string, int>();
                    param.Add("tag", 1);
                    param.Add("clickpos", this.mParam.mItem.mPosition);
                    MsgDispatch.SendMsg("ShowFourSystemEquipPanel", param);
                }
            }
        }
        /// <summary>
        /// 发送前往套装
        /// </summary>
        private void GotoSystemEquipSuit()
        {
            // Same pattern as the strengthen helper, but uses the suit tab message and tag 2.
            if (mParam.mItem != null)
            {
                if (UIManager.GetInstance().IsPanelDisplay("foursystemequippanel"))
                {
                    MsgDispatch.SendMsg("FourSystemEquipPanelData_SuitTag", mParam.mItem.mPosition);
                }
                else
                {
                    Dictionary<string, int> param = new Dictionary<string, int>();
                    param.Add("tag", 2);
                    param.Add("clickpos", this.mParam.mItem.mPosition);
                    MsgDispatch.SendMsg("ShowFourSystemEquipPanel", param);
                }
            }
        }

        /// <summary>
        /// A suit-flagged item needs confirmation before it is taken off. The confirm callback
        /// checks the view, parameters and item again and unequips the position they hold at that
        /// moment.
        /// </summary>
        private void DownFourSystemEquip()
        {
            if (mParam.mItem != null)
            {
                if (mParam.mItem.mSuitFlag > 0)
                {
                    TipParam tipParam = new TipParam();
                    tipParam.isSystemTip = true;
                    tipParam.Title = Global.GetTip("A_U_G_P_L_10119");
                    tipParam.Text = Global.GetTip("TIP_TAOZHUANG");
                    tipParam.LButtonFont = Global.GetTip("C_cancel2");
                    tipParam.RButtonFont = Global.GetTip("Sure_tip2");
                    tipParam.RCallBack = () =>
                    {
                        if (pubItemInit != null && mParam != null && mParam.mItem != null)
                        {
                            Global.mInterClient.UndressItem(mParam.mItem.mPosition);
                        }
                    };
                    MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, false);
                }
                else
                {
                    Global.mInterClient.UndressItem(mParam.mItem.mPosition);
                }
            }
        }

        /// <summary>
        /// The position and type id are captured in the confirm callback, so the destroy request
        /// uses the values passed in even if the slot is refreshed before the player confirms.
        /// </summary>
        private void DestroyClick(int position, int typeid)
        {
            TipParam tipParam = new TipParam();
            tipParam.Text = Global.GetTip("TIP_ITEM_DESTORY");
            tipParam.RCallBack = () =>
            {
                Global.mInterClient.DestoryItem(position, typeid);
            };
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, true);
        }


        /// <summary>
        /// 响应 NGUI的OnPress() 事件
        /// </summary>
        /// <param name="param"></param>
        public void ClickSound(object param)
        {
            // Plays the click sound only for the bound view.
            if (this.pubItemInit != (PubItemView)param)
            {
                return;
            }
            Global.OpenCloseSound();
        }

        /// <summary>
        /// The name is prefixed with the color code for the item's quality; font size, pivot and
        /// position all come from mParam. A null definition hides the label.
        /// </summary>
        private void ShowItemName(InterItemDef def)
        {
            if (def != null)
            {
                pubItemInit.itemName_lbl.text = $"{EquipUtil.GetEffectLabelColor(def._DB._quality)}{def._DB._name}";
                pubItemInit.itemName_lbl.fontSize = mParam.mItemNameLabelFontSize;
                pubItemInit.itemName_lbl.pivot = mParam.mItemNameLabelPivot;
                pubItemInit.itemName_lbl.transform.localPosition = mParam.mItemNamePos;

                pubItemInit.itemName_lbl.gameObject.AFShow();
            }
            else
            {
                pubItemInit.itemName_lbl.gameObject.AFHide();
            }
        }

        /// <summary>
        /// Sets the icon to a fixed 62×62 size no matter which texture is passed.
        /// </summary>
        private void LoadDone(UnityEngine.Texture tex)
        {
            this.pubItemInit.icon_sprite.SetDimensions(62, 62);
        }

        /// <summary>
        /// 显示对应的物品标志
        /// </summary>
        /// <param name="mTypeID"></param>
        /// <param name="targetPos"></param>
        /// <param name="mInterItem"></param>
        private void ShowTag(int mTypeID, int targetPos, InterItem mInterItem)
        {
            // Starts with the sprite name "null" and decides whether the player could equip the
            // item. For items that are not four-system equipment, an expired duration (0 or less),
            // a required job other than 0 that differs from the player's job, or too low a level
            // blocks it. A missing definition is swallowed by the inner catch and leaves canEquip
            // unchanged.
            try
            {
                string tag = "null";
                bool canEquip = true;
                if (!InterItemDef.IsFourSystemEquip(mTypeID))
                {
                    if (mInterItem != null && mInterItem.mDuration <= 0)
                    {
                        canEquip = false;
                    }
                    try
                    {
                        InterItemDef itemdef = InterClient.mItemDesp2[mTypeID];
                        if (itemdef._DB._need_job != 0 &&
                            itemdef._DB._need_job != Global.mInterClient.mMainCharacter.mJob)
                        {
                            canEquip = false;
                        }
                        if (!EquipUtil.IsEnoughLevelToEquip(itemdef))
                        {
                            canEquip = false;
                        }
                    }
                    catch
                    {

                    }
                }

                // An item that cannot be equipped gets "img_jinzhi". Four-system equipment instead
                // compares the system level with _need_param, and compares phase with the item
                // worn at the negated sub type; sub type 3 checks slot -3. A higher phase or an
                // empty slot gives "img_jiantou3", and an equal or lower phase hides the tag.
                if (canEquip)
                {
                    if (InterItemDef.IsEquip(mTypeID))
                    {
                        if (InterItemDef.IsFourSystemEquip(mTypeID))
                        {
                            if (mInterItem != null)
                            {
                                itemdefDB def = JsonDB.Get_itemdefDB(mTypeID);
                                if (def != null)
                                {
                                    int level = 0;

                                    if (InterItemDef.IsWingEquip(mTypeID))
                                    {
                                        Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic.TryGetValue(
                                                                                   (int)PlayerSystemId.WING, out level);
                                    }
                                    else if (InterItemDef.IsFazhenEquip(mTypeID))//法阵
                                    {
                                        Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic.TryGetValue(
                                                                                   (int)PlayerSystemId.AT_FAZHEN, out level);
                                    }
                                    else if (InterItemDef.IsTraceEquip(mTypeID))//足迹
                                    {
                                        Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic.TryGetValue(
                                                                                   (int)PlayerSystemId.FOOTPRINT, out level);
                                    }
                                    else if (InterItemDef.IsJadeEquip(mTypeID))//羽玉
                                    {
                                        Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic.TryGetValue(
                                                                                   (int)PlayerSystemId.AT_JADE, out level);
                                    }
                                    else if (InterItemDef.IsCapeEquip(mTypeID))
                                    {
                                        Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic.TryGetValue(
                                                                                   (int)PlayerSystemId.CLOAK, out level);
                                    }
                                    else if (InterItemDef.IsTrumpEquip(mTypeID))
                                    {
                                        Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic.TryGetValue(
                                                                                   (int)PlayerSystemId.AT_TRUMP, out level);
                                    }
                                    if (level < def._need_param)
                                    {
                                        tag = "img_jinzhi";
                                    }
                                    else
                                    {
                                        int posInSystem = -def._sub_type;
                                        object equiped = null;
                                        if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(posInSystem,
                                                                                                  out equiped))
                                        {
                                            itemdefDB def2 = JsonDB.Get_itemdefDB(((InterItem)equiped).mTypeID);
                                            if (def2 != null && def2._phase < def._phase)
                                            {
                                                tag = "img_jiantou3";
                                            }
                                            else
                                            {
                                                this.pubItemInit.tag_spr.gameObject.AFHide();
                                            }
                                        }
                                        else
                                        {
                                            tag = "img_jiantou3";
                                        }
                                    }
                                }
                            }
                            else
                            {
                                this.pubItemInit.tag_spr.gameObject.AFHide();
                            }
                        }
                        else
                        {
                            // Ordinary equipment is compared with the item at targetPos. The
                            // indexer throws when nothing is there, and the outer catch then
                            // leaves the tag sprite unchanged. Table combat values decide first;
                            // only when they are equal are the instance values compared, and a
                            // full tie keeps "null".
                            InterItem equipInBody = (InterItem)Global.mInterClient.mMainCharacter.mItems[targetPos];

                            InterItemDef def = InterClient.mItemDesp2[mTypeID];
                            InterItemDef def2 = InterClient.mItemDesp2[equipInBody.mTypeID];
                            if (def2._DB._combat_effectiveness != def._DB._combat_effectiveness)
                            {
                                if (def._DB._combat_effectiveness > def2._DB._combat_effectiveness)
                                {
                                    tag = "img_jiantou3";
                                }
                                else
                                {
                                    tag = "img_jiantou4";
                                }
                            }
                            else if (mInterItem != null)
                            {
                                if (mInterItem.mComat_effectiveness > equipInBody.mComat_effectiveness)
                                {
                                    tag = "img_jiantou3";
                                }
                                else if (mInterItem.mComat_effectiveness < equipInBody.mComat_effectiveness)
                                {
                                    tag = "img_jiantou4";
                                }
                            }
                        }
                    }
                }
                else
                {
                    tag = "img_jinzhi";
                }
                this.pubItemInit.tag_spr.spriteName = (tag);
                // The two arrow sprites get a fixed 20×22 size; any other sprite, "null" included,
                // takes its native size.
                if (tag == "img_jiantou3" || tag == "img_jiantou4")
                {
                    this.pubItemInit.tag_spr.SetDimensions(20, 22);
                }
                else
                {
                    this.pubItemInit.tag_spr.MakePixelPerfect();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 显示优劣箭头
        /// </summary>
        /// <param name="param"></param>
        public void ShowBagTag(object param = null)
        {
            // Type ids from 160001 to 169999 get the "null" sprite and nothing else; the tag
            // object is not shown here. Job and level are checked only for items in bag, depot or
            // treasure-depot positions, and only those checks can give "img_jinzhi".
            if (mParam.mTypeID >= 160001 &&
                mParam.mTypeID <= 169999)
            {
                pubItemInit.tag_spr.spriteName = "null";
                return;
            }
            string tag = "null";
            bool canEquip = true;
            if (InterItemDef.IsBagPos(mParam.mItem.mPosition) ||
                InterItemDef.IsDepotPos(mParam.mItem.mPosition) ||
                InterItemDef.IsTreasureDepotPos(mParam.mItem.mPosition))
            {
                if (mParam.mItem._DB._need_job != 0 &&
                        mParam.mItem._DB._need_job != Global.mInterClient.mMainCharacter.mJob)
                {
                    canEquip = false;
                }
                if (!EquipUtil.IsEnoughLevelToEquip(InterClient.mItemDesp2[mParam.mTypeID]))
                {
                    canEquip = false;
                }


            }
            if (canEquip)
            {
                // Spirit equipment needs reborn level at least _need_param, or the tag stays
                // "null". Then quality is compared with the equipped piece, and item id breaks a
                // tie. For example, quality 3 worn against quality 5 here gives the up arrow
                // "img_jiantou3". An empty slot also gives the up arrow.
                if (InterItemDef.IsSpiritEquip(mParam.mTypeID))
                {
                    if (Global.mInterClient.mMainCharacter.mRebornLevel >= mParam.mItem._DB._need_param)
                    {
                        int posInSystem = InterItemDef.GetSpiritEquipPosition(this.mParam.mTypeID);
                        object equipedItem = null;
                        if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(posInSystem, out equipedItem))
                        {
                            var item_temp = equipedItem as InterItem;
                            if (item_temp != null)
                            {
                                InterItemDef itemDef2;
                                if (InterClient.mItemDesp2.TryGetValue(item_temp.mTypeID, out itemDef2) && itemDef2 != null)
                                {
                                    if (itemDef2._DB._quality < mParam.mItem._DB._quality)
                                    {
                                        tag = "img_jiantou3";
                                    }
                                    else if (itemDef2._DB._quality > mParam.mItem._DB._quality)
                                    {
                                        tag = "img_jiantou4";
                                    }
                                    else if (itemDef2._DB._item_id < mParam.mTypeID)
                                    {
                                        tag = "img_jiantou3";
                                    }
                                    else if (itemDef2._DB._item_id > mParam.mTypeID)
                                    {
                                        tag = "img_jiantou4";
                                    }
                                }
                            }
                        }
                        else
                        {
                            tag = "img_jiantou3";
                        }
                    }
                }
                else if (InterItemDef.IsEquip(mParam.mTypeID))
                {
                    // Finds the matching worn slot for horse, god-power or ordinary equipment. An
                    // empty slot or an unknown worn type gives the up arrow.
                    int posInEquiped = 0;
                    if (InterItemDef.IsHorseEquip(mParam.mTypeID))
                    {
                        posInEquiped = InterItemDef.GetHorseEquipPosition(mParam.mTypeID);
                    }
                    else if (InterItemDef.IsGodPowerEquip(mParam.mTypeID))
                    {
                        posInEquiped = InterItemDef.GetGodPowerEquipPos(mParam.mItem._DB._sub_type);
                    }
                    else
                    {
                        posInEquiped = InterItemDef.GetEquipPosition(mParam.mTypeID);
                    }

                    object equipedItem = null;
                    if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(posInEquiped, out equipedItem))
                    {
                        var item_temp = equipedItem as InterItem;
                        if (item_temp != null)
                        {
                            InterItemDef itemdefTemp;
                            if (InterClient.mItemDesp2.TryGetValue(item_temp.mTypeID, out itemdefTemp))
                            {
                                // God-power pieces compare instance combat values. Other equipment
                                // prefers the server value when it is positive and otherwise uses
                                // the table value. For example, worn server 0 with table 500
                                // against bag server 650 gives 650 > 500, so the up arrow is
                                // shown.
                                if (InterItemDef.IsGodPowerEquip(mParam.mTypeID))
                                {
                                    if (item_temp.mComat_effectiveness < mParam.mItem.mComat_effectiveness)
                                    {
                                        tag = "img_jiantou3";
                                    }
                                    else if (item_temp.mComat_effectiveness > mParam.mItem.mComat_effectiveness)
                                    {
                                        tag = "img_jiantou4";
                                    }
                                    else
                                    {
                                        tag = "null";
                                    }
                                }
                                else
                                {
                                    long cebody = item_temp.serverEquipCE > 0 ? item_temp.serverEquipCE : itemdefTemp._DB._combat_effectiveness;
                                    long cebag = mParam.mItem._DB._combat_effectiveness;
                                    if (mParam.mItem != null && mParam.mItem.serverEquipCE > 0)
                                    {
                                        cebag = mParam.mItem.serverEquipCE;
                                    }

                                    if (cebody != cebag)
                                    {
                                        if (cebag > cebody)
                                        {
                                            tag = "img_jiantou3";
                                        }
                                        else
                                        {
                                            tag = "img_jiantou4";
                                        }
                                    }
                                    else
                                        tag = "null";
                                }
                            }
                            else
                            {
                                tag = "img_jiantou3";
                            }
                        }
                    }
                    else
                    {
                        tag = "img_jiantou3";
                    }
                }
            }
            else
            {
                tag = "img_jinzhi";
            }

            // Unlike ShowTag, the tag object is always shown and sized pixel-perfect, even for
            // "null". A child named "RefineIcon", if present, has its texture turned off.
            this.pubItemInit.tag_spr.spriteName = tag;
            this.pubItemInit.tag_spr.MakePixelPerfect();
            pubItemInit.tag_spr.gameObject.AFShow();

            Transform recastTf = pubItemInit.transform.Find("RefineIcon");
            if (recastTf != null)
            {
                recastTf.GetComponent<UITexture>().enabled = false;
            }
        }

        /// <summary>
        /// The bind marker is shown only for an item whose flags include Bind; a null item hides
        /// it.
        /// </summary>
        private void ShowBind(InterItem interItem)
        {
            if (interItem != null && InterItemDef.CheckItemFlag(interItem.mItemFlags, InterMsg.InterItemDef.ItemFlag.Bind))
            {
                pubItemInit.bind_go.AFShow();
            }
            else
            {
                pubItemInit.bind_go.AFHide();
            }
        }

        /// <summary>
        /// A negative position means the item is worn, so the marker is shown for it. The listed
        /// system views always hide the marker, whatever the position.
        /// </summary>
        private void ShowDressFlag(InterItem interItem)
        {
            if (interItem != null)
            {
                LoggerHelper.Debug("穿戴位置==穿戴标志==mPosition-->" + interItem.mPosition);
                pubItemInit.dressFlag_go.SetActive(interItem.mPosition < 0);
                if (mParam.UIType == UtilPubItemUIType.FazhenSystem || mParam.UIType == UtilPubItemUIType.TraceSystem
                            || mParam.UIType == UtilPubItemUIType.Cloak || mParam.UIType == UtilPubItemUIType.Jade || mParam.UIType == UtilPubItemUIType.FourSysWear)
                {
                    pubItemInit.dressFlag_go.AFHide();
                }
            }
            else
            {
                pubItemInit.dressFlag_go.AFHide();
            }
        }

        /// <summary>
        /// 强化等级
        /// </summary>
        /// <param name="mInterItem"></param>
        private void ShowUpgrade(InterItem mInterItem)
        {
            // Shows "+N" for an upgrade count above 0; for example, 5 gives "+5". A count of 0
            // leaves the label as the earlier steps set it.
            if (mParam != null && mParam.showUpgradeLevel && mInterItem != null)
            {
                int result = mInterItem.mUpgradeCount;
                if (result > 0)
                {
                    pubItemInit.num_go.AFShow();
                    pubItemInit.num_lbl.text = StringHelper.BuildString("+", result);
                }
            }
        }

        /// <summary>
        /// 显示阶数
        /// </summary>
        /// <param name="typeId"></param>
        private void ShowGodPowerEquipPhase(int typeId)
        {
            // Shown only when the flag is on, the type is god-power equipment, and its table row
            // has a phase above 0. It overwrites whatever num_lbl held before.
            itemdefDB itemDB = JsonDB.Get_itemdefDB(typeId);
            if (mParam != null && mParam.showGodPowerEquipPahse && itemDB != null && itemDB._phase > 0 && InterItemDef.IsGodPowerEquip(typeId))
            {
                pubItemInit.num_go.AFShow();
                pubItemInit.num_lbl.text = Global.GetTip("G_S_M_L_I_D_2", itemDB._phase);
            }
        }
    }
}
