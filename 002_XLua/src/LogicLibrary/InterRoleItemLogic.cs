/*
 * Drives one item view through named messages, and each handler ignores messages for a view other
 * than the stored one. The first Awake stores the InterRoleItemData view and takes a pooled 3D
 * model on its modeParent. GetJsonData fills the name, button label, power, experience bar and
 * model from a cross_play_guardDB row and stores its index. ShowShuXing toggles between an
 * attributes panel and the role display, and Buy sends a level-up request for the stored index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LogicLibrary
{
    class InterRoleItemLogic
    {
        UI3DModel ui3DModel;
        InterRoleItemData DataClass;
        bool isShowShuXing = false;

        public InterRoleItemLogic()
        {
            AllaNor.MsgDispatch.AddListener("InterRoleItemData_Awake", Awake);
            AllaNor.MsgDispatch.AddListener("InterRoleItemData_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.AddListener("InterRoleItemData_GetJsonData", GetJsonData);
            AllaNor.MsgDispatch.AddListener("InterRoleItemData_ShowShuXing", ShowShuXing);
            AllaNor.MsgDispatch.AddListener("InterRoleItemData_Buy", Buy);
        }

        void Awake(System.Object param)
        {
            // The first Awake claims this logic for its view; Awake from any other view then
            // returns at the check below.
            if (DataClass == null)
            {
                DataClass = (InterRoleItemData)param;
            }
            if (DataClass != (InterRoleItemData)param)
                return;
            // The model is pooled once and kept, with rotation turned off.
            if (ui3DModel == null)
            {
                ui3DModel = UI3DModelMgr.Pool(DataClass.modeParent.gameObject);
                ui3DModel.SetRotateStatus(false);
            }
        }

        void OnDestroy(System.Object param)
        {
            // Listeners are removed only when the bound view is destroyed.
            if (DataClass != (InterRoleItemData)param)
                return;
            AllaNor.MsgDispatch.RemoveListener("InterRoleItemData_Awake", Awake);
            AllaNor.MsgDispatch.RemoveListener("InterRoleItemData_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.RemoveListener("InterRoleItemData_GetJsonData", GetJsonData);
            AllaNor.MsgDispatch.RemoveListener("InterRoleItemData_ShowShuXing", ShowShuXing);
            AllaNor.MsgDispatch.RemoveListener("InterRoleItemData_Buy", Buy);
        }

        void Buy(System.Object param)
        {
            if (DataClass != (InterRoleItemData)param)
                return;
            ServerInfoProto.CS_GuardLevelUp msg = new ServerInfoProto.CS_GuardLevelUp();
            // mIndex is the _index text written by GetJsonData, so Buy relies on GetJsonData
            // having run first.
            msg.iIndex = AFUtil.ParseInt(DataClass.mIndex, 0);
            Global.SendLuaMsg<ServerInfoProto.CS_GuardLevelUp>("cross_play", 300, msg);
        }
        void ShowShuXing(System.Object param)
        {
            if (DataClass != (InterRoleItemData)param)
                return;
            // isShowShuXing starts false, so the first call shows mShuXingPanel and hides di and
            // mRole, and the next call reverses that.
            if (!isShowShuXing)
            {
                GameObjectExpand.AFShow(DataClass.mShuXingPanel);
                GameObjectExpand.AFHide(DataClass.di);
                GameObjectExpand.AFHide(DataClass.mRole);
            }
            else
            {
                GameObjectExpand.AFHide(DataClass.mShuXingPanel);
                GameObjectExpand.AFShow(DataClass.di);
                GameObjectExpand.AFShow(DataClass.mRole);
            }
            isShowShuXing = !isShowShuXing;
        }

        void GetJsonData(System.Object param)
        {

            Dictionary<string, object> objs = (Dictionary<string, object>)param;
            // The payload carries the view under "this", the row under "json", current experience
            // under "exp" and a level under "level"; the (int) cast needs a boxed int.
            if (DataClass != (InterRoleItemData)objs["this"])
                return;

            cross_play_guardDB mData = (cross_play_guardDB)objs["json"];
            int expLv = (int)objs["exp"];
            DataClass.mIndex = mData._index.ToString();
            LoadModel(mData._job_id, 200, mData._cloth_id, mData._weapon_id, mData._wing_id);
            string mtip = Global.GetTip("G_10437");
            // The name line is the level, the G_10437 tip, two spaces and the row name.
            DataClass.mName.text = objs["level"].ToString() + mtip + "  " + mData._name;
            // A _lv of 0 puts the I_R_I_L_10965 tip on the button; any other level shows
            // I_R_upgrade.
            if (mData._lv == 0)
            {
                DataClass.Button_label.text = Global.GetTip("I_R_I_L_10965");
            }
            else
            {
                DataClass.Button_label.text = Global.GetTip("I_R_upgrade");
            }
            DataClass.mPower.text = mData._fighting_power.ToString();
            // An _exp of 0 shows the max-level tip and a full slider, which also avoids dividing
            // by zero. Otherwise exp 30 of 120 shows "30/120" and a slider of 0.25, and the float
            // casts stop integer division from giving 0.
            if (mData._exp == 0)
            {
                DataClass.mExp.text = Global.GetTip("E_max_lv");
                DataClass.mSlider.value = 1;
            }
            else
            {
                DataClass.mExp.text = expLv.ToString() + "/" + mData._exp.ToString();
                DataClass.mSlider.value = (float)expLv / (float)mData._exp;
            }

        }
        void LoadModel(int jobid, int gender, int clothid, int weaponid, int wingid)
        {
            // Does nothing until Awake has pooled ui3DModel.
            if (ui3DModel != null)
            {
                PlayerSculptParam param = new PlayerSculptParam();
                param.modelRotate = Vector3.zero;
                param.job = jobid;
                param.gender = gender;
                param.clothID = clothid;
                param.lWeaponID = weaponid;
                param.wingID = wingid;
                param.systemUId = 1191;
                param.scale = 0.5f;
                param.controlShowByRenderQ = true;
                // GetComponent yields null if modeParent has no UISprite.
                param.centerSprite = DataClass.modeParent.gameObject.GetComponent<UISprite>();
                ui3DModel.LoadClothModel(param);
            }
        }

        private void OnLoadModelDone(GameObject model, object param)
        {
            // The model is cloned on the NGUI model layer, parented under modeParent and reset
            // with AFReset before its children are relayered.
            model = Model3DLoader.Clone(model, ModelLayer.NGUI);
            model.transform.parent = DataClass.modeParent;
            TransformExpand.AFReset(model.transform);
            SetLayer(model);            
        }

        private void SetLayer(GameObject model)
        {
            // Recurses depth-first and sets each descendant's layer to NGUI; the object passed in
            // keeps its own layer.
            foreach (Transform child in model.transform)
            {
                if (child != null)
                {
                    SetLayer(child.gameObject);
                }
                child.gameObject.layer = LayerMask.NameToLayer("NGUI");
            }
        }
    }
}
