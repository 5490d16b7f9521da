#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CsFunction;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;
using UnityEngine;
using AllaNor;
using LogicLibrary;

public class Ranking3DTypeItemData : MonoBehaviour
{
    public UISprite sprite_icon_spr;
    public UILabel label_name_lbl;
    public int mID;
    public int FatherID = 0;
    public string subRankSelectSprName = "btn_xyq_xz";
    public string subRankUnSelectSprName = "btn_xyq_wxz";
    public Color subRankSelectLabelColor;
    public Color subRankUnSelectLabelColor;

    public RankingType selfTypeingType = RankingType.PersonRank;

    public chart_infoDB mDB;

    private Ranking3DPanelLogic mLogic;


    public void PlaySound()
    {
        Global.OpenCloseSound();
    }


    private void Awake()
    {
    }


    public void InitDefault(int id, string name = "", RankingType rankType = RankingType.PersonRank)
    {
        mID = id;
        selfTypeingType = rankType;

        GetFatherID(mID);

        label_name_lbl.text = name;
        label_name_lbl.effectColor = subRankUnSelectLabelColor;
        sprite_icon_spr.spriteName = subRankUnSelectSprName;
        mDB = JsonDB.Get_chart_infoDB(mID);
    }

    public void ClickTypeItem()
    {
        MsgDispatch.SendMsg("Ranking3DTypeItemData_ClickTypeItem", this);
        GetPanelLogic().GetCurClickRankType = selfTypeingType;
        print("id------------>" + mID.ToString());
    }

    public void GetFatherID(int _id)
    {
        foreach (ranking_baseDB item in JsonDB.ranking_baseDBDict.Values)
        {
            if (item._rank_pages != null)
            {
                string[] _ids = item._rank_pages.Split(';');
                for (int i = 0; i < _ids.Length; i++)
                {
                    if (_ids[i] == "" || _ids[i] == null) continue;
                    if (int.Parse(_ids[i]) == _id)
                    {
                        FatherID = item._id;
                        return;
                    }
                }
            }

        }
    }

    public void SetViewState(bool selectState)
    {
        sprite_icon_spr.spriteName = selectState ? subRankSelectSprName : subRankUnSelectSprName;
        label_name_lbl.effectColor = selectState ? subRankSelectLabelColor : subRankUnSelectLabelColor;
    }

    Ranking3DPanelLogic GetPanelLogic()
    {
        if (mLogic == null)
        {
            mLogic = ModelManager.Instance.Get<Ranking3DPanelLogic>();
        }

        return mLogic;
        
    }
        public void PlayerSound()
        {
            Global.OpenCloseSound();
        }

}
