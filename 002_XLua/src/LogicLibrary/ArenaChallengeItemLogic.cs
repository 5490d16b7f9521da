/*
 * Drives one arena challenge entry in the UI from lifecycle and update events sent through
 * MsgDispatch. Every item's events share the same names, so each handler compares the message's
 * item with ArenaChallengeItemMono and ignores the others; the first Awake binds that item. Awake
 * prepares the pooled 3D model and power display, and Start wires the challenge button. UpdateInfo
 * fills the labels and model from an arena player record, and a click rebroadcasts that record.
 * OnDestroy removes all six subscriptions.
 */
namespace LogicLibrary {
    using System.Collections.Generic;
    using UnityEngine;
    using XLua;
    
    public class ArenaChallengeItemLogic {
        
        /// <summary>
        /// Pooled model viewer created in Awake; LoadModel does nothing until it exists.
        /// </summary>
        private UI3DModel ui3DModel;
        
        public ArenaChallengeItemData ArenaChallengeItemMono;
        
        /// <summary>
        /// Player shown in this entry; SetInfo sets it and a challenge click sends it.
        /// </summary>
        private Arena.sArenaPlayerInfo arenaPlayerInfo;
        
        private PubPowerData pubPowerData;
        
        /// <summary>
        /// Subscribes to the item's six events on construction; OnDestroy removes the same six.
        /// </summary>
        public ArenaChallengeItemLogic() {
            AllaNor.MsgDispatch.AddListener("ArenaChallengeItem_Awake", this.Awake);
            AllaNor.MsgDispatch.AddListener("ArenaChallengeItem_OnEnable", this.OnEnable);
            AllaNor.MsgDispatch.AddListener("ArenaChallengeItem_OnDisable", this.OnDisable);
            AllaNor.MsgDispatch.AddListener("ArenaChallengeItem_OnDestroy", this.OnDestroy);
            AllaNor.MsgDispatch.AddListener("ArenaChallengeItem_Start", this.Start);
            AllaNor.MsgDispatch.AddListener("ArenaChallengeItem_Update", this.UpdateInfo);
        }
        
        private void Awake(object param) {
            // Binds to the first item that reports Awake; the check below ignores a later Awake
            // for a different item.
            if ((this.ArenaChallengeItemMono == null)) {
                this.ArenaChallengeItemMono = ((ArenaChallengeItemData)(param));
            }
            if ((this.ArenaChallengeItemMono != ((ArenaChallengeItemData)(param)))) {
                return;
            }
            // The model and power display are created only once per logic, even if Awake repeats.
            if ((this.ui3DModel == null)) {
                this.ui3DModel = UI3DModelMgr.Pool(this.ArenaChallengeItemMono.ModelParentTf.gameObject);
                this.ui3DModel.SetRotateStatus(false);
            }
            if ((pubPowerData == null)) {
                pubPowerData = UIMsgReceive.instance.AddPubPower(ArenaChallengeItemMono.power_tf, 0);
            }
        }
        
        private void OnEnable(object param) {
            if ((this.ArenaChallengeItemMono != ((ArenaChallengeItemData)(param)))) {
                return;
            }
        }
        
        private void Start(object param) {
            if ((this.ArenaChallengeItemMono != ((ArenaChallengeItemData)(param)))) {
                return;
            }
            // Assigning onClick replaces any earlier handler instead of adding one.
            UIEventListener.Get(this.ArenaChallengeItemMono.ChallengeButton.gameObject).onClick = this.ChallengeButtonHandle;
        }
        
        private void OnDisable(object param) {
            if ((this.ArenaChallengeItemMono != ((ArenaChallengeItemData)(param)))) {
                return;
            }
        }
        
        private void OnDestroy(object param) {
            if ((this.ArenaChallengeItemMono != ((ArenaChallengeItemData)(param)))) {
                return;
            }
            AllaNor.MsgDispatch.RemoveListener("ArenaChallengeItem_Awake", this.Awake);
            AllaNor.MsgDispatch.RemoveListener("ArenaChallengeItem_OnEnable", this.OnEnable);
            AllaNor.MsgDispatch.RemoveListener("ArenaChallengeItem_OnDisable", this.OnDisable);
            AllaNor.MsgDispatch.RemoveListener("ArenaChallengeItem_OnDestroy", this.OnDestroy);
            AllaNor.MsgDispatch.RemoveListener("ArenaChallengeItem_Start", this.Start);
            AllaNor.MsgDispatch.RemoveListener("ArenaChallengeItem_Update", this.UpdateInfo);
        }
        
        private void UpdateInfo(object param) {
            // The payload is a dictionary whose "this" key holds the sending item and whose
            // "param" key holds the player record; a missing key throws.
            Dictionary<string, object> p = ((Dictionary<string, object>)(param));
            if ((this.ArenaChallengeItemMono != ((ArenaChallengeItemData)(p["this"])))) {
                return;
            }
            object para = p["param"];
            // A null record is ignored, so the previous entry stays on screen.
            if ((para == null)) {
                return;
            }
            Arena.sArenaPlayerInfo arenaPlayerInfo = ((Arena.sArenaPlayerInfo)(para));
            this.SetInfo(arenaPlayerInfo);
        }
        
        private void ChallengeButtonHandle(UnityEngine.GameObject obj) {
            // A click before any record has been set only logs an error.
            if ((this.arenaPlayerInfo == null)) {
                LoggerHelper.Error("arenaRankInfo is null!", null, false);
                return;
            }
            AllaNor.MsgDispatch.SendMsg("ArenaChangeItemLogic_ChallengeClick", this.arenaPlayerInfo, true);
        }
        
        private void SetInfo(Arena.sArenaPlayerInfo param) {
            arenaPlayerInfo = param;
            if ((this.arenaPlayerInfo != null)) {
                // Both rank labels get the same shortened rank number.
                this.ArenaChallengeItemMono.Rank.text = StringHelper.GetShortNum(arenaPlayerInfo.nRank);
                this.ArenaChallengeItemMono.rankeUp.text = StringHelper.GetShortNum(arenaPlayerInfo.nRank);
                this.ArenaChallengeItemMono.Name.text = StringHelper.GetShortName(arenaPlayerInfo.strName);
                this.ArenaChallengeItemMono.Power.text = Global.GetTip("ArenaPanel_ItemPower", StringHelper.GetShortNum(arenaPlayerInfo.nFightPower));
                this.SettingCountryIcon(arenaPlayerInfo.nCountry);
                this.LoadModel();
            }
            else {
                this.ArenaChallengeItemMono.Rank.text = "";
                this.ArenaChallengeItemMono.Name.text = "";
                this.ArenaChallengeItemMono.rankeUp.text = "";
            }
        }
        
        private void SettingCountryIcon(int countryId) {
            string countryIconName = Global.GetCountryIconName(countryId);
            this.ArenaChallengeItemMono.countryIcon_spr.spriteName = countryIconName;
        }
        
        private void LoadModel() {
            if ((this.ui3DModel != null)) {
                PlayerSculptParam param = new PlayerSculptParam();
                param.modelRotate = Vector3.zero;
                param.job = this.arenaPlayerInfo.nJob;
                param.gender = this.arenaPlayerInfo.nGender;
                param.clothID = this.arenaPlayerInfo.nCloth;
                param.lWeaponID = this.arenaPlayerInfo.nWeapon;
                param.wingID = this.arenaPlayerInfo.nWing;
                // Places the model 450 units back along the z axis, at (0, 0, -450), scaled to
                // 0.7.
                param.pos = ((Vector3.back * 450) 
                            * 1F);
                param.scale = 0.7F;
                param.systemUId = 1010;
                param.centerSprite = this.ArenaChallengeItemMono.ModelParentTf.gameObject.GetComponent<UISprite>();
                this.ui3DModel.LoadClothModel(param);
            }
        }
    }
}
