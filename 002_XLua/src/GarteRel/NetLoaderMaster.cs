/*
 * Drives the preload stage before entering the game. InitOtherJson starts UI, model, animation,
 * dependency-bundle and main-character loads, and the animation and dependency completions each
 * call loadok, which counts them against MaxOKCount and sends ENTERGAME once enough have arrived.
 * Static flags make the dependency bundles load only once per process and lower the needed count
 * afterwards. A second static path, LoadABDependencyPreAsync, loads the same bundles with its own
 * counter and then preloads skill effects and buff prefabs. SetDBGlobalDic rebuilds many static
 * lookup tables from JsonDB rows, and the other private helpers wrap file access, UTF-8
 * conversion, file-URL prefixes, loader requests and an error dialog.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using XLua;

namespace GarteRel
{
    /// <summary>
    /// 增加json 解析更新其他类
    /// </summary>
    public class NetLoaderMaster
    {
        /// <summary>
        /// Counts the loadok calls seen in the current pass; it is reset to 0 by InitOtherJson and
        /// again after ENTERGAME is sent.
        /// </summary>
        private int mCur = 0;

        /// <summary>
        /// Completions needed before ENTERGAME: on the first pass, 1 for the animation plus one per
        /// dependency bundle, so 1 + 2 = 3; afterwards only the animation's 1, since
        /// LoadABDependencyPre requests nothing more.
        /// </summary>
        private int MaxOKCount
        {
            get
            {
                int max = 1;
                if (mDependencyFirstTime)
                {
                    return max + ABDNames.Length;
                }
                return max;
            }
        }


        //-------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// json URL
        /// </summary>		
        public static string JsonURL;

        public NetLoaderMaster()
        {
            
        }

        /// <summary>
        /// Set once the dependency bundles have been requested, so LoadABDependencyPre issues them
        /// only on its first call in the process.
        /// </summary>
        static  bool mLoaded = false;
        /// <summary>
        /// Cleared after the first ENTERGAME, which drops MaxOKCount to 1 for later passes, in step
        /// with the bundles no longer being requested.
        /// </summary>
        static  bool mDependencyFirstTime = true;
        static string[] ABDNames =
        {
            "shader_dependency.assetbundle",
            "common_dependency.assetbundle"
        };
        public static string[] ABDPreNames = new string[0];
        /// <summary>
        /// Counts loadDependencyPreOK callbacks across calls; it is separate from mCur and nothing
        /// in this class resets it.
        /// </summary>
        static int abdependencyCount = 0;

        public void TheInit()
        {
            GameTimeWatchLog.GameEnterMapWatchPrint("调用NetLoaderMaster方法TheInit(预加载资源)");
            UnityEngine.Debug.Log("预加载资源----------------->>>");
            InitOtherJson();
        }

        public void InitOtherJson()
        {

            System.Diagnostics.Stopwatch watch1;
            watch1 = new System.Diagnostics.Stopwatch();
            watch1.Start();
            // Reads the flag from client config row 1 before any load is issued.
            Global.uiMsgReceive._DisplayGround.isConfigSongShen = JsonDB.Get_client_configDB(1)._is_songshen == 1;
            // The counter is zeroed before the loads are issued so that completions from this pass
            // count up from 0.
            mCur = 0;
            LoadUIPre();
            LoadPreMode();
            LoadAnimation();
            // Of these calls, only LoadAnimation and LoadABDependencyPre feed loadok; the UI,
            // preload-model and main-character requests pass no callback here and do not hold up
            // ENTERGAME.
            LoadABDependencyPre();
            LoadMainCharacterResource();
            watch1.Stop();
            LoggerHelper.Debug(string.Format("Total-->LoadTime: {0} \t InstantiateTime: {1} ms", watch1.ElapsedMilliseconds, watch1.ElapsedMilliseconds));
        }

        void loadok()
        {
            mCur++;
            var maxok = MaxOKCount;
            string showWord=LoadingPanel.GetEnterGameWord();//获得随机的进入游戏的提示语
            MsgDispatch.SendMsg(LocalMsgType.UPDATE_PROGRESS_TEXT, showWord);
            
            MsgDispatch.SendMsg(LocalMsgType.UPDATE_PROGRESS,50);//50，资源加载完成后剩余进度都往前移动 ，触发进度进行修改

            // Using >= lets ENTERGAME still fire if extra completions arrive. Once it fires, the
            // counter restarts at 0 and later passes need only 1.
            if (mCur >= maxok)
            {
                MsgDispatch.SendMsg(LocalMsgType.ENTERGAME);
                mCur = 0;
                mDependencyFirstTime = false;
            }
        }

        //组队加载主角资源
        void LoadMainCharacterResource()
        {
            // Only the first entry of mCharList is preloaded, and the wing only when its id is
            // nonzero; with an empty list nothing is requested.
            if(Global.mInterClient.mCharList.Count > 0)
            {
                InterMsg.InterChar interChar = Global.mInterClient.mCharList[0];
                if(interChar.wing != 0)
                {
                    Model3DLoader.Instance.LoadOther(interChar.wing, ModelLayer.Game, null, null, true, 5);
                }
                Model3DLoader.Instance.LoadCloth(interChar.cloth, interChar.mJob, interChar.mGender, ModelLayer.Game, null, null, true, 0, 5);
                Model3DLoader.Instance.LoadWeapon(interChar.weapon, interChar.mJob, ModelLayer.Game, null, null, true, 5);
            }
        }

        //ロードUI画像
        void LoadUIPre()
        {
            foreach (UIWindowPreloadDB item in JsonDB.UIWindowPreloadDBDict.Values)
            {
                Global.netload.LoadPanelAssetPre(item._ui_name);
            }
        }

        /// <summary>
        /// Collects distinct, non-empty effect prefab names from the buff table before loading, so
        /// a prefab shared by several buffs is requested once; for example, rows holding "a", "",
        /// "a", "b" load only "a" and "b".
        /// </summary>
        static void LoadBuffPre()
        {
            var prefabs = new List<string>();
            foreach (var item in JsonDB.buff_msgDBDict)
            {
                if (string.IsNullOrEmpty(item.Value._effect_prefab))
                {
                    continue;
                }
                if (prefabs.Contains(item.Value._effect_prefab))
                {
                    continue;
                }
                prefabs.Add(item.Value._effect_prefab);
            }

            foreach (var item in prefabs)
            {
                LoggerHelper.Debug("LoadBuffPre-->"+item);
                Player3DBuffManager.LoadBuff(item);
            }
        }

        void LoadAnimation()
        {
            // With a character, the controller whose key matches its gender and job is loaded, and
            // loadok comes from LoadAnimationDone. With no character, loadok is called at once so
            // the count still advances.
            if(Global.mInterClient.mCharList.Count > 0)//已領取角色
            {
                InterMsg.InterChar interChar = Global.mInterClient.mCharList[0];
                int controllerId = Model3DLoader.GetAniControlKey(interChar.mGender, interChar.mJob);
                foreach(var item in JsonDB.ani_dicDBDict)
                {
                    if(item.Key == controllerId)
                    {
                        Global.netload.LoadGameAsset(item.Value._controller_name, LoadAnimationDone, null, "model3dpre", true, true, StaticData.SourceLoderType.AFASSET);
                    }
                }
                return;
            }
            loadok();
        }

        void LoadAnimationDone(System.Object retVal, System.Object param)
        {
            loadok();
        }

        /// <summary>
        /// 关里Ems，游戏中动态加载依赖包
        /// </summary>
        void LoadABDependencyPre()
        {
            // Each bundle's completion goes to loadDependencyOK, which counts toward MaxOKCount
            // even when the load failed.
            if (!mLoaded)
            {
                mLoaded = true;
                for (var i = 0; i < ABDNames.Length; i++)
                {
                    Global.netload.LoadABDependencyPre(AssetsManager.ab_dir + ABDNames[i], loadDependencyOK, true);
                }
            }
        }

        //关里ab包资源预加载
        public static void LoadABDependencyPreAsync()
        {

            LoggerHelper.Debug("LoadABDependencyPreAsync---->>>" + Time.realtimeSinceStartup);
            // With no bundle names, the completion is invoked directly, and its check passes
            // because 1 >= 0.
            if (ABDNames.Length > 0)
            {
                for (var i = 0; i < ABDNames.Length; i++)
                {
                    Global.netload.LoadABDependencyPre(AssetsManager.ab_dir + ABDNames[i], loadDependencyPreOK, true);
                }
            }
            else
            {
                loadDependencyPreOK(true);
            }

        }

        //关里技能及状态特效加载
        static void loadDependencyPreOK(bool success)
        {
            LoggerHelper.Debug("loadDependencyPreOK-------------------------->>>>" + success);
            // Only a callback that brings the shared count to ABDNames.Length (2) or beyond runs
            // the follow-up, so the skill and buff preloads wait until every bundle has reported.
            if (++abdependencyCount >= ABDNames.Length)
            {
                //资源读取完成通知
                MsgDispatch.SendMsg(LocalMsgType.UPDATE_LOAD_DEP_COMPLETE, 1, true);
                //预加载技能三方序列帧
                for (int j = 0; j < 400; j += 100)
                {
                    // Within each block of 100, i runs from 1 to 12, and j takes the values 0,
                    // 100, 200, 300. This gives skillstand1 to 12, 101 to 112, 201 to 212 and 301
                    // to 312: 48 requests, none with a callback.
                    for (var i = 1; i < 13; i++)
                    {
                        int key = j + i;
                        Global.netload.LoadGameAsset("skillstand" + key, null, null, "skill3dpre", true, true,StaticData.SourceLoderType.EFECT);
                    }
                }
                LoadBuffPre();
                LoggerHelper.Debug("LoadABDependencyPreAsync preload---->>>" + Time.realtimeSinceStartup);
            }

        }

        void loadDependencyOK(bool success)
        {
            // A failure is only logged; loadok still runs, so entering the game is not held back
            // by a failed bundle.
            if (!success)
            {
                LoggerHelper.Error("!!! 预加载依赖图集错误");
            }

            loadok();
        }
        
        //预加载
        void LoadPreMode()
        {
            // The config value is a '|'-separated list, so "a|b" requests a and b; an empty or
            // missing value requests nothing. These requests have no callback and are not counted
            // by loadok.
            string s = Global.GetGlobalConfig("PRE_LOAD_MODES_ID");

            if (!String.IsNullOrEmpty(s))
            {
                string[] array = s.Split('|');
                for (int i = 0; i < array.Length; i++)
                {
                    Global.netload.LoadGameAsset(array[i], null, null, "model3dpre", true, true, StaticData.SourceLoderType.AFASSET);
                    UnityEngine.Debug.Log("LoadPreMode--->" + array[i]);
                }
            }
        }

        //加载音效
        public static void LoadAudio()
        {
            AudioManager._instance.PreLoadAudio();
        }

        byte[] GetFileByte(string path)
        {
            return FileHelper.ReadBytes(path);
        }

        void SaveFile(string path, byte[] bytes)
        {
            FileHelper.WriteBytes(path, bytes);
        }

        string Byte2String(byte[] bytes)
        {
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        byte[] String2Byte(System.Object param)
        {
            return System.Text.Encoding.UTF8.GetBytes((string)param);
        }

        bool FileExists(string path)
        {
            return File.Exists(path);
        }

        void DeleteFile(string path)
        {
            if (FileExists(path))
            {
                File.Delete(path);
            }
        }

        string AddFileHead(string input)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                return "file://" + input;
            }
            else
            {
                return "file:///" + input;
            }
        }

        // 去掉文件头
        string RemoveFileHead(string input)
        {
            // Replace removes every occurrence of the platform's prefix, not just a leading one,
            // using the same per-platform prefix as AddFileHead.
            if (Application.platform == RuntimePlatform.Android)
            {
                return input.Replace("file://", "");
            }
            else
            {
                return input.Replace("file:///", "");
            }
        }

        /// <summary>
        /// Packs the options into a LoadInfo, with the loader type passed as its int value, and
        /// queues it on Loader.Instance.
        /// </summary>
        void Load(string url, WWWEnum Enum, StaticData.SourceLoderType LoderType, LoadCallback callback,
            bool savefile = false, bool decode = false, bool downloadnow = false, System.Object param = null)
        {
            LoadInfo info = new LoadInfo(url, Enum, (int)LoderType);
            info.Callback = callback;
            info.IsSaveFile = savefile;
            info.DownloadNow = downloadnow;
            info.NeedDecode = decode;
            info.Param = param;

            Loader.Instance.Load(info);
        }

        /// <summary>
        /// Shows a 640x360 one-button confirm window whose title and button text come from tip
        /// strings; callback is run by that button.
        /// </summary>
        void ShowError(string desp, CommTipData.ButtonClick callback)
        {
            TipParam param = new TipParam();
            param.Width = 640;
            param.Height = 360;
            param.Title = Global.GetTip("A_U_G_P_L_10119");
            param.Text = desp;
            param.TextPivot = UIWidget.Pivot.Center;
            param.isOneButton = true;
            param.MButtonFont = Global.GetTip("Sure_tip2");
            param.MCallBack = callback;

            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
        }

        public static void SetDBGlobalDic()
        {

            // All rebuilding runs inside one try block, so an exception only logs its message and
            // stack and skips every table after the failing one.
            try
            {
                DisplayGround.taskPublicDef = JsonDB.Get_taskpublicdefDB(1);
                // playerSystemDefDic is never cleared here: existing defs are reused and updated,
                // and new keys get a fresh PlayerSystemDef.
                foreach (var item in JsonDB.playersystem_lua_jsonDBDict)//获取系统json数据
                {
                    int key = item.Key;
                    PlayerSystemDef def;
                    if (DisplayGround.playerSystemDefDic.TryGetValue(item.Key, out def) == false)
                    {
                        def = new PlayerSystemDef(key);
                        DisplayGround.playerSystemDefDic[key] = def;
                    }
                    def.SetJsonData(item.Value);

                }
                foreach(var item in JsonDB.playersystem_attri_csv_jsonDBDict)
                {
                    // The key goes through ToString and AFToInt with default 0 before lookup, and
                    // these rows are merged into the same defs that the previous loop filled.
                    int newKey = item.Key;
                    string sk = newKey.ToString();
                    int number = sk.AFToInt(0);
                    PlayerSystemDef def;
                    if (DisplayGround.playerSystemDefDic.TryGetValue(number, out def) == false)
                    {
                        def = new PlayerSystemDef(number);
                        DisplayGround.playerSystemDefDic[number] = def;
                    }
                    DisplayGround.playerSystemDefDic[number].SetPlayerSystemDef2(item.Value);
                }
                SkillUtil.InitDBdata();//刷新技能和连招静态数据


                DisplayGround.afwindowPanelJsonDic.Clear();
                SystemOpenUtil.ClearAfWindowPanelNameDic();
                foreach (var item in JsonDB.afwindow_panelDBDict)
                {
                    // Stored values use substitute characters for JSON punctuation: ( ) $ % @
                    // become { } [ ] and a double quote, so (@a@:$1%) turns into {"a":[1]}.
                    string key = item.Value._json_key;
                    string jsonStr = item.Value._json_value;
                    jsonStr = jsonStr.Replace("(", "{");
                    jsonStr = jsonStr.Replace(")", "}");
                    jsonStr = jsonStr.Replace("$", "[");
                    jsonStr = jsonStr.Replace("%", "]");
                    jsonStr = jsonStr.Replace("@", "\"");
                    DisplayGround.afwindowPanelJsonDic[key] = jsonStr;

                    SystemOpenUtil.SetSpecialAfWindowPanelNameDic(item.Value._json_key, item.Value._belong_id);
                }
                // Menus are parsed only after every panel string has been stored, reading from the
                // dictionary, so a repeated key is parsed once with its last value.
                foreach (var item in DisplayGround.afwindowPanelJsonDic)
                {
                    Menu uimenu = AfWindow.ReadJson(item.Key);
                    SystemOpenUtil.SetAfWindowPanelNameDic(item.Key, uimenu);
                }

                LoggerHelper.Debug("menu json 初始化完成----------------->>>>");
                InterClient.mItemDesp2.Clear();
                foreach (var item in JsonDB.itemdefDBDict)
                {
                    var def = new InterMsg.InterItemDef(item.Key, item.Value);
                    // Entries are keyed by the item id inside the def, so a later row with the
                    // same id replaces an earlier one.
                    InterClient.mItemDesp2[def._DB._item_id]=def;
                }
                DisplayGround.InnateSkillsTypeList.Clear();
                DisplayGround.InnateSkillsDic.Clear();
                DisplayGround.buffsDic.Clear();
                foreach (var item in JsonDB.bufftriggerDBDict)
                {
                    int buffType = item.Value._buff_type_id;
                    int key = DisplayGround.bufftriggerKey(buffType, item.Value._buff_level);
                    // Rows with model id 4 also go into the innate-skill dictionary, with their
                    // buff type recorded once in the list. Every row lands in buffsDic under the
                    // key built from type and level.
                    if (item.Value._model_id == 4)
                    {
                        DisplayGround.InnateSkillsDic[key] = item.Value;
                        if (!DisplayGround.InnateSkillsTypeList.Contains(buffType))
                        {
                            DisplayGround.InnateSkillsTypeList.Add(buffType);
                        }
                    }
                    DisplayGround.buffsDic[key] = item.Value;
                }

                DisplayGround.systemModelSettingDic.Clear();
                foreach (var item in JsonDB.ui_model_settingDBDict)//获取三维模型设置
                {
                    // Builds a two-level table, first by system id and then by model id; a later
                    // row with the same pair replaces the earlier one.
                    if (!DisplayGround.systemModelSettingDic.ContainsKey(item.Value._systemID))
                    {
                        DisplayGround.systemModelSettingDic.Add(item.Value._systemID, new Dictionary<int, ui_model_settingDB>());
                    }
                    DisplayGround.systemModelSettingDic[item.Value._systemID][item.Value._modelID] = item.Value;
                }

                DisplayGround.tipsPanelDefDic.Clear();
                foreach (var item in JsonDB.Tips_PanelDBDict)
                {
                    var def = new TipsPanelDef(item.Key, item.Value);
                    // Add throws on a duplicate key, and the outer catch turns that into a logged
                    // error that stops the remaining tables; the same holds for the plant table
                    // below.
                    DisplayGround.tipsPanelDefDic.Add(def.key, def);
                }

                DisplayGround.plantPosDefDic.Clear();
                foreach (var item in JsonDB.plant_posDBDict)//种树
                {
                    DisplayGround.plantPosDefDic.Add(item.Value._name.ToString(), item.Value);
                }



                DisplayGround.mapFindMonsterDic.Clear();
                foreach (var item in JsonDB.fb_find_wayDBDict)
                {
                    fb_find_wayDB fb = item.Value;
                    string mapAssets = fb._map_id;
                    var vec = MakeMapPointList(fb);
                    if (!DisplayGround.mapFindMonsterDic.ContainsKey(mapAssets))
                    {
                        DisplayGround.mapFindMonsterDic.Add(mapAssets, new Dictionary<long, List<Vector2>>());
                    }
                    // Monster path points are grouped by map id, then by a key built from the born
                    // coordinate; a repeated pair keeps the last list.
                    long bornEntityId = DisplayMap.GetMapFindMonsterKey(fb._born_coord._key, fb._born_coord._value);
                    DisplayGround.mapFindMonsterDic[mapAssets][bornEntityId] = vec;
                }

                InterClient.GodSkillDataDic.Clear();
                foreach(var item in JsonDB.godSkill_appearanceDBDict.Values)
                {
                    // Only the first row seen for each type is kept; later rows of that type are
                    // ignored.
                    if (!InterClient.GodSkillDataDic.ContainsKey(item._type))
                    {
                        InterClient.GodSkillDataDic[item._type] = new GodSkillData(item._name, item._avatar_id, item._icon, item._godskill_id);
                    }
                    
                }
                InterClient.slaveAwakeDataByIdAndLvDic.Clear();
                foreach(var item in JsonDB.slave_awakeDBDict.Values)
                {
                    // The key joins slave id and level with an underscore, so slave 3 at level 2
                    // gives "3_2".
                    string key = item._slave_id.ToString() + '_' + item._level.ToString();
                    InterClient.slaveAwakeDataByIdAndLvDic[key] = item;
                }

                InterClient.ItemPriceInShopDic.Clear();
                foreach(var item in JsonDB.shop_itemDBDict.Values)
                {
                    // The first shop row for an item wins, and its list holds the money id
                    // followed by the price.
                    if(!InterClient.ItemPriceInShopDic.ContainsKey(item._itemid))
                    {
                        InterClient.ItemPriceInShopDic.Add(item._itemid, new List<int>() { item._moneyid, item._price }) ;
                    }
                }

                UtilPlayer3DHelper.InitDBData();
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e.Message + "   " + e.StackTrace);
            }
        }


        static List<Vector2> MakeMapPointList(fb_find_wayDB jd)
        {
            return Global.GetPosVec(jd._mon_pos);
        }
    }
}
