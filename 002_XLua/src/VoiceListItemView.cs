/*
 * Drives one row of a background-music list whose button sprite shows download, play or pause.
 * musicType picks the row's source: the asset SetInfo overload copies it from data.s (0 or 1), and
 * the server-data overload sets it to 2 without setting data. OnClickDownload acts by type: it
 * downloads, toggles playback of the cached file, or adds the entry to the local cache. The row's
 * playing state is read from and written to the shared anchor view data. Clicking the row
 * broadcasts "Voice_SelectItem", and ClickItem then shows the selection mark only on the row whose
 * sibling index matches.
 */
using AllaNor;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class VoiceListItemView : MonoBehaviour
{
	private void AddUIListeners()
	{
		// These listeners are attached in Start, so delete_go and dragSv must be assigned before
		// the first frame.
		UIEventListener.Get(delete_go).onClick = DeleteClick;
		UIEventListener.Get(dragSv.gameObject).onClick = ClickSelf;
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	private void Awake()
	{
		this.AddListeners();
	}

	private void Start()
	{
		this.AddUIListeners();
	}

	private void OnDestroy()
	{
		this.RemoveListeners();
	}

	public void InitShowInfo(UIScrollView uIScrollView)
	{
		this.dragSv.scrollView = uIScrollView;
	}

	public void SetInfo(YmMp3ServerData info)
	{
		this.musicType = 2;
		this.musicName = info.name;
		this.name1_lbl.text = this.musicName;
		GameObjectExpand.AFHide(this.delete_go);
		this.otherBtn_spr.spriteName = "btn_yykz_tianjia";
	}

	public void SetPlayIng(bool isPlay)
	{
		// Only rows with cached audio (s == 1) toggle between the pause and play icons; other rows
		// keep the download icon. data must already be set through the asset SetInfo overload.
		if (this.data.s == 1)
		{
			this.isPlayIng = isPlay;
			if (this.isPlayIng)
			{
				this.otherBtn_spr.spriteName = "btn_yykz_zanting1";
			}
			else
			{
				this.otherBtn_spr.spriteName = "btn_yykz_bofang11";
			}
		}
		else
		{
			this.otherBtn_spr.spriteName = "btn_yykz_xiazai";
		}
	}

	/// <summary>
	/// State 0 shows the download icon, and any other state shows the play icon. The delete button
	/// appears only for state 1, so state 2 shows play without delete.
	/// </summary>
	public void SetInfoState(int state)
	{
		if (state == 0)
		{
			this.otherBtn_spr.spriteName = "btn_yykz_xiazai";
		}
		else
		{
			this.otherBtn_spr.spriteName = "btn_yykz_bofang11";
		}
		this.delete_go.SetActive(state == 1);
		GameObjectExpand.AFShow(this.otherBtn_spr.gameObject);
		GameObjectExpand.AFHide(this.name2_lbl.gameObject);
	}

	public void SetInfo(YmMp3AssetsData info, int index)
	{
		this.data = info;
		this.mIndex = index;
		this.musicType = info.s;
		this.musicName = info.n;
		this.name1_lbl.text = this.musicName;
		// The row counts as playing only if music is playing and the saved play name equals this
		// entry's name.
		this.isPlayIng = (DataLibrary.AnchorSystemViewData.playIngMp3 && DataLibrary.AnchorSystemViewData.GetPlayName() == info.n);
		this.delete_go.SetActive(info.s == 1);
		if (info.s == 0)
		{
			this.otherBtn_spr.spriteName = "btn_yykz_xiazai";
		}
		else if (this.isPlayIng)
		{
			this.otherBtn_spr.spriteName = "btn_yykz_zanting1";
		}
		else
		{
			this.otherBtn_spr.spriteName = "btn_yykz_bofang11";
		}
		GameObjectExpand.AFShow(this.otherBtn_spr.gameObject);
		GameObjectExpand.AFHide(this.name2_lbl.gameObject);
	}

	public void ClickSelf(GameObject go)
	{
		MsgDispatch.SendMsg("Voice_SelectItem", this);
		this.PlaySound();
	}

	public void ClickItem(object param)
	{
		// Both sides are compared as strings, so param 3 matches the row at sibling index 3.
		if (base.transform.GetSiblingIndex().ToString() == param.ToString())
		{
			GameObjectExpand.AFShow(this.selectState_spr.gameObject);
		}
		else
		{
			GameObjectExpand.AFHide(this.selectState_spr.gameObject);
		}
	}

	public void ChangeState()
	{
		if (this.data != null)
		{
			if (this.data.s == 1)
			{
				this.isPlayIng = (DataLibrary.AnchorSystemViewData.playIngMp3 && DataLibrary.AnchorSystemViewData.GetPlayName() == this.data.n);
				if (this.isPlayIng)
				{
					this.otherBtn_spr.spriteName = "btn_yykz_zanting1";
				}
				else
				{
					this.otherBtn_spr.spriteName = "btn_yykz_bofang11";
				}
			}
			else
			{
				this.otherBtn_spr.spriteName = "btn_yykz_xiazai";
			}
		}
	}

	public void OnClickDownload()
	{
		// This reads data.n before the switch only when data is set; a server-type row leaves it unset.
		this.isPlayIng = (this.data != null && DataLibrary.AnchorSystemViewData.playIngMp3 && DataLibrary.AnchorSystemViewData.GetPlayName() == this.data.n);

		// 判断数据从哪里来的
		switch (this.musicType)
		{
			case 0:
				// 从服务器来的
				GameYmMp3Manager._instance.DownloadMp3(this.musicName);
				GameObjectExpand.AFHide(this.otherBtn_spr.gameObject);
				GameObjectExpand.AFShow(this.name2_lbl.gameObject);
				break;
			case 1:
				// 从本地缓存来的
				if (DataLibrary.AnchorSystemViewData.isMineGrabMic)
				{
					if (this.isPlayIng)
					{
						// 暂停
						GameYTalkManager._instance.PauseBackgroundMusic();
						this.isPlayIng = false;
					}
					else
					{
						// 播放
						if (DataLibrary.AnchorSystemViewData.GetPlayName() != this.data.n || DataLibrary.AnchorSystemViewData.ResetGrabMic)
						{
							YmMp3AssetsData mp3Config = GameYmMp3Manager._instance.GetMp3Config(this.musicName);
							if (mp3Config != null)
							{
								GameYTalkManager._instance.PlayBackgroundMusic(mp3Config.GetCachePath());
								DataLibrary.AnchorSystemViewData.SavePlayName(this.data.n);//保存正在播放的音乐
							}
						}
						else
						{
							GameYTalkManager._instance.ResumeBackgroundMusic();
						}
						this.isPlayIng = true;
					}
					// When the play type is 2, this row's index is stored as the current play
					// index.
					if (DataLibrary.AnchorSystemViewData.GetPlayType() == 2)
					{
						DataLibrary.AnchorSystemViewData.playIndex = this.mIndex;
					}
					GameObjectExpand.AFShow(this.otherBtn_spr.gameObject);
					// The new playing state is broadcast so other views can update.
					MsgDispatch.SendMsg("Voice_PlayMusic", this.isPlayIng);
				}
				else
				{
					Global.Alert(Global.GetTip("CANT_MIUSIC"), false);
				}
				break;
			case 2:
				// 从系统来的
				GameYmMp3Manager._instance.AddLocalCacheData(this.musicName);
				GameObjectExpand.AFShow(this.otherBtn_spr.gameObject);
				break;
		}
	}

	public void DeleteClick(GameObject go)
	{
		this.PlaySound();
		GameYmMp3Manager._instance.DeleteMp3(this.musicName);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	public VoiceListItemView()
	{
		// musicName starts as an empty string, so DeleteClick and OnClickDownload pass "" rather
		// than null until a SetInfo call runs.
		this.musicName = "";
	}
	public UILabel name1_lbl;


	public UILabel name2_lbl;

	public GameObject delete_go;

	public UISprite otherBtn_spr;

	public UISprite selectState_spr;

	public UIDragScrollView dragSv;

	public YmMp3AssetsData data;

	public int mIndex; // 每个子物体的顺序index

	private bool isPlayIng;

	/// <summary>
	/// 0 means a server entry still to download, 1 a locally cached file, and 2 an entry from
	/// server data that can be added to the cache.
	/// </summary>
	private int musicType;
	private string musicName;
}
