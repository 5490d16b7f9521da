/*
 * Binds a map block widget on its first Awake message and gives it three callbacks, through which
 * the widget later unsubscribes, scales and toggles its animated block.
 */
using System;

namespace LogicLibrary
{
    class MapBlockItemLogic
    {
        MapBlockItemData m_data;
        public MapBlockItemLogic()
        {
            AllaNor.MsgDispatch.AddListener("MapBlockItemLogic_Awake", Awake);
        }

        void Awake(System.Object param)
        {
            // Only the first widget is bound; Awake from any other widget leaves the callbacks
            // alone.
            if (null == m_data)
            {
                m_data = (MapBlockItemData)param;
                m_data.LogicOnDestroy = OnDestroy;
                m_data.LogicInitData = InitData;
                m_data.LogicShowBlock = ShowBlock;
            }
        }

        void OnDestroy(System.Object param)
        {
            AllaNor.MsgDispatch.RemoveListener("MapBlockItemLogic_Awake", Awake);
        }

        void InitData(System.Object param)
        {
            // The param must be a boxed int. The z scale is num / 5, so 10 gives a depth of 2.
            int num = (int)param;
            m_data.m_animationBlock.transform.localScale = new UnityEngine.Vector3(1, 1, num / 5.0f);
        }

        void ShowBlock(System.Object param)
        {
            if ((bool)param)
            {
                GameObjectExpand.AFShow(m_data.m_animationBlock);
            }
            else
            {
                GameObjectExpand.AFHide(m_data.m_animationBlock);
            }
        }
    }
}
