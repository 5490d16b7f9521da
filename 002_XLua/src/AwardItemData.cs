/*
 * Displays a title reward: it loads the title texture from a path built from the reward's id, then
 * turns the reward string into item entries and asks the item builder to create each one under the
 * grid via a message. Any exception in this sequence is caught and ignored, so a malformed entry
 * silently stops the items after it and the grid reposition.
 */
using System;
using UnityEngine;
/* 称号展示数据 */
public class AwardItemData : MonoBehaviour
{

    /// <summary>
    /// 称号贴图
    /// </summary>
    public UITexture Title;

    //奖励容器
    public UIGrid mWardParent;
    public void ShowTitleTex(TitleRewardDB json)
    {
        try
        {
            UITextureParam param = new UITextureParam(Title.gameObject);
            param.texturePath = AssetsManager.data_TitleTexturePath + json._id.ToString();
            param.texture = Title;
            UITextureManager.Instance.LoadTexture(param, true);
            CreateAwarditem(json._reward);
        }
        catch (Exception e)//角色标示初始化失败跳过
        {
            
        }
     
    }


    //创建奖励物品
    void CreateAwarditem(string AwardData)
    {
       
        // Entries are separated by '|' and fields by ';'; "101;2|205;1" gives type 101 with count
        // 2 and type 205 with count 1.
        string[] MiddleData = AwardData.Split('|');
        for (int i = 0;i< MiddleData.Length;i++)
        {
            string[] EndData = MiddleData[i].Split(';');

            int mtypeid = AFUtil.ParseInt(EndData[0],0);
            // An entry without ';' throws here, and the throw is caught in ShowTitleTex.
            int mnum = AFUtil.ParseInt(EndData[1],0);

            // Type ids missing from the item table are skipped instead of built.
            if (!InterClient.mItemDesp2.ContainsKey(mtypeid))
                //重要道具定义出现错误
                continue;
            UtilItemParam param = new UtilItemParam();
            param.mParent = this.mWardParent.transform;
            param.mTypeID = mtypeid;
            param.mZipNum = mnum;
            param.mLocalScale = new Vector3(1f, 1f, 1f);
            MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param);
            
        }
        // Asks the NGUI grid to lay out the new children again on its next update.
        mWardParent.repositionNow = true;

    }



}
