using System;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Logic of the shared window background: Init sizes the background to the window it serves
    /// and pins the title strip to its top edge.
    /// </summary>
    internal class PubBGLogic
    {
        private PubBGData DataClass;

        public PubBGLogic()
        {
            MsgDispatch.AddListener("PubBG_Awake", new Action<object>(Awake));
        }

        private void Awake(object param)
        {
            // Only the first Awake binds the view and fills its hooks.
            if (!this.DataClass)
            {
                this.DataClass = (PubBGData)param;
                this.DataClass.LogicOnDestroy = new DataCallLogic(this.OnDestroy);
                this.DataClass.LogicAFUIInit = new DataCallLogic(this.AFUIInit);
            }
        }

        private void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("PubBG_Awake", new Action<object>(Awake));
        }

        /// <summary>
        /// param is the window's PubBgPrefabParam; the title strip sits 38 below the top edge, as
        /// on the common window frame.
        /// </summary>
        private void AFUIInit(object param)
        {
            PubBgPrefabParam bgParam = (PubBgPrefabParam)param;
            this.DataClass.BG.width = bgParam.Width;
            this.DataClass.BG.height = bgParam.Height;
            this.DataClass.TitleBG.transform.AFSetY((float)(bgParam.Height / 2 - 38));
        }
    }
}
