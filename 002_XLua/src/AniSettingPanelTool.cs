/*
 * A runtime tuning panel that reads and edits three kinds of settings: jump data for skill
 * effects, camera-shake configs, and the position, rotation and scale of UI 3D models. Update
 * toggles one sub-panel each for F2, F3 and F4, and every frame pushes the model inputs onto
 * whichever model is linked. The Get methods copy table records into the UIInput fields and the
 * Set methods parse the fields back into records. SetUIModelLink, GetCurrentSystem and
 * GetCurrentSystemById each pick the model that ModelUpdate drives, stored in currentUI3DModel.
 * Parse and lookup errors inside try blocks are reported through Global.Alert and are not
 * rethrown.
 */
using System;
using UnityEngine;
using XLua;

/// <summary>
/// [Hotfix] lets xLua replace this class's methods with Lua code at runtime; the [DoNotToLua]
/// members below are left out of Lua generation.
/// </summary>
[Hotfix]
public class AniSettingPanelTool : MonoBehaviour
{
    /// <summary>
    /// id_ip selects the camera_shake_eff_configDB entry. Each of the other inputs maps one-to-one
    /// to a field of that record: GetShakeClick fills them and SetShakeClick reads them.
    /// </summary>
    [Header("震屏设置")]
    public GameObject cameraShake_go;
    public UIInput id_ip;
    public UIButton getShake_btn;
    public UIInput shake_type_ip;
    public UIButton setShake_btn;
    public UIInput scale_delay_ip;
    public UIInput scale_value_ip;
    public UIInput scale_speed_ip;
    public UIInput scale_wait_time_ip;
    public UIInput vertical_delay_ip;
    public UIInput vertical_speed_ip;
    public UIInput vertical_count_ip;
    public UIInput vertical_strength_ip;
    public UIInput vertical_decay_ip;
    public UIInput horizontal_delay_ip;
    public UIInput horizontal_speed_ip;
    public UIInput horizontal_count_ip;
    public UIInput horizontal_strength_ip;
    public UIInput horizontal_decay_ip;
    /// <summary>
    /// idInput keys a jumpmapDB record and idAniInput keys a jumpmapdataDB record. Points are typed
    /// as "x;y", and middle points as several "x;y" pairs joined with "|".
    /// </summary>
    [Header("技能特效设置")]
    public GameObject toolsObj;//工具栏
    public UIInput idInput;//特效Id
    public UIInput idAniInput;//跳跃数据Id
    public UIInput targetInput;  //目标传送点
    public UIInput targetAniInput;//特效形式
    public UIInput jumpaniInput;//跳跃动作
    public UIInput pathtypeInput;//路径类型
    public UIInput jumphightInput;//跳跃高度
    public UIInput jumpMiddlePointDataInput;//途中经过点
    /// <summary>
    /// In order these hold leap time, leap speed, flying time, flying speed, landing time and
    /// landing speed.
    /// </summary>
    public UIInput aniInput1, aniInput2, aniInput3, aniInput4, aniInput5, aniInput6;
    /// <summary>
    /// Scale is typed as a percentage and divided by 100 in ModelUpdate. Position and rotation are
    /// local values, reapplied every frame while a model is linked.
    /// </summary>
    [Header("模型调节器数据设置")]
    public GameObject modelsettingObj;//工具栏
    public UIInput modelSystemidInput;//系统id
    public UIInput modelidInput; //模型id
    public UIInput modelscaleInput;//模型大小
    public UIInput modelposxInput, modelposyInput, modelposzInput;//模型原始位移
    public UIInput modelrotxInput, modelrotyInput, modelrotzInput;//模型原始旋转角度
    /// <summary>
    /// Shows the name of the model instance that SetUIModelLink linked.
    /// </summary>
    public UILabel modelLinkName;//关联

    /// <summary>
    /// The model driven by ModelUpdate; while it is null the model inputs have no effect. It is set
    /// by the three lookup methods and cleared when the model panel is hidden with F4.
    /// </summary>
    UI3DModel currentUI3DModel;

    [DoNotToLua]
    private void Awake()
    {
        this.transform.localPosition = new Vector3(0, 0, -100000);
    }

    [DoNotToLua]
    void Update()
    {
        // Each key toggles its own sub-panel on release, so several sub-panels can be open at
        // once.
        if (Input.GetKeyUp(KeyCode.F2))
        {
            toolsObj.SetActive(!toolsObj.activeSelf);
        }

        if (Input.GetKeyUp(KeyCode.F3))
        {
            cameraShake_go.SetActive(!cameraShake_go.activeSelf);
        }

        if (Input.GetKeyUp(KeyCode.F4))
        {
            modelsettingObj.SetActive(!modelsettingObj.activeSelf);
            // Hiding the model panel drops the link, so ModelUpdate stops overwriting that model's
            // transform.
            if (!modelsettingObj.activeSelf)
            {
                currentUI3DModel = null;
            }
        }

        // Runs every frame whether or not the model panel is visible; with no linked model it does
        // nothing.
        ModelUpdate();
    }

    #region 特效跳跃数据设置
    /// <summary>
    /// Any missing record or unparsable id throws, which is caught and shown as an alert; inputs
    /// already filled before the failure keep their new text.
    /// </summary>
    public void GetOrginDataButton()
    {
        LoggerHelper.Debug("GetOrginDataButton");
        try
        {
            jumpmapDB db = JsonDB.Get_jumpmapDB(int.Parse(idInput.value));
            targetInput.value = db._donwplot.x + ";" + db._donwplot.y;

            jumpmapdataDB data = JsonDB.Get_jumpmapdataDB(int.Parse(idAniInput.value));
            jumpaniInput.value = data._jumpani.ToString();
            pathtypeInput.value = data._pathtype.ToString();
            jumphightInput.value = data._jumphight.ToString();
            targetAniInput.value = data._donwplot.x + ";" + data._donwplot.y;
            string pointStr = "";
            // Pairs are separated only between entries: (1,2) and (3,4) become "1;2|3;4", and an
            // empty array leaves the field as "".
            for (int i = 0; i < data._jumpMiddlePointData.Length; i++)
            {
                pointStr = pointStr + data._jumpMiddlePointData[i].x + ";" + data._jumpMiddlePointData[i].y;
                if (i != data._jumpMiddlePointData.Length - 1)
                {
                    pointStr = pointStr + "|";
                }
            }

            jumpMiddlePointDataInput.value = pointStr;
            aniInput1.value = data._leaptime.ToString();
            aniInput2.value = data._leapspeed.ToString();
            aniInput3.value = data._flyingtime.ToString();
            aniInput4.value = data._flyingspeed.ToString();
            aniInput5.value = data._landingtime.ToString();
            aniInput6.value = data._landingspeed.ToString();
        }
        catch (Exception e)
        {
            Global.Alert("settingTool-->" + e.Message);
        }

    }
    /// <summary>
    /// Values are assigned in order onto the records returned by the JsonDB getters. If a later
    /// field fails to parse, earlier assignments such as db._donwplot have already been made, and
    /// the success alert appears only when every field parses.
    /// </summary>
    public void SetAniData()
    {
        LoggerHelper.Debug("SetAniData");
        try
        {
            jumpmapDB db = JsonDB.Get_jumpmapDB(int.Parse(idInput.value));
            // The field must hold at least two ';'-separated parts, otherwise indexing throws and
            // the catch reports it.
            string[] downplot = StringHelper.SplitString(targetInput.value, ';');
            db._donwplot = new Vector2(float.Parse(downplot[0]), float.Parse(downplot[1]));


            jumpmapdataDB data = JsonDB.Get_jumpmapdataDB(int.Parse(idAniInput.value));
            data._jumpani = int.Parse(jumpaniInput.value);
            data._pathtype = int.Parse(pathtypeInput.value);
            data._jumphight = int.Parse(jumphightInput.value);
            // "1;2|3;4" becomes a new two-element array, (1,2) and (3,4), replacing the old one
            // whatever its length. Each component goes through int.Parse, so "1.5;2" throws.
            string[] middlePointList = StringHelper.SplitString(jumpMiddlePointDataInput.value, '|');
            data._jumpMiddlePointData = new Vector2[middlePointList.Length];
            for (int i = 0; i < middlePointList.Length; i++)
            {
                string[] valueList = StringHelper.SplitString(middlePointList[i], ';');
                data._jumpMiddlePointData[i] = new Vector2(int.Parse(valueList[0]), int.Parse(valueList[1]));
            }
            string[] updownplot = StringHelper.SplitString(targetAniInput.value, ';');
            data._donwplot = new Vector2(float.Parse(updownplot[0]), float.Parse(updownplot[1]));
            data._leaptime = int.Parse(aniInput1.value);
            data._leapspeed = int.Parse(aniInput2.value);
            data._flyingtime = int.Parse(aniInput3.value);
            data._flyingspeed = int.Parse(aniInput4.value);
            data._landingtime = int.Parse(aniInput5.value);
            data._landingspeed = int.Parse(aniInput6.value);
            Global.Alert("设置跳跃数据成功");
        }
        catch (Exception e)
        {
            Global.Alert("settingTool-->" + e.Message);
        }
    }
    #endregion

    #region 震屏数据设置
    /// <summary>
    /// An id with no entry fills every field with "0", so the form becomes a blank template for
    /// adding that id.
    /// </summary>
    public void GetShakeClick()
    {
        camera_shake_eff_configDB shakeInfo = JsonDB.Get_camera_shake_eff_configDB(id_ip.value.AFToInt());
        if (shakeInfo != null)
        {
            shake_type_ip.value = shakeInfo._shake_type.ToString();
            scale_delay_ip.value = shakeInfo._scale_delay.ToString();
            scale_value_ip.value = shakeInfo._scale_value.ToString();
            scale_speed_ip.value = shakeInfo._scale_speed.ToString();
            scale_wait_time_ip.value = shakeInfo._scale_wait_time.ToString();
            vertical_delay_ip.value = shakeInfo._vertical_delay.ToString();
            vertical_speed_ip.value = shakeInfo._vertical_speed.ToString();
            vertical_count_ip.value = shakeInfo._vertical_count.ToString();
            vertical_strength_ip.value = shakeInfo._vertical_strength.ToString();
            vertical_decay_ip.value = shakeInfo._vertical_decay.ToString();
            horizontal_delay_ip.value = shakeInfo._horizontal_delay.ToString();
            horizontal_speed_ip.value = shakeInfo._horizontal_speed.ToString();
            horizontal_count_ip.value = shakeInfo._horizontal_count.ToString();
            horizontal_strength_ip.value = shakeInfo._horizontal_strength.ToString();
            horizontal_decay_ip.value = shakeInfo._horizontal_decay.ToString();
        }
        else
        {
            shake_type_ip.value = "0";
            scale_delay_ip.value = "0";
            scale_value_ip.value = "0";
            scale_speed_ip.value = "0";
            scale_wait_time_ip.value = "0";
            vertical_delay_ip.value = "0";
            vertical_speed_ip.value = "0";
            vertical_count_ip.value = "0";
            vertical_strength_ip.value = "0";
            vertical_decay_ip.value = "0";
            horizontal_delay_ip.value = "0";
            horizontal_speed_ip.value = "0";
            horizontal_count_ip.value = "0";
            horizontal_strength_ip.value = "0";
            horizontal_decay_ip.value = "0";
        }
    }

    /// <summary>
    /// Builds a new record from every field and stores it under the id, adding an entry or
    /// replacing an existing one. Integer fields go through AFToInt and the others through
    /// AFToFloat. An id of zero or less stores nothing and shows an error alert instead.
    /// </summary>
    public void SetShakeClick()
    {
        int id = id_ip.value.AFToInt();
        if (id > 0)
        {
            camera_shake_eff_configDB shakeInfo = new camera_shake_eff_configDB();
            shakeInfo._id = id;
            shakeInfo._shake_type = shake_type_ip.value.AFToInt();
            shakeInfo._scale_delay = scale_delay_ip.value.AFToFloat();
            shakeInfo._scale_value = scale_value_ip.value.AFToFloat();
            shakeInfo._scale_speed = scale_speed_ip.value.AFToInt();
            shakeInfo._scale_wait_time = scale_wait_time_ip.value.AFToFloat();
            shakeInfo._vertical_delay = vertical_delay_ip.value.AFToFloat();
            shakeInfo._vertical_speed = vertical_speed_ip.value.AFToInt();
            shakeInfo._vertical_count = vertical_count_ip.value.AFToInt();
            shakeInfo._vertical_strength = vertical_strength_ip.value.AFToFloat();
            shakeInfo._vertical_decay = vertical_decay_ip.value.AFToFloat();
            shakeInfo._horizontal_delay = horizontal_delay_ip.value.AFToFloat();
            shakeInfo._horizontal_speed = horizontal_speed_ip.value.AFToInt();
            shakeInfo._horizontal_count = horizontal_count_ip.value.AFToInt();
            shakeInfo._horizontal_strength = horizontal_strength_ip.value.AFToFloat();
            shakeInfo._horizontal_decay = horizontal_decay_ip.value.AFToFloat();
            JsonDB.camera_shake_eff_configDBDict[id] = shakeInfo;
            Global.Alert("设置成功！！");
        }
        else
        {
            Global.Alert("请输入正确的id！！");
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion

    #region 模型微调调参器

    /// <summary>
    /// 获取配置好的参数
    /// </summary>
    public void GetModelSettingDataButton()
    {
        LoggerHelper.Debug("GetModelSettingDataButton");
        try
        {
            int _systemId = int.Parse(modelSystemidInput.value);
            int _id = int.Parse(modelidInput.value);
            // Looks up the exact model id within the system first, then falls back to entry 0 as
            // that system's default. An unknown system id leaves the inputs unchanged without any
            // alert.
            if (DisplayGround.systemModelSettingDic.ContainsKey(_systemId))
            {
                ui_model_settingDB ui_model_settingDB = null;
                if (!DisplayGround.systemModelSettingDic[_systemId].TryGetValue(_id, out ui_model_settingDB))
                {
                    DisplayGround.systemModelSettingDic[_systemId].TryGetValue(0, out ui_model_settingDB);
                }
                if (ui_model_settingDB == null)
                {
                    Global.Alert("GetModelSettingTool-->系统id==" + _systemId + "配置表没有找到默认模型数据id0也没有找到具体模型id" + currentUI3DModel.GetCacheUIModelData.instanceID + "或者" + currentUI3DModel.GetCacheUIModelData.clothID);
                }
                else
                {
                    // Only scale, position and rotation are filled. They affect a model only if
                    // one is already linked, and then on the next ModelUpdate.
                    modelscaleInput.value =ui_model_settingDB._modelScale.ToString();
                    modelposxInput.value =ui_model_settingDB._modelPos.x.ToString();
                    modelposyInput.value =ui_model_settingDB._modelPos.y.ToString();
                    modelposzInput.value =ui_model_settingDB._modelPos.z.ToString();
                    modelrotxInput.value =ui_model_settingDB._modelRotate.x.ToString();
                    modelrotyInput.value =ui_model_settingDB._modelRotate.y.ToString();
                    modelrotzInput.value =ui_model_settingDB._modelRotate.z.ToString();
                }
            }

        }
        catch (Exception e)
        {
            Global.Alert("GetModelSettingTool-->" + e.Message);
        }
    }

    /// <summary>
    /// 找到对应的模型绑定，先按系统id再按模型id来找
    /// </summary>
    public void SetUIModelLink()
    {
        // The link is cleared first, so when nothing matches no model is driven. The search covers
        // every UI3DModel under the UIMsgReceive object, and the first model whose systemUId
        // matches and whose instanceID or clothID equals the typed id wins.
        currentUI3DModel = null;
		//获取当前系统中所有UI3DModel组件，
		UI3DModel[] ui3DModels = UIMsgReceive.instance.gameObject.GetComponentsInChildren<UI3DModel>();
		if (ui3DModels != null)
        {
            for (int i = 0; i < ui3DModels.Length; i++)
            {
                if (ui3DModels[i].GetCacheUIModelData != null)
                {
                    // Both ids are parsed inside the loop, only for models with cached data. This
                    // method has no try block, so unparsable text throws out of it.
                    int _systemId = int.Parse(modelSystemidInput.value);
                    int _id = int.Parse(modelidInput.value);
                    if (ui3DModels[i].GetCacheUIModelData.systemUId == _systemId)
                    {
                        if (ui3DModels[i].GetCacheUIModelData.instanceID == _id||
                            ui3DModels[i].GetCacheUIModelData.clothID == _id)
                        {
                            currentUI3DModel = ui3DModels[i];
                            modelLinkName.text = currentUI3DModel.modelInstance.name;
                            break;
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// 模型更新
    /// </summary>
    void ModelUpdate()
    {
        try
        {
            // Rotation is applied before position, both from the inputs as floats, so typing into
            // a field moves the model on the next frame.
            if (currentUI3DModel != null)
            {
                if (currentUI3DModel.modelBaseObj != null)
                {
                    float x = modelposxInput.value.AFToFloat();
                    float y = modelposyInput.value.AFToFloat();
                    float z = modelposzInput.value.AFToFloat();
                    float rotx = modelrotxInput.value.AFToFloat();
                    float roty = modelrotyInput.value.AFToFloat();
                    float rotz = modelrotzInput.value.AFToFloat();
                    currentUI3DModel.modelBaseObj.transform.localEulerAngles = new Vector3(rotx, roty, rotz);
                    currentUI3DModel.modelBaseObj.transform.localPosition = new Vector3(x, y, z);
                }
                if (currentUI3DModel.modelScaleObj != null)
                {
                    // The percentage becomes a uniform factor: 100 gives 1.0 and 150 gives 1.5 on
                    // all three axes.
                    float scaleValue = modelscaleInput.value.AFToFloat() / 100;
                    currentUI3DModel.modelScaleObj.transform.localScale = new Vector3(scaleValue, scaleValue, scaleValue);
                }

            }

        }
        catch (Exception e)
        {
            Global.Alert("GetModelSettingTool-->" + e.Message);
        }
    }

    /// <summary>
    /// 获取当前系统的模型数据，也是先按系统id再按模型id来找
    /// </summary>
    public void GetCurrentSystem()
    {
        try
        {
            // Starts from the UIManager's current UI GameObject, or the UIMsgReceive object if
            // there is none, and takes the first UI3DModel that has cached data.
            currentUI3DModel = null;
            modelLinkName.text = null;
            GameObject currentUIGO = UIManager.GetInstance().GetCurrentUIGo();
			if (currentUIGO == null)
			{
				currentUIGO = UIMsgReceive.instance.gameObject;
			}
			UI3DModel[] ui3DModels = currentUIGO.GetComponentsInChildren<UI3DModel>();
            if (ui3DModels != null)
            {
                for (int i = 0; i < ui3DModels.Length; i++)
                {
                    if (ui3DModels[i].GetCacheUIModelData != null)
                    {

                        currentUI3DModel = ui3DModels[i];
                        if (currentUI3DModel != null)
                        {
                            if(currentUI3DModel.GetCacheUIModelData != null)
                            {

                                int _systemId = currentUI3DModel.GetCacheUIModelData.systemUId;
                                if (DisplayGround.systemModelSettingDic.ContainsKey(_systemId))
                                {
                                    ui_model_settingDB ui_model_settingDB = null;
                                    // Fallback order is instanceID, then clothID, then mountID,
                                    // then haloID, then entry 0 as the system default; the first
                                    // key found is used.
                                    if (!DisplayGround.systemModelSettingDic[_systemId].TryGetValue(currentUI3DModel.GetCacheUIModelData.instanceID, out ui_model_settingDB))
                                    {
                                        if (!DisplayGround.systemModelSettingDic[_systemId].TryGetValue(currentUI3DModel.GetCacheUIModelData.clothID, out ui_model_settingDB))
                                        {
                                            if (!DisplayGround.systemModelSettingDic[_systemId].TryGetValue(currentUI3DModel.GetCacheUIModelData.mountID, out ui_model_settingDB))
                                            {
                                                if (!DisplayGround.systemModelSettingDic[_systemId].TryGetValue(currentUI3DModel.GetCacheUIModelData.haloID, out ui_model_settingDB))
                                                {
                                                    DisplayGround.systemModelSettingDic[_systemId].TryGetValue(0, out ui_model_settingDB);
                                                }

                                            }

                                        }
                                    
                                    }
                                

                                    if (ui_model_settingDB == null)
                                    {
                                        Global.Alert("GetModelSettingTool-->系统id==" + _systemId + "配置表没有找到默认模型数据id0也没有找到具体模型id" + currentUI3DModel.GetCacheUIModelData.instanceID + "或者" + currentUI3DModel.GetCacheUIModelData.clothID);
                                    }
                                    else
                                    {
                                        // System and model ids are written back from the record,
                                        // so when the default entry 0 is used the inputs show that
                                        // entry's own ids.
                                        modelSystemidInput.value = ui_model_settingDB._systemID.ToString();
                                        modelidInput.value = ui_model_settingDB._modelID.ToString();
                                        modelscaleInput.value = ui_model_settingDB._modelScale.ToString();
                                        modelposxInput.value = ui_model_settingDB._modelPos.x.ToString();
                                        modelposyInput.value = ui_model_settingDB._modelPos.y.ToString();
                                        modelposzInput.value = ui_model_settingDB._modelPos.z.ToString();
                                        modelrotxInput.value = ui_model_settingDB._modelRotate.x.ToString();
                                        modelrotyInput.value = ui_model_settingDB._modelRotate.y.ToString();
                                        modelrotzInput.value = ui_model_settingDB._modelRotate.z.ToString();
                                    }
                                }
                                else
                                {
                                    // Unlinks when the system has no settings, so ModelUpdate does
                                    // not move a model the inputs do not describe.
                                    currentUI3DModel = null;
                                }
                            }


                        }
                        // Only the first model with cached data is examined, whether or not its
                        // settings were found.
                        break;
                    }
                }
            }

        }
        catch (Exception e)
        {
            Global.Alert("GetModelSettingTool-->" + e.Message);
        }
    }

    /// <summary>
    /// 获取当前系统的模型数据，也是先按系统id再按模型id来找
    /// </summary>
    public void GetCurrentSystemById()
    {
        try
        {
            // Like GetCurrentSystem, but it picks the first model under UIMsgReceive whose
            // systemUId equals the typed system id. Its fallback is instanceID, then clothID, then
            // 0, and it leaves the system id input unchanged.
            currentUI3DModel = null;
			modelLinkName.text = null;
			UI3DModel[] ui3DModels = UIMsgReceive.instance.gameObject.GetComponentsInChildren<UI3DModel>();
			if (ui3DModels != null)
            {
                for (int i = 0; i < ui3DModels.Length; i++)
                {
                    if (ui3DModels[i].GetCacheUIModelData != null)
                    {

                        int _systemId = int.Parse(modelSystemidInput.value);
                        if (ui3DModels[i].GetCacheUIModelData.systemUId == _systemId)
                        {

                            currentUI3DModel = ui3DModels[i];
                            if (currentUI3DModel != null && currentUI3DModel.GetCacheUIModelData != null)
                            {
                                // Unlike GetCurrentSystem, the model stays linked even when the
                                // system has no settings, so ModelUpdate keeps applying whatever
                                // the inputs hold.
                                if (DisplayGround.systemModelSettingDic.ContainsKey(_systemId))
                                {
                                    ui_model_settingDB ui_model_settingDB = null;
                                    if (!DisplayGround.systemModelSettingDic[_systemId].TryGetValue(currentUI3DModel.GetCacheUIModelData.instanceID, out ui_model_settingDB))
                                    {
                                        if (!DisplayGround.systemModelSettingDic[_systemId].TryGetValue(currentUI3DModel.GetCacheUIModelData.clothID, out ui_model_settingDB))
                                        {
                                            DisplayGround.systemModelSettingDic[_systemId].TryGetValue(0, out ui_model_settingDB);
                                        }
                                    }

                                    if (ui_model_settingDB == null)
                                    {
                                        Global.Alert("GetModelSettingTool-->系统id==" + _systemId + "配置表没有找到默认模型数据id0也没有找到具体模型id" + currentUI3DModel.GetCacheUIModelData.instanceID + "或者" + currentUI3DModel.GetCacheUIModelData.clothID);
                                    }
                                    else
                                    {
                                        modelidInput.value = ui_model_settingDB._modelID.ToString();
                                        modelscaleInput.value = ui_model_settingDB._modelScale.ToString();
                                        modelposxInput.value = ui_model_settingDB._modelPos.x.ToString();
                                        modelposyInput.value = ui_model_settingDB._modelPos.y.ToString();
                                        modelposzInput.value = ui_model_settingDB._modelPos.z.ToString();
                                        modelrotxInput.value = ui_model_settingDB._modelRotate.x.ToString();
                                        modelrotyInput.value = ui_model_settingDB._modelRotate.y.ToString();
                                        modelrotzInput.value = ui_model_settingDB._modelRotate.z.ToString();
                                    }
                                }
                            }
                            // Stops at the first model of the requested system, whether or not its
                            // settings were found.
                            break;
                        }
                    }
                }
            }

        }
        catch (Exception e)
        {
            Global.Alert("GetModelSettingTool-->" + e.Message);
        }
    }
    #endregion
}
