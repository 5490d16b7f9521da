/*
 * Drives one notice panel through message-bus events rather than direct calls. The constructor
 * subscribes six handlers, and Awake binds the first JYLPanelData it receives. Every other handler
 * ignores events whose sender is not that bound panel. Start and AddMsg rebuild the item list from
 * the shared static paramList. OnDestroy unsubscribes all six handlers, so each instance serves
 * one panel lifetime.
 */
using UnityEngine;
using AllaNor;
using System.Collections.Generic;
using XLua;

namespace LogicLibrary
{
    [Hotfix]
    class JYLPanelLogic
    {
        JYLPanelData jYLPanel;
        List<JYLItem> itemList;
        /// <summary>
        /// Set by ClickItem. If it is still false when the panel is destroyed, OnDestroy parses a
        /// cancel link before tearing down.
        /// </summary>
        bool isClickItem = false;

        public JYLPanelLogic()
        {
            itemList = new List<JYLItem>();

            AllaNor.MsgDispatch.AddListener("jYLPanel_Awake", Awake);
            MsgDispatch.AddListener("jYLPanel_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("jYLPanel_Start", Start);
            MsgDispatch.AddListener("jYLPanel_AddMsg", AddMsg);
            MsgDispatch.AddListener("jYLPanel_ClickItem", ClickItem);
            MsgDispatch.AddListener("jYLPanel_OnCloseClick", OnCloseClick);
        }

        /// <summary>
        /// Only the first panel is kept. Later Awake events leave jYLPanel unchanged, and the
        /// identity checks below ignore events from any other panel.
        /// </summary>
        private void Awake(object param)
        {
            if (jYLPanel == null)
            {
                jYLPanel = (JYLPanelData)param;
            }
        }

        void OnDestroy(object param)
        {
            // This is a reference comparison. A destroy event from a different panel returns early
            // and leaves the listeners registered.
            if (jYLPanel != (JYLPanelData)param) { return; }
            if (!isClickItem)
            {
                XmlDataParse.mInstance.ParseLinkText("event:clienttalk_cancel10112");
            }
            // The shared static state is reset here. Removing all six listeners means this object
            // receives no further panel events.
            JYLPanelData.Instance = null;
            JYLPanelData.ClearParam();
            AllaNor.MsgDispatch.RemoveListener("jYLPanel_Awake", Awake);
            MsgDispatch.RemoveListener("jYLPanel_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("jYLPanel_Start", Start);
            MsgDispatch.RemoveListener("jYLPanel_AddMsg", AddMsg);
            MsgDispatch.RemoveListener("jYLPanel_ClickItem", ClickItem);
            MsgDispatch.RemoveListener("jYLPanel_OnCloseClick", OnCloseClick);
        }

        void Start(object param)
        {
            if (jYLPanel != (JYLPanelData)param) { return; }
            // Instance is published only when Start runs for the bound panel, and OnDestroy sets
            // it back to null.
            JYLPanelData.Instance = jYLPanel;
            jYLPanel.slider.barSize = 0.16f;
            jYLPanel.slider.Karl_IsChange = true;
            RefreshView();
        }

        public void AddMsg(object param1)
        {
          var param = (Dictionary<string, object>)param1;

            // The dictionary must hold the sending panel under "this" and a LoadJYLPanelParam
            // under "param". A missing key makes the indexer throw KeyNotFoundException.
            if (jYLPanel != (JYLPanelData)param["this"]) { return; }
            JYLPanelData.AddParam((JYLPanelData.LoadJYLPanelParam)param["param"]);
            // RefreshView creates one item for every queued param, not just the new one.
            // Destroying the existing items first prevents duplicates.
            ClearAll();
            RefreshView();
        }

        public void ClickItem(object param)
        {
            if (jYLPanel != (JYLPanelData)param) { return; }
            isClickItem = true;
        }

        public void OnCloseClick(object param)
        {
            if (jYLPanel != (JYLPanelData)param) { return; }
            UIManager.GetInstance().Close("jylpanel");
        }

        void ClearAll()
        {
            foreach (var item in itemList)
            {
                GameObject.Destroy(item.gameObject);
            }
            itemList.Clear();
        }

        void RefreshView()
        {
            // Walks backwards, so the last queued param becomes the first item, at depth 1. With
            // three params, index 2 gets y = -90, index 1 gets y = -180 and index 0 gets y = -270.
            for (int i = paramList.Count - 1; i >= 0; --i)
            {
                var param = paramList[i];
                HandleParam(param.content, param.seed);
            }

            // Shows the count in red colour markup out of a fixed ten.
            jYLPanel.labelNumber.text = "[ff0000]" + paramList.Count + "[-]/10";
         
            jYLPanel.slider.value = 0;
        }

        void HandleParam(string content, int seed)
        {
            var item = MakeItem();
            item.Init(jYLPanel, content, seed);
            itemList.Add(item);
        }

        JYLItem MakeItem()
        {
            // Depth comes from the number of items that already exist. ClearAll must empty
            // itemList before a rebuild, or new items would be placed below the old ones.
            int depth = itemList.Count + 1;

            var item = GameObject.Instantiate<JYLItem>(jYLPanel.itemPrefab);
            item.transform.parent = jYLPanel.itemTransform;
            item.transform.localPosition = new Vector3(0, (0 - depth * 90), 0);
            item.transform.localScale = Vector3.one;
            return item;
        }

        /// <summary>
        /// The params queued by JYLPanelData.AddParam, which already replaces a repeated notice and
        /// keeps at most ten.
        /// </summary>
        static List<JYLPanelData.LoadJYLPanelParam> paramList { get { return JYLPanelData.paramList; } }
    } // end class

} // end namespace
