/*
 * Holds the view references and state for a seven-day item, while its behaviour lives in a
 * hot-loaded logic object created on Awake. Each Unity callback and public method calls a method
 * on that object by name. Awake passes this, init passes a dictionary, and the other calls pass
 * null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SevenDayItemData : MonoBehaviour
{
    public UILabel Name;
    public UILabel Num;
    public UILabel UpGradeCount;          //升级材料道具个数
    public UILabel Day;                   //天数

    public UISprite ItemBG;
    public UISprite ItemEffect;
    public UISprite Tips;
    public UITexture ItemTex;

    public GameObject Loading;
    public GameObject DianJiLabel; 
    public GameObject Suo;  
    public GameObject ZheZhao;
    public GameObject Gou;
    public GameObject Double;
    public GameObject HideSelect;
    public GameObject spriteX;

    public List<UISprite> mItemSprite = new List<UISprite>();

    public object typeObj;
    public int TypeID;

    /// <summary>
    /// int.MaxValue is also init's default pos, so an item that never receives a position keeps the
    /// same value.
    /// </summary>
    public int Pos = int.MaxValue;

    public int mEffectID;
    public int mDay;
    public bool StartLoading;
    public bool OpenEffect;
    public string CallBackMeth = "";
    public string EffectColor;
    public float mItemEffectTime;

    public float LoadingTime;

    void Awake()
    {
        typeObj = HotInterface.InitObject("LogicLibrary.SevenDayItemLogic");
        // typeObj must be set before OnAwake, because every later call goes through it.
        HotInterface.CallMethod(typeObj, "LogicLibrary.SevenDayItemLogic", "OnAwake", this);
    }

    void Start()
    {
        HotInterface.CallMethod(typeObj, "LogicLibrary.SevenDayItemLogic", "OnStart", null);
    }

    void Update()
    {
        // This forwards a call to the logic object on every frame.
        HotInterface.CallMethod(typeObj, "LogicLibrary.SevenDayItemLogic", "OnUpdate", null);
    }

    public void init(GameObject target, int pos = int.MaxValue)
    {
        Dictionary<string, object> Data = new Dictionary<string, object>();
        Data.Add("target", target);
        Data.Add("pos", pos);
        // The logic side reads the keys "target" and "pos".
        HotInterface.CallMethod(typeObj, "LogicLibrary.SevenDayItemLogic", "init", Data);
    }

    void OnClick()
    {
        // NGUI sends OnClick to this object when its collider is clicked.
        HotInterface.CallMethod(typeObj, "LogicLibrary.SevenDayItemLogic", "On_Click", null);
    }
    public void Selected()
    {
        HotInterface.CallMethod(typeObj, "LogicLibrary.SevenDayItemLogic", "On_Selected", null);
    }
    public void PlaySound()
    {
        HotInterface.CallMethod(typeObj, "LogicLibrary.SevenDayItemLogic", "ButtonSound", null);
    }

    public void ClearItemObj()
    {
        HotInterface.CallMethod(typeObj, "LogicLibrary.SevenDayItemLogic", "ClearItemObj", null);
    }
}
