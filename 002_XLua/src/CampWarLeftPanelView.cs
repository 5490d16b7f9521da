/*
 * Holds two boss views built from one prefab, one for the player's side and one for the other, and
 * sends each node of a left-panel message to one of them. Init works out whether the player's side
 * declared the war and passes that flag to its own view and the inverse to the other view. An
 * arrow slides the content left out of view or back, with the arrow sprite's flip state recording
 * which way it went last.
 */
using UnityEngine;
using DG.Tweening;


public class CampWarLeftPanelView : MonoBehaviour
{
    public UISprite xzTag_spr;
    public UISprite beTag_spr;
    public UILabel xzTag_lbl;
    public UILabel beTag_lbl;
    public GameObject arrow_go;

    public Transform content_tf;
    public UIGrid item_grid;
    public GameObject CampWarLeftItem_pref;

    /// <summary>
    /// Created in InitView; Init routes nodes to them by nation.
    /// </summary>
    CampWarLeftItemView myLeftView;
    CampWarLeftItemView enermyLeftView;

    /// <summary>
    /// Kept so StopiTween can end a move still running before the next one starts.
    /// </summary>
    DG.Tweening.Tweener leftTaskMoveTo;
    DG.Tweening.Tweener rightTaskMoveTo;

    private bool firstInit = true;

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

        UIEventListener.Get(arrow_go).onClick = ArrowClick;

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

    private void Awake()
    {
        AddUIListeners();
        AddListeners();

        InitView();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }


    public void Init(CampWar.S_C_LeftPanel leftPanel)
    {
        // True when the declaring country is the main character's nation or ally nation.
        bool isXuanZhan = leftPanel.nDeclareCountryId == Global.mInterClient.mMainCharacter.mNation || leftPanel.nDeclareCountryId == Global.mInterClient.mMainCharacter.mAllyNation;
        if (firstInit)
        {
            myLeftView.name = "1";
            enermyLeftView.name = "2";
            xzTag_lbl.text = Global.GetTip("P&C_W_L_P&1");
            beTag_lbl.text = Global.GetTip("P&C_W_L_P&2");
            // The two tag sprites swap depending on which side declared the war.
            if (isXuanZhan)
            {
                beTag_spr.spriteName = "img_zjm_rwlxzdwf";
                xzTag_spr.spriteName = "img_zjm_rwldf";
            }
            else
            {
                xzTag_spr.spriteName = "img_zjm_rwlxzdwf";
                beTag_spr.spriteName = "img_zjm_rwldf";
            }
            item_grid.Reposition();
            this.firstInit = true;
        }

        // A node goes to myLeftView when its country or ally country equals the main character's
        // nation, with isXuanZhan as is; any other node goes to enermyLeftView with the flag
        // inverted.
        for (int i = 0; i < leftPanel.info.Count; i++)
        {
            CampWar.LeftPanelNode node = leftPanel.info[i];
            if (node.nCountryId == Global.mInterClient.mMainCharacter.mNation || node.nAllyCountryId == Global.mInterClient.mMainCharacter.mNation)
            {
                myLeftView.InitNode(node, isXuanZhan);
            }
            else
            {
                enermyLeftView.InitNode(node, !isXuanZhan);
            }
        }
    }

    /// <summary>
    /// Runs from Awake, so both views exist before Init is called.
    /// </summary>
    private void InitView()
    {
        myLeftView = Global.AddWidget<CampWarLeftItemView>(item_grid.transform, CampWarLeftItem_pref);
        enermyLeftView = Global.AddWidget<CampWarLeftItemView>(item_grid.transform, CampWarLeftItem_pref);
        item_grid.repositionNow = true;
    }

    public void ArrowClick(GameObject go)
    {
        StopiTween();
        UISprite sp = arrow_go.GetComponent<UISprite>();
        // Example: unflipped, the content moves to (-1000, 0, 0) over 0.2 s with linear easing and
        // the arrow flips; the next click moves it back to the origin and clears the flip.
        if (sp.flip == UIBasicSprite.Flip.Nothing)
        {
            leftTaskMoveTo = content_tf.DOLocalMove(Vector3.left * 1000, 0.2f).SetEase(Ease.Linear);
            sp.flip = UIBasicSprite.Flip.Horizontally;
        }
        else
        {
            rightTaskMoveTo = content_tf.DOLocalMove(Vector3.zero, 0.2f).SetEase(Ease.Linear);
            sp.flip = UIBasicSprite.Flip.Nothing;
        }
    }

    /// <summary>
    /// Kill(true) completes the tween, so a click during a move snaps content to the earlier target
    /// before the new tween starts.
    /// </summary>
    void StopiTween()
    {
        if (leftTaskMoveTo != null)
        {
            leftTaskMoveTo.Kill(true);
        }
        if (rightTaskMoveTo != null)
        {
            rightTaskMoveTo.Kill(true);
        }
    }

    /// <summary>
    /// 关闭开启音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
