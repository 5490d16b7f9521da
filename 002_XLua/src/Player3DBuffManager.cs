/*
 * Manages one player's buff effects, keyed by buff id. AddBuff checks the buff template and starts
 * an asynchronous prefab load; LoadBuffDone instantiates the result under the player's buff parent
 * and registers it; RemoveBuff destroys it. buffLoadingList holds the ids whose load is in flight,
 * so a repeated AddBuff starts no second load and RemoveBuff can cancel a pending one. Init must
 * run before any load completes, because the callback reads the player.
 */
using System.Collections.Generic;
using InterMsg;
using System;
using AllaNor;
using UnityEngine;

public class Player3DBuffManager
{
	private Player3D player;
	/// <summary>
	/// Holds at most one effect instance per buff id; an id moves here from buffLoadingList when
	/// its load finishes.
	/// </summary>
	private Dictionary<int, GameObject> buffDic = new Dictionary<int, GameObject>();
    private List<int> buffLoadingList = new List<int>();
	
	public void Init(Player3D player)
	{
		this.player = player;
	}

	public void AddBuff(int buffID)
	{
		if (buffDic.ContainsKey (buffID)) {
			return;
		}

        var buffTemplt = Global.Get_buff_msgDB(buffID);
        if (buffTemplt == null)
        {
			return;
		}
		if (string.IsNullOrEmpty (buffTemplt._effect_prefab)){
			return;
		}

        if (buffLoadingList.Contains(buffID))
        {
            return;
        }

        buffLoadingList.Add(buffID);
        // The buff id is passed as the callback parameter so LoadBuffDone knows which entry
        // finished.
        LoadBuff(buffTemplt._effect_prefab, LoadBuffDone, buffID);
	}

	void LoadBuffDone(object ret, object param)
	{
        int buffID = (int)param;

        // An id that is missing here was cancelled by RemoveBuff, so the loaded asset is dropped.
        // The id is cleared before the null checks, so a later AddBuff can retry a failed load.
        if (buffLoadingList.Contains(buffID))
        {
            buffLoadingList.Remove(buffID);
        }
        else
        {
            return;
        }

        GameObject gameObject = (GameObject)ret;
		if (gameObject == null) {
			return;
		}
        if (player.mPlayer3DRenderComponent == null)
        {
			LoggerHelper.Warning("mPlayer3DRenderComponent is  null!" + buffID + ">>" + player.mName + ">>" + player.gameObject
			                     + ">>" + (player.gameObject == null));
            return;
        }

        GameObject buffObj = GameObject.Instantiate(gameObject);
		buffObj.transform.parent = player.buffParent;
		buffObj.transform.AFReset();

		Player3DBuff buff = buffObj.GetComponent<Player3DBuff>();
		if(buff != null){
			int fromID = 0;
			InterGhost ghost = null;
			// The link source comes from the ghost's status entry for this buff. fromID stays 0,
			// which means no link line, when the ghost or the status is absent.
			if(Global.mInterClient.mMap.mGhosts.TryGetValue(player.mID.ToString(),out ghost))
            {
				if(ghost.mStatus.ContainsKey(buffID))
                {
					var objStatus = ghost.mStatus[buffID] as InterStatus;
					if(objStatus != null)
                    {
						fromID = objStatus.from_id;
					}
				}
			}

            // A failure while linking is only logged, so the buff is still registered and can be
            // removed later.
            try{
				buff.SetBodyModel(player.mPlayer3DRenderComponent, fromID);
			}catch(Exception e)
            {
				LoggerHelper.Warning(e.StackTrace);
			}
		}	
		
		buffDic.Add(buffID, buffObj);
	}

	/// <summary>
	/// Unknown IDs are ignored, and buffs still loading are cancelled, so they do not appear once
	/// their load finishes.
	/// </summary>
	public void RemoveBuff(int buffID)
	{
		if (!buffDic.ContainsKey (buffID)) {
			buffLoadingList.Remove(buffID);
			return;
		}

		GameObject buffObj = buffDic [buffID];
		buffDic.Remove (buffID);
		GameObject.Destroy (buffObj);
	}

	public static void LoadBuff(string buffName, LoadCallback callBack = null, object param = null)
	{
		string path = buffName;

		Global.netload.LoadGameAsset(path, callBack, param, "buff3d", true, true, GarteRel.StaticData.SourceLoderType.EFECT);
	}
}
