/*
 * Fills one floor entry of a layered dungeon list. Init takes the floor number and the highest
 * cleared floor, marks the entry as passed or not, and looks up the floor's common copy config
 * under type 102. A config that is found supplies a 3D model, the reward grid and the
 * recommended-power label. When no config is found, the model and rewards are hidden and an error
 * is logged.
 */
using UnityEngine;
using LogicLibrary;
using System.Text.RegularExpressions;
using AllaNor;

public class PalaceItemData : MonoBehaviour
{
    #region 控件定义

    public UISprite modelTrans_spr ;
    public UIGrid awardGrid_grid;
    public UILabel awardTitle_lbl;
    public UILabel floorValue_lbl;
    public UILabel suggestMsg_lbl;
    public GameObject pass_go;

    #endregion

    private int layer;
    private int maxLayer;
    private ExperiencePanelLogic logic;
    private int modelId;
    public UILabel type_lbl;
    public UITexture type_tex;
    UI3DModel ui3DModel;

    #region 函数定义

    public void Init(int curLayer, int max)
    {
        // The model holder and the logic are fetched only on the first call, so later Init calls
        // on the same entry reuse them.
        if (ui3DModel == null) ui3DModel = UI3DModelMgr.Pool(modelTrans_spr.gameObject);
        //设置副本模型
        if (logic == null)
        {
            logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
        }
        layer = curLayer;
        maxLayer = max;
        floorValue_lbl.text = StringHelper.BuildString(Global.GetTip("PalaceItem_Section", curLayer));
        // Floors at or below max count as passed; with max 5, floors 1 to 5 show the pass mark and
        // floor 6 does not.
        if (curLayer <= maxLayer)
        {
            pass_go.AFShow();
            awardTitle_lbl.text = Global.GetTip("P_I_D_11349");
        }
        else
        {
            pass_go.AFHide();
            awardTitle_lbl.text = Global.GetTip("P_I_D_11350");
        }
        copy_common_configDB cfg = logic.GetCommonCopyConfigDb(102, layer);
        if (cfg != null)
        {
            //模型属性
            Regex modelRge=new Regex(@"^\d{5}$");
            Match modelMat = modelRge.Match(cfg._other_param);
            if (modelRge != null && modelMat.Value != "")
            {
                modelId = cfg._other_param.AFToInt();
                SetModel(modelId);
            }
            else
            {
                LoggerHelper.Error("副本配置表other_param配置有误！！！id = " + logic.GetConfigId(102, layer));
            }
            //奖励
            awardGrid_grid.gameObject.AFShow();
            logic.SetAwardItemList(awardGrid_grid, logic.GetRewardMsg(cfg,max), false, null);
            //推荐战力
            if (cfg._recommend_bp > Global.mInterClient.mMainCharacter.power)
            {
                suggestMsg_lbl.text = "[ffffff]" + cfg._recommend_bp.ToString() + "[-]";
            }
            else
            {
                suggestMsg_lbl.text = "[00ff00]" + cfg._recommend_bp.ToString() + "[-]";
            }
            //兼容金枪/大剑
            type_lbl.text = Global.GetTip("P_I_D_11351", Global.GetJobAttackType(Global.mInterClient.mMainCharacter.mJob));
        }
        else
        {
            modelTrans_spr.gameObject.AFHide();
            awardGrid_grid.gameObject.AFHide();
            suggestMsg_lbl.text = "";
            LoggerHelper.Error("副本配置表缺少id: " + logic.GetConfigId(102, layer));
        }
        // The grid is repositioned after both branches so its layout is refreshed whether the
        // rewards were filled or hidden.
        awardGrid_grid.repositionNow = true;
    }
    private void SetModel(int modelId)
    {
        PlayerSculptParam playerSculptParam = new PlayerSculptParam();
        playerSculptParam.instanceID = modelId;
        playerSculptParam.systemUId = 1171;
        ui3DModel.LoadOtherModel(playerSculptParam);
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
