/*
 * Requests a map's navigation data file, which is the given name plus ".bin", through
 * Global.netload. When the callback arrives, it builds the navmesh only if that name still matches
 * the client's current map file. The static mapdata flag is cleared at the start of each load and
 * later holds the navmesh result.
 */
using System.Diagnostics;
using UnityEngine;
using AllaNor;
using DG.Tweening;
using XLua;

namespace GarteRel
{
    public class NetLoaderMapData
    {
        /// <summary>
        /// 地图数据加载完成
        /// </summary>
        public static bool mapdata = false;
        
        private System.Diagnostics.Stopwatch ddMapwatchTime = new System.Diagnostics.Stopwatch();
        public void Load(string file)
        {
            mapdata = false;
            
            ddMapwatchTime.Reset();
            ddMapwatchTime.Start();
            
            // 以下为从ab包中加载vdm文件
            string vmdFile = file + ".bin";
            GameTimeWatchLog.GameEnterMapWatchPrint("调用NetLoaderMapData方法Load vdm");
            LoggerHelper.Debug("Load------------>>>>>>>>" + vmdFile);
            // The base name travels as the callback param so that the completion can compare it
            // with the current map.
            Global.netload.LoadMapVdm(vmdFile, LoadLocalVmdComplete, file);
        }

        void LoadLocalVmdComplete(object retVal, object param)
        {
            GameTimeWatchLog.GameEnterMapWatchPrint("调用NetLoaderMapData方法LoadLocalVmdComplete(Load vdm回调)");
            string file = (string)param;
            
            // A stale result, such as one for a map left before the file arrived, returns here
            // without setting mMapVDMLoadDone.
            if (!CheckNeedParseVdm(file))  return;
            
            if (retVal != null)
            {
                mapdata = GameRecastManager._instance.LoadNavMesh(file);
                MsgDispatch.SendMsg(LocalMsgType.VDMLOADOK, true, true);
            }
            // This flag is raised for a matching map even when retVal is null and no navmesh was
            // built.
            DisplayMap.mMapVDMLoadDone = true;
        }
        public bool CheckNeedParseVdm(string fileName)
        {
            if (Global.mInterClient != null &&
                Global.mInterClient.mMap != null &&
                fileName != Global.mInterClient.mMap.mMapFile)
            {
                LoggerHelper.Warning("LoadLocalVmdComplete------------>>>>>>>>vdm不对应，不解析！" + fileName + " current:" + Global.mInterClient.mMap.mMapFile);
                return false;
            }
            return true;
        }
        public void DestroyTheEnd()
        {

        }

    }
}
