/*
 * Shows a floating tip popup that closes itself. Init puts the passed value's text in the label.
 * Start places the popup at y -70 and tweens it linearly to y 70 over one second, and the tween's
 * completion closes the "getjimaoorqiyuntips" UI.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class GetJiMaoOrQiyunTipsView : CustomBehavior
{
    public UILabel tips_lbl;
    public UISprite bg_spr;
    #region 监听逻辑

    private void AddUIListeners()
    {
        
    }
    private void AddListeners()
    {
        
    }
    private void RemoveListeners()
    {
        
    }
    
    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }
   #endregion


   public override void Init(object param)
   {
       tips_lbl.text = param.ToString();
   }
   
    
   #region 移除、回收&销毁

    private void OnDestroy()
    {
        RemoveListeners();
        // Passing true makes tweens whose target is this game object complete before they are
        // killed.
        DOTween.Kill(gameObject, true);
    }
    #endregion
     
    void Start()
    {
        // z stays at -2000 at both ends of the move, so only the height changes.
        transform.localPosition = new Vector3(0,-70,-2000);
        MoveUp();
    }

    void MoveUp()
    {
        transform.DOLocalMove(new Vector3(0,70,-2000),1).SetEase(Ease.Linear).OnComplete(moveOver);
    }
    

    IEnumerator Signout()
    {
       while (true)
       {
           yield return new WaitForSeconds(0.05f);
           tips_lbl.alpha -= 0.1f;
           bg_spr.alpha -= 0.1f;
           if(bg_spr.alpha <=0)
           {
               moveOver();
               UIManager.GetInstance().Close("getjimaoorqiyuntips");
               break;
           }

       }
    }


    void moveOver()
    {
        UIManager.GetInstance().Close("getjimaoorqiyuntips");
    }
    
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
