/*
 * Shows one hidden-weapon model centred on a sprite and reports clicks on it by index. Awake takes
 * a pooled UI3DModel for the sprite's object and turns rotation off. InitData loads the model and
 * records the index, and ItemClick sends "HiddenWeapon_ClickItem" with that index.
 */
using System;
using UnityEngine;

public class HiddenWeaponModelView : MonoBehaviour {
    public GameObject itemClick_go;
    public UISprite model_spr;

    private UI3DModel ui3dModel;
    /// <summary>
    /// -1 means no model has been assigned yet.
    /// </summary>
    private int index = -1;

    #region Unity回调

    #endregion

    #region UI添加删除

    private void AddUIListeners()
    {
        UIEventListener.Get(itemClick_go).onClick = ItemClick;
    }

    #endregion

    #region 事件监听

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    #endregion

    private void Awake() {
        AddUIListeners();
        AddListeners();
        ui3dModel = UI3DModelMgr.Pool(model_spr.gameObject);

        ui3dModel.SetRotateStatus(false);
    }
    private void Start()
    {

    }

    private void Update()
    {

    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void InitData(hiddenWeapon_baseDB db, int index) {
        // The sprite's name holds the last model loaded. When it already matches db._model, the
        // method returns without reloading and without changing the index.
        if (db == null || db._model.Equals(model_spr.name)) {
            return;
        }
        this.index = index;

        model_spr.name = db._model.ToString();

        PlayerSculptParam param = new PlayerSculptParam();
        param.instanceID = db._model;
        param.systemUId = 1015;

        param.centerSprite = model_spr;
        param.controlShowByRenderQ = true;

        ui3dModel.LoadOtherModel(param);
    }

    public void ItemClick(GameObject go)
    {
        // Clicks are ignored until InitData has set an index.
        if (index == -1)
        {
            return;
        }
        AllaNor.MsgDispatch.SendMsg("HiddenWeapon_ClickItem", index, true);
    }

    /// <summary>
    /// 播放按钮音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
