/*
 * Controls one recall task row. The first Awake binds this logic to a TaskZhaoHuiItemData. GetData
 * stores the config record's per-run costs and the server record, shows the name and the total
 * costs (per-run cost times nUnDoneNum), and draws up to four reward icons. ZhaoHui and
 * ReBack_click instantiate the zhaoHuiPanel prefab under an ancestor four levels up and pass it
 * mJsonData and getBackTime through BackItemData.SetData; ReBack_click then chooses gold or
 * diamond mode. GetData must run first so that mJsonData, the totals and findData are filled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
	internal class TaskZhaoHuiItemLogic
	{
		private TaskZhaoHuiItemData DataClass;

		/// <summary>
		/// Holds "id", "need_gold" and "need_diamond"; it is cleared before each refill so repeated
		/// GetData calls do not throw on duplicate keys.
		/// </summary>
		private Dictionary<string, object> mJsonData;

		/// <summary>
		/// Unfinished run count from the server; it multiplies the per-run costs.
		/// </summary>
		private int getBackTime;

		private Activitywindow.FindBackData findData;

        private string mAll_gold;

        private string mAll_diamond;

        private GameObject rebackitem;

		private ReBackPanelData ReBackPanel;

		public TaskZhaoHuiItemLogic()
		{
			this.mJsonData=new Dictionary<string, object>();
			MsgDispatch.AddListener("TaskZhaoHuiItemData_Awake",this.Awake);
			MsgDispatch.AddListener("TaskZhaoHuiItemData_OnDestroy",this.OnDestroy);
			MsgDispatch.AddListener("TaskZhaoHuiItemData_GetData",this.GetData);
			MsgDispatch.AddListener("TaskZhaoHuiItemData_ZhaoHui",this.ZhaoHui);
			MsgDispatch.AddListener("TaskZhaoHuiItemData_ReBack_click",this.ReBack_click);

		}

		private void ReBack_click(object param)
		{
			Dictionary<string, object> table=(Dictionary<string, object>)param;
			if(this.DataClass!=((TaskZhaoHuiItemData)table["this"]))
				return;
			// "0" or null leaves the panel showing after SetData only, "1" calls JinBi with the
			// total gold, "2" calls XianYu with the total diamonds, and any other value returns.
			string str=(string)table["num"];
			GameObject gameObject=GameObject.Instantiate<GameObject>(this.DataClass.zhaoHuiPanel);
			// Assigning transform.parent keeps the world position, so local position and scale are
			// reset afterwards; the row must have four ancestors or this throws.
			gameObject.transform.parent=this.DataClass.transform.parent.parent.parent.parent;
			gameObject.transform.localPosition=UnityEngine.Vector3.zero;
			gameObject.transform.localScale=UnityEngine.Vector3.one;
			GameObjectExpand.AFShow(gameObject);
			BackItemData component=gameObject.GetComponent<BackItemData>();
			component.SetData(this.mJsonData,this.getBackTime);
            if(str!=null)
			{
				if(str=="0")
				{
				}
				else
				{
					if(str=="1")
					{
						component.JinBi(this.mAll_gold,this.findData);
						return;
					}
					if(!(str=="2"))
					{
						return;
					}
					// XianYu takes the diamond total from GetData, matching the "2" branch.
					component.XianYu(this.mAll_diamond,this.findData);
					return;
				}
			}
		}

		private void Awake(object param)
		{
			if(this.DataClass==null)
			{
				this.DataClass=((TaskZhaoHuiItemData)param);
			}
			// A later Awake from a different row returns here without rebinding.
			if(this.DataClass!=((TaskZhaoHuiItemData)param))
				return;
        }

		private void OnDestroy(object param)
		{
			if(this.DataClass!=((TaskZhaoHuiItemData)param))
				return;
			MsgDispatch.RemoveListener("TaskZhaoHuiItemData_Awake",this.Awake);
			MsgDispatch.RemoveListener("TaskZhaoHuiItemData_OnDestroy",this.OnDestroy);
			MsgDispatch.RemoveListener("TaskZhaoHuiItemData_GetData",this.GetData);
			MsgDispatch.RemoveListener("TaskZhaoHuiItemData_ZhaoHui",this.ZhaoHui);
			MsgDispatch.RemoveListener("TaskZhaoHuiItemData_ReBack_click",this.ReBack_click);
		}
		public void ZhaoHui(object param)
		{
			if(this.DataClass!=((TaskZhaoHuiItemData)param))
				return;
			GameObject gameObject=GameObject.Instantiate<GameObject>(this.DataClass.zhaoHuiPanel);
			gameObject.transform.parent=this.DataClass.transform.parent.parent.parent.parent;
			gameObject.transform.localPosition=UnityEngine.Vector3.zero;
            gameObject.transform.localScale=UnityEngine.Vector3.one;
            // Unlike ReBack_click, this path also adjusts the new parent's internal layer and does
            // not call AFShow on the instance.
            UIManager.GetInstance().ChangeInternalLayer(gameObject.transform.parent.gameObject, 10, 0);
            gameObject.GetComponent<BackItemData>().SetData(this.mJsonData,this.getBackTime);
		}
		public void GetData(object param)
		{
			Dictionary<string, object> table=(Dictionary<string, object>)param;
			if(this.DataClass!=((TaskZhaoHuiItemData)table["this"]))
				return;
			// Expects "json" as an ActivitywindowDB and "server" as a FindBackData; any other
			// payload makes the casts throw.
			ActivitywindowDB activitywindowDB=(ActivitywindowDB)table["json"];
			Activitywindow.FindBackData findBackData=(Activitywindow.FindBackData)table["server"];
			this.findData=findBackData;
			this.DataClass.mID=activitywindowDB._id;
			this.mJsonData.Clear();
			this.mJsonData.Add("id",activitywindowDB._id);
			this.mJsonData.Add("need_gold",activitywindowDB._need_gold);
			this.mJsonData.Add("need_diamond",activitywindowDB._need_diamond);
			this.DataClass.ConName.text=activitywindowDB._name;
			this.getBackTime=findBackData.nUnDoneNum;
			// The ?. operator makes a null nItemId_ten log just "ten".
			LoggerHelper.Debug(findBackData.nItemId_ten?.ToString() + "ten");
			// For example, a need_diamond of 5 with nUnDoneNum 3 shows "15".
			this.DataClass.xyLab.text=(activitywindowDB._need_diamond*this.getBackTime).ToString();
			this.DataClass.ylLab.text=(activitywindowDB._need_gold*this.getBackTime).ToString();
            this.mAll_gold = (activitywindowDB._need_gold * this.getBackTime).ToString();
            this.mAll_diamond = (activitywindowDB._need_diamond * this.getBackTime).ToString();
            this.SetShowItem1(findBackData.nId,activitywindowDB,findBackData);
		}
		/// <summary>
		/// Parses a "typeId#count|typeId#count" string into at most four items spaced 88 units
		/// apart; any exception raised while handling an entry is swallowed, so the remaining
		/// entries still draw.
		/// </summary>
		private void SetShowItem(int id,ActivitywindowDB json)
		{
			NGUITools.DestroyChildren(this.DataClass.mGetBack_Parant);
			string[] array=json._perc_100_resource.Split(new char[]
			{
				'|'
			});
			for(int i=0; i<array.Length; i++)
			{
				try
				{
					// Stops after indexes 0 to 3, so at most four items are drawn.
					if(i>3)
						break;
					string[] array2=array[i].Split(new char[]
						{
							'#'
						});
					UtilItemParam utilItemParam=new UtilItemParam();
					utilItemParam.mParent=this.DataClass.mGetBack_Parant;
					utilItemParam.mLocalPos=new UnityEngine.Vector3((float)(88*i),0f);
					utilItemParam.mTypeID=AFUtil.ParseInt(array2[0]);
					utilItemParam.mZipNum=(long)AFUtil.ParseInt(array2[1]);
					MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM,utilItemParam,false);
				}
				catch
				{
				}
			}
		}

		private void SetShowItem1(int id,ActivitywindowDB json,Activitywindow.FindBackData server)
		{
			if (json != null)
			{
			NGUITools.DestroyChildren(this.DataClass.mGetBack_Parant);
			// With nFlag 1 the server's ten-run lists supply the rewards; otherwise the config's
			// award string is parsed with Global.ParseAwardMsg.
			if(server.nFlag == 1)
			{
				for(int i = 0;i < server.nItemId_ten.Count;i++)
				{
					// Returning at index 4 caps the row at four icons.
					if(i > 3)
					{
						return;
					}
					// An item id with no matching count entry is skipped instead of indexing past
					// the end of nCount_ten.
					if (server.nCount_ten.Count > i)
					{
						CreateRewardItem(server.nItemId_ten[i], (int)server.nCount_ten[i], i);
					}
				}
			}
			else
			{
				List<CommonAwardInfo> list = Global.ParseAwardMsg(json._front_perc_100_resource);
			       
				for(int i = 0;i < list.Count;i++)
				{
					if(i>3)
					{
						return;
					}
					CreateRewardItem(list[i].typeId, list[i].num, i);
				}
			}
			}
		}

		private void CreateRewardItem( int typeID , int number , int index)
		{
			InterMsg.InterItem commonReward = new InterMsg.InterItem();

			commonReward.mTypeID = typeID;

			UtilItemParam param=new UtilItemParam();
			param.mParent=this.DataClass.mGetBack_Parant;
			// Items are spaced 80 units apart, so index 2 sits at x = 160.
			param.mLocalPos=new UnityEngine.Vector3((float)(80 * index),0f);
			param.mTypeID = typeID;
			param.ShowTag = false;
			// For counts of 1 or less, mZipNum keeps its default value.
			if (number > 1)
			{
				param.mZipNum=number;
			}
			// Creates the item directly through Global.uiMsgReceive instead of dispatching a
			// message as SetShowItem does.
			Global.uiMsgReceive.CreatPubItem(param);
		}
	}
}
