/*
 * Fills three labels and an icon texture from an InterMsg.InterSlave record, and keeps the icon
 * id, quality and position so SendName can post them with the shown name as a
 * "ChatPanel_GetIconName" message. If SetData has not run, SendName posts the defaults -1, 0 and
 * int.MaxValue.
 */
using System; using System.Collections.Generic; using UnityEngine; using XLua; using DG.Tweening;
using AllaNor;
public class ChatSlaveData : MonoBehaviour
{
	public UILabel mName;

	public UILabel mLevel;

	public UILabel mScrose;

	public UITexture mIcon;

	/// <summary>
	/// Holds the record's icon id, not a slave id.
	/// </summary>
	private int slaveId = -1;

	private int mQuality = 0;

	private int slaveIndex = int.MaxValue;

	private void OnDestroy()
	{
	}

	public void SetData(InterMsg.InterSlave slaveData)
	{
		mName.text = Global.GetTip("C_S_D_11297") + slaveData.strName;
		mLevel.text = Global.GetTip("J_J_I_3") + slaveData.nLevel;
		mScrose.text = Global.GetTip("C_S_P_2") + slaveData.nScore;
		slaveId = slaveData.nIconID;
		// The quality comes from the record's type through EquipUtil.type2qua.
		mQuality = EquipUtil.type2qua(slaveData.nType);
		slaveIndex = slaveData.nPos;
		LoadIcon(slaveData.nIconID);
	}

	private void LoadIcon(int iconId)
	{
		InterMsg.InterItemDef interItemDef2 = InterClient.mItemDesp2[iconId];
		string texturePath = AssetsManager.data_GoodIconPath + interItemDef2._DB._icon_id;
		UITextureParam paramData = new UITextureParam(mIcon.gameObject);
		paramData.texturePath = texturePath;
		paramData.texture = mIcon;
		paramData.isMakePixelPerfect = true;
		UITextureManager.Instance.LoadTexture(paramData, true);
	}

	public void SendName()
	{
		List<object> list = new List<object>();
		list.Add(1);
		// This is the label text, so the tip prefix is sent along with strName.
		list.Add(mName.text);
		list.Add(slaveId);
		list.Add(mQuality);
		list.Add(slaveIndex);
		// The list is read by position, so the order of its five entries is part of the message.
		MsgDispatch.SendMsg("ChatPanel_GetIconName", list, false);
	}
}
