/*
 * Connects an NGUI item cell to Lua-side logic. Awake initialises a Lua logic library and
 * broadcasts this view; the public entry points (create, click, double-click, sound, scale,
 * effect, god-hood effect) then store any input they need on the component and call the matching
 * delegate field. DOTween animations on the game object are ended at completion on scale-down,
 * scale end and destroy.
 */
using DG.Tweening;
using UnityEngine;
using AllaNor;
using XLua;

/// <summary>
/// 公共物品视图
/// </summary>
public class PubItemView : MonoBehaviour
{
    #region 公共属性
    public UISprite icon_spr;
    public UISprite quaEff_spr;
    public GameObject otherTip1_go;
    public Transform effect_tf;
    public UIGrid star_grid;
    public GameObject dressFlag_go;
    public GameObject num_go;
    public UISprite quaBg_spr;
    public UISprite icon_sprite;
    public GameObject bind_go;
    public UILabel num_lbl;
    public UISprite tag_spr;
    public Transform effectParent_tf;
    public UILabel itemName_lbl;

    public BoxCollider mCollider;
    public UtilItemParam itemParam;
    public Transform quaEff_tf;
    [HideInInspector]
    public string tryPlayEffectName;

    #endregion

    #region Lua注入函数

    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicCreate;
    public DataCallLogic LogicOn_DoubleClick;
    public DataCallLogic LogicOn_Click;
    public DataCallLogic LogicClickSound;
    public DataCallLogic LogicScaleToMin;
    public DataCallLogic TryPlayEffect;
    public DataCallLogic LogicCreateGodHoodEffect;

    #endregion

    private void Awake()
    {
        HotInterface.InitObject("LogicLibrary.PubItemInitLogic");
        MsgDispatch.SendMsg("pubItemInit_Awake", this, true);

        // Double-click is registered only on the quality background sprite's object, and the
        // assignment replaces any handler already set there.
        UIEventListener.Get(quaBg_spr.gameObject).onDoubleClick = On_DoubleClick;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void OnEnable()
    {
        // Runs on every enable, so the effect container starts hidden each time the item is shown
        // again.
        GameObjectExpand.AFHide(effectParent_tf.gameObject);
    }

    private void OnDestroy ()
    {
        // Tweens are finished before the destroy delegate runs, so no tween keeps driving this
        // object during teardown.
        StopItween();
        LogicOnDestroy(this);
    }

    /// <summary>
    /// 创建
    /// </summary>
    /// <param name="param"> UtilItemParam 或 UtilItemParam的派生类型</param>
    public void Create(object param)
    {
        // The cast throws unless param is a UtilItemParam or a derived type, and the field is set
        // before the create delegate runs.
        itemParam = (UtilItemParam)param;
        LogicCreate(param);
    }
    /// <summary>
    /// 双击触发
    /// </summary>
    /// <param name="go"></param>
    private void On_DoubleClick(GameObject go)
    {
        LogicOn_DoubleClick(this);
    }

    /// <summary>
    /// 点击事件
    /// </summary>
    public void On_Click()
    {
        LogicOn_Click(this);
    }

    /// <summary>
    ///  play Sound
    /// </summary>
    public void ClickSound()
    {
        LogicClickSound(this);
    }

    /// <summary>
    ///  缩小时候
    /// </summary>
    public void ScaleToMin()
    {
        StopItween();
        LogicScaleToMin(this);
    }

    /// <summary>
    /// 播放特效
    /// </summary>
    public void PlayEffect(string effectName)
    {
        // The effect delegate receives only this view, so the name is passed through this field
        // and must be set before the call.
        tryPlayEffectName = effectName;
        TryPlayEffect(this);
    }


    /// <summary>
    /// 缩放结束
    /// </summary>
    public void ScaleOver()
    {
        StopItween();
    }

    private void StopItween()
    {
        // With complete set to true, tweens on this object jump to their end values instead of
        // stopping midway.
        DOTween.Kill(this.gameObject, true);
    }

    /// <summary>
    /// 创建神威特效
    /// </summary>
    public void CreateGodHoodEffect()
    {
        DelayCreateGodHoodEffect();
    }

    public void DelayCreateGodHoodEffect()
    {
        // Only this delegate is checked for null, so an unassigned god-hood handler makes the call
        // do nothing.
        if(LogicCreateGodHoodEffect == null) {
            return;
        }
        LogicCreateGodHoodEffect(this);
    }

}
