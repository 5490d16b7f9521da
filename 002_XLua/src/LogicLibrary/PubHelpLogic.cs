/*
 * Controls a shared help panel through messages on AllaNor.MsgDispatch, registered in the
 * constructor and removed in OnDestroy. Awake stores the PubHelpData view and resets it to hidden
 * and empty. ShowHelp looks up help text by numeric id in JsonDB, while ShowHelpByString takes the
 * text directly; both show the panel, add it as an extra panel layer and normalise its color tags
 * through SetContent. CloseHelp and Close_Click clear the text, reset the scroll position, hide
 * the object and remove the layer.
 */
using System;
using ProtoBuf;
using UnityEngine;
using ObnoRio;
using InterMsg;
using UnityEngine.SceneManagement;
using DataLibrary;
using XLua;

namespace LogicLibrary
{
    public class PubHelpLogic
    {
        class HelpSystem
        {
            public int id;
            public string module;
            public int sub_module;
            public string content;
        }

        PubHelpData PubHelp;

        public PubHelpLogic()
        {
            AllaNor.MsgDispatch.AddListener("PubHelp_Awake", Awake);
            AllaNor.MsgDispatch.AddListener("PubHelp_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.AddListener("PubHelp_ShowHelp", ShowHelp);
            AllaNor.MsgDispatch.AddListener("PubHelp_ShowHelpByString", ShowHelpByString);
            AllaNor.MsgDispatch.AddListener("PubHelp_CloseHelp", CloseHelp);
            AllaNor.MsgDispatch.AddListener("PubHelp_Close_Click", Close_Click);
            AllaNor.MsgDispatch.AddListener("PubHelp_SetHelpTitle", SetTitle);
        }

        void Awake(object param)
        {
            PubHelp = (PubHelpData)param;
            InitDefault();
        }

        void OnDestroy(object param)
        {
            AllaNor.MsgDispatch.RemoveListener("PubHelp_Awake", Awake);
            AllaNor.MsgDispatch.RemoveListener("PubHelp_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.RemoveListener("PubHelp_ShowHelp", ShowHelp);
            AllaNor.MsgDispatch.RemoveListener("PubHelp_ShowHelpByString", ShowHelpByString);
            AllaNor.MsgDispatch.RemoveListener("PubHelp_CloseHelp", CloseHelp);
            AllaNor.MsgDispatch.RemoveListener("PubHelp_Close_Click", Close_Click);
            AllaNor.MsgDispatch.RemoveListener("PubHelp_SetHelpTitle", SetTitle);
        }

        void ShowHelp(object param)
        {
            // A Unity object tests false when null or destroyed, so help requests before Awake or
            // after destruction are ignored.
            if(!PubHelp)
                return;
            
            OnEnablemObj();
 
            // The payload is parsed from its string form, so both 12 and "12" work; this parse
            // sits outside the try, so a non-numeric payload throws.
            int stage_id = int.Parse(param.ToString());

            PubHelp.mTitle.text = Global.GetTip("Playing_instrution_tip");

            try
            {
                // A '#' in stored help text becomes a line break; any failure in the lookup is
                // swallowed, leaving the title set and the content unchanged.
                SetContent(JsonDB.Get_HelpDB(stage_id)._content.Replace('#', '\n')); 
            }
            catch
            {
            }
        }

        void SetContent(string content)
        {
            // Light and white tags in either letter case are swapped for the dark one and the text
            // is prefixed with it, e.g. "[FFFFFF]Hi" becomes "[381414][381414]Hi".
            PubHelp.mContent.text = StringHelper.BuildString("[381414]", content.Replace("[DDDDDD]", "[381414]").Replace("[dddddd]", "[381414]").Replace("[FFFFFF]", "[381414]").Replace("[ffffff]", "[381414]"));
        }

        void ShowHelpByString(object param)
        {
            if (!PubHelp)
                return;
            
            OnEnablemObj();

            PubHelp.mTitle.text = Global.GetTip("Playing_instrution_tip");
            try
            {
                // A non-string or null payload throws inside the cast or Replace, and the catch
                // swallows it.
                SetContent((string)param);
            }
            catch
            {
            }
        }

        void CloseHelp(object param)
        {
            InitDefault();
        }

        void Close_Click(object param)
        {
            Global.CloseButtonSound();
            CloseHelp(null);
        }

        void SetTitle(object param)
        {
            // Unlike the show handlers, this does not check PubHelp first.
            PubHelp.mTitle.text = param.ToString();
        }

        void InitDefault()
        {
            if (!PubHelp)
                return;
            
            PubHelp.mTitle.text = "";
            PubHelp.mContent.text = "";
            ReSetClip();
            OnDisablemObj();
        }

        // 重置剪裁面板位置
        void ReSetClip()
        {
            PubHelp.uiScrollView.ResetPosition();
        }

        void OnEnablemObj()
        {
            GameObjectExpand.AFShow(PubHelp.mObj);

            // Showing registers the panel as an additional layer with UIManager; OnDisablemObj
            // removes it again.
            UIManager.GetInstance().AddOtherPanelLayer(PubHelp.gameObject, true, 1000);
        }

        void OnDisablemObj()
        {
            GameObjectExpand.AFHide(PubHelp.mObj);

            UIManager.GetInstance().RemoveOtherPanelLayer(PubHelp.gameObject);
        }
    }
}
