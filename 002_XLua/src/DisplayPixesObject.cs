/*
 * Base MonoBehaviour for scene display objects such as characters and monsters, holding their
 * state flags and name-display switches. Unity's Awake, Start, Update, FixedUpdate and OnDestroy
 * messages are each forwarded to a protected virtual hook with an empty default, so subclasses
 * override the hooks to add behaviour. SetPositionLogic places the object on a ground point from
 * an x,z pair via the recast manager; for the main object it also restarts automatic path finding.
 */
using UnityEngine;
using UnityEngine.Profiling;
using ProtoBuf.Meta;

public class DisplayPixesObject : MonoBehaviour
{
    /// <summary>
    /// When false, PlayerDebugLog drops its message without logging.
    /// </summary>
    public bool IsPlayerDebugLog = false;
    [HideInInspector]
    public bool isDie;
    [HideInInspector]
    public bool mNeedUpdate;
    [HideInInspector]
    public bool mNeedPostRender;
    [HideInInspector]
    public bool mSpecialMonster = false;
    [HideInInspector]
    public bool mIsMain;
    [HideInInspector]
    public bool mIsMainSlave;
    [HideInInspector]
    public int mObjectType = 0;//1:角色，2:怪物
    [HideInInspector]
    public int mBossDieCountDown = 0;//怪物死亡倒计时
    [HideInInspector]
    public int mNumber = 0;
    [HideInInspector]
    public bool IsHookMonster;
    [HideInInspector]
    public bool IsCruiseMonster;
    public string SpecialName;
    public int SpecialNameColor = -1;

    public bool ShowNameJointLv = true;
    public bool ShowRoleTitle = true;
    public bool ShowGuildName = true;
    public bool ShowRealmTitle = true;
    public bool ShowCoupleName = true;
    public bool ShowCountryIcon = true;

    public string mName = "";
    public string npcName;//for npc

    public uint mParam;

    public string mUniqueID;

    [HideInInspector]
    public bool isHide = false;

    public void PlayerDebugLog(string msg)
    {
        if (IsPlayerDebugLog)
        {
            LoggerHelper.Debug(msg, null, false);
        }
    }

    private int _mTeXiao = 0;
    public int mTeXiao
    {
        get { return _mTeXiao; }
        set { _mTeXiao = value; }
    }

    // Use this for initialization
    void Awake()
    {
        // The Unity messages here only forward; per-type behaviour belongs in the *Player hooks.
        AwakePlayer();
    }

    void Start()
    {
        StartPlayer();
    }
    // Update is called once per frame
    void Update()
    {
        UpdatePlayer();
    }

    void FixedUpdate()
    {
        FixedUpdatePlayer();
    }

    void OnDestroy()
    {
        OnDestroyPlayer();
    }

    protected virtual void AwakePlayer(){}

    protected virtual void StartPlayer(){}

    protected virtual void UpdatePlayer(){}

    protected virtual void FixedUpdatePlayer(){}

    protected virtual void OnDestroyPlayer(){}

    /// <summary>
    /// Empty by default; subclasses override it.
    /// </summary>
    public virtual void forceUpdateTf() {

    }

    /// <summary>
    /// These getters read localPosition, so values are relative to the parent transform, not world
    /// space.
    /// </summary>
    public float GetTransformX()
    {
        return transform.localPosition.x;
    }

    public float GetTransformY()
    {
        return transform.localPosition.y;
    }

    public float GetTransformZ()
    {
        return transform.localPosition.z;
    }

	public Vector3 GetTransformXYZ()
	{
		return transform.localPosition;
	}
	/// <summary>
	/// Passed by ref to fixposition on each SetPositionLogic call, so it holds whatever that call
	/// last wrote.
	/// </summary>
	public bool checkIdSwim=false;
    public void SetPositionLogic(float x,float z)
    {
        //使用recast查找路点后替换
        float[] result= GameRecastManager._instance.fixposition(new Vector3(x, 0, z), ref checkIdSwim, true);
        if (result != null) {
            transform.localPosition = new Vector3(result[0], result[1], result[2]);
        }
        else
        {
            // Without a fixed point the raw x,z is used at height 0.
            transform.localPosition = new Vector3(x, 0, z);
        }
        if (mIsMain && GameConfigManager.IS_AF_DEMO()) {
            LoggerHelper.Info("SetPositionLogic--->"+x+" "+z, null, true);
        }
        if (mIsMain)
        {
            // The path reset runs only while cross-map auto travel is on and a target exists.
            if (DisplayMap.mIsCrossAuto && DisplayMap.mTarget != null)
            {

                DisplayMap.mTarget.ResetAutoMeshFindRoad();//设置角度算法移到这里
            }
        }
    }
}
