/*
 * Scales a boss skill effect. One instance binds to the first bossbigskilleffectData from the
 * Awake message and installs its own callbacks on that data object, so later calls come straight
 * from the data instead of through messages.
 */
using UnityEngine;

namespace LogicLibrary
{
    public class bossbigskilleffectLogic
    {
        private bossbigskilleffectData mData;

        private Coroutine mChangeEffectSizeCor;

        public bossbigskilleffectLogic()
        {
            AllaNor.MsgDispatch.AddListener("bossbigskilleffectLogic_Awake", Awake);
        }

        private void Awake(object param)
        {
            // Only the first Awake binds; later ones are ignored.
            if (mData != null)
                return;
            mData = (bossbigskilleffectData)param;

            // The data object calls these delegates directly for destroy and sizing.
            mData.LogicOnDestroy = OnDestroy;
            mData.LogicInitSize = InitSize;
        }

        private void OnDestroy(object param)
        {
            AllaNor.MsgDispatch.RemoveListener("bossbigskilleffectLogic_Awake", Awake);
        }

        private void InitSize(object param)
        {
            // A null size is ignored; otherwise it must be a boxed int.
            if (param == null)
                return;
            int size = (int)param;

            LoggerHelper.Debug("size==" + size);
            // GetComponentsInChildren also returns mEffect's own transform, so the root is scaled
            // too.
            Transform[] child = mData.mEffect.GetComponentsInChildren<Transform>();
            foreach(var v in child)
            {
                // The size is a percentage: 150 gives x and y scale 1.5, and the two-argument
                // Vector3 sets z to 0.
                v.localScale = new Vector3(1,1)*((float)size/100);
            }
        }
    }
}
