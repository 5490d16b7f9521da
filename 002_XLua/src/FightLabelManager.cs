/*
 * Pools floating combat-text objects by LabelType. Get pops a recycled object for that type. If
 * none is idle and fewer than 10 of that type have ever been created, it instantiates the matching
 * prefab; otherwise it returns null. Recycle pushes a finished RisingText back onto its type's
 * stack. Other code reaches the pool through the static Instance set in Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class FightLabelManager : MonoBehaviour
{
    public enum LabelType
    {
        addExp,
        mainCutHp,
        otherCutHp,
        miss,
        addHp,
        crit,
        poJia,//破甲
        shenSheng,//神圣
        bigHit,//重击
        FlyNGUISkillPicture,
        FlyCombatSkillPicture,
        slave,//奴役
        soulQieGeDmg,
        soulDuanHunDmg,
        soulLongYin,
    }

    public static FightLabelManager Instance;

    /// <summary>
    /// Idle objects by type; because each is a stack, the most recently recycled object is reused
    /// first.
    /// </summary>
    private Dictionary<LabelType, Stack<GameObject>> cacheDic = new Dictionary<LabelType, Stack<GameObject>>();
    /// <summary>
    /// Counts the objects ever instantiated per type. It only grows, so the cap of 10 covers pooled
    /// and in-use objects alike.
    /// </summary>
    private Dictionary<LabelType, int> maxCountDic = new Dictionary<LabelType, int>();

    public GameObject AddExp;
    public GameObject MainCutHpPrefab;
    public GameObject TextPrefab;//扣血
    public GameObject MissPrefab;//闪避
    public GameObject AddHPTextPrefab;//加血
    public GameObject CritPrefab;//暴击
    public GameObject PoJiaPrefab;//破甲
    public GameObject ShenShengPrefab;//神圣
    public GameObject bigHitPrefab;//重击
    public GameObject buffPrefab;
    public GameObject godWeaponSkillPrefab;
    public GameObject slavePrefab;//攻击buff飘字
    public GameObject soulPrefab;

    void Awake()
    {
        Instance = this;
    }

    public void Recycle(RisingText label)
    {
        // The key is the labelType that NewLabel stored, so an object returns to the stack of the
        // type it was built for.
        var type = label.labelType;
        Stack<GameObject> s;
        if (!cacheDic.TryGetValue(type, out s))
        {
            s = new Stack<GameObject>();
            cacheDic[type] = s;
        }
        s.Push(label.gameObject);
        // The object is not deactivated; its transform gets 0 through AFSetScaleAll, and Get hands
        // it out again without resetting that.
        label.transform.AFSetScaleAll(0);
    }
    public GameObject Get(LabelType type)
    {
        var label = GetFromCache(type);
        if (label == null && !IsMaxLimit(type))
        {
            label = NewLabel(type);
        }
        return label;
    }

    private bool IsMaxLimit(LabelType type)
    {
        int maxCount=0;
        if (maxCountDic.TryGetValue(type, out maxCount))
        {
            if (maxCount >= 10)
                return true;
        }
        return false;
    }

    private GameObject GetFromCache(LabelType type)
    {
        Stack<GameObject> s;
        if (cacheDic.TryGetValue(type, out s) && s.Count > 0)
        {
            return s.Pop();
        }
        return null;
    }

    private GameObject NewLabel(LabelType type)
    {
        if (maxCountDic.ContainsKey(type))
        {
            // Each new object counts toward its type's cap of 10 before it is created.
            maxCountDic [type] ++;
        }
        else
        {
            maxCountDic.Add(type,1);
        }
        var go = Instantiate(GetPrefab(type)) as GameObject;
        var label = go.GetComponent<RisingText>();
        label.labelType = type;
        return go;
    }

    private GameObject GetPrefab(LabelType type)
    {
        switch (type)
        {
            case LabelType.addExp: return AddExp;
            case LabelType.mainCutHp: return MainCutHpPrefab;
            case LabelType.otherCutHp: return TextPrefab;
            case LabelType.miss: return MissPrefab;
            case LabelType.addHp: return AddHPTextPrefab;
            case LabelType.crit: return CritPrefab;
            case LabelType.poJia: return PoJiaPrefab;
            case LabelType.shenSheng: return ShenShengPrefab;
            case LabelType.bigHit: return bigHitPrefab;
            case LabelType.FlyCombatSkillPicture: return buffPrefab;
            case LabelType.FlyNGUISkillPicture: return godWeaponSkillPrefab;
            case LabelType.slave: return slavePrefab;
            // The three soul types share one prefab but keep separate pools and caps, since both
            // dictionaries are keyed by type.
            case LabelType.soulLongYin: return soulPrefab;
            case LabelType.soulDuanHunDmg: return soulPrefab;
            case LabelType.soulQieGeDmg: return soulPrefab;
        }
        // Every enum member has a case, so null comes only for a value outside the enum.
        return null;
    }
}
