/*
 * Drives one buff icon. The constructor subscribes to "BuffIconData_Awake", and Awake binds the
 * data component and hooks its destroy, start and click callbacks, so Init only works after that.
 * Init stores the manager, ns and config row, then shows the icon as an atlas sprite or a loaded
 * texture. It also starts a one-second countdown on the data component that lowers ns.nowDura
 * until it reaches zero. A click hands off to the manager's ShowBuff.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using AllaNor;

public class BuffIconLogic
{
    public BuffIconData data;

    BuffManagerLogic managerLogic;
    InterMsg.InterStatus ns;

    private buff_msgDB def;

    private Coroutine corCutTime;

    public BuffIconLogic()
    {
        MsgDispatch.AddListener("BuffIconData_Awake", Awake);
    }

    private void Awake(object param)
    {
        // Only the first Awake payload is adopted; a later broadcast just rebinds the callbacks
        // onto the data already held.
        if (data == null)
        {
            data = (BuffIconData)param;
        }
        data.LogicOnDestroy = LogicOnDestroy;
        data.LogicStart = LogicStart;
        data.LogicOnIconClick = LogicOnIconClick;
    }

    private void LogicOnDestroy(object param)
    {
        MsgDispatch.RemoveListener("BuffIconData_Awake", Awake);
    }

    private void LogicStart(object param)
    {
    }

    public void Init(BuffManagerLogic managerLogic, InterMsg.InterStatus ns, buff_msgDB def)
    {
        this.managerLogic = managerLogic;
        this.ns = ns;
        this.def = def;

        //技能buff配置表
        data.spriteIcon.spriteName = def._icon.ToString();
        // The texture is hidden first; LoadIconTex shows it again only when the atlas lacks the
        // sprite.
        data.spriteIconTex.gameObject.AFHide();

        LoadIconTex(def._icon.ToString());
        BeginCutTime();
    }

    private void LoadIconTex(string iconStr = "")
    {
        // If the sprite is found, it is shown and the texture hidden; otherwise the texture is
        // loaded from data_GoodIconPath plus the icon id, and the sprite name is cleared so only
        // the texture shows.
        if (data.spriteIcon.atlas != null && data.spriteIcon.atlas.GetSprite(iconStr) != null)
        {
            data.spriteIcon.spriteName = iconStr;
            data.spriteIcon.gameObject.AFShow();
            if (iconStr != null)
            {
                data.spriteIconTex.gameObject.AFHide();
            }
        }
        else
        {
            UITextureParam uiTextureParam = new UITextureParam(data.spriteIconTex.gameObject);
            uiTextureParam.texturePath = $"{AssetsManager.data_GoodIconPath}{iconStr}";
            uiTextureParam.texture = data.spriteIconTex;

            UITextureManager.Instance.LoadTexture(uiTextureParam, true);

            data.spriteIconTex.gameObject.AFShow();
            data.spriteIcon.spriteName = "";
        }
    }

    public void StopCorCutTime()
    {
        if (corCutTime != null)
        {
            data.StopCoroutine(corCutTime);
        }
    }

    /// <summary>
    /// 开始倒计时
    /// </summary>
    void BeginCutTime()
    {
        // Passive buffs get no countdown at all.
        if(ns.passive==1)
        {
            return;
        }
        // A value of -1 is replaced by the full ns.dura; any other value is resumed as is.
        if(ns.nowDura==-1)
        {
            ns.nowDura = ns.dura;
        }

        // Stopping the old coroutine keeps a repeated Init from running two loops that would each
        // subtract a second.
        if (corCutTime != null)
        {
            data.StopCoroutine(corCutTime);
        }

        // No countdown is started while the object is inactive.
        if(data.gameObject.activeInHierarchy)
        {
            corCutTime= data.StartCoroutine(CutTime());
        }
    }

    IEnumerator CutTime()
    {
        while(true)
        {
            // For example, nowDura 3 becomes 2, 1, 0 over three seconds, and then the loop ends.
            yield return WaitForSecondsCache.WaitForSeconds_1;
            ns.nowDura--;
            if(ns.nowDura==0)
            {
                yield break;
            }
        }
    }

    void LogicOnIconClick(object param)
    {
        bool isActive = managerLogic.data.itemPanel_go.activeSelf;
        managerLogic.ShowBuff();
    }
}
