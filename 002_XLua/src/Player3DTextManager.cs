/*
 * Spawns floating combat labels over a player model: healing, damage, experience and two kinds of
 * skill-name banners. Each label is taken from FightLabelManager's pool by label type, parented
 * under a UI panel, and placed at the player's world position projected into that panel. It is
 * then set up through its RisingText component and played. Damage and healing labels appear
 * immediately. Experience and both skill banners go into their own queues, each drained by a
 * coroutine on the player that shows one entry per wait interval, with one boolean per queue so
 * only one drainer runs at a time. Init must be called first, since every path reads the stored
 * player.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

/// <summary>
/// 3D模型上TextManager管理者
/// </summary>
[Hotfix]
public class Player3DTextManager
{
    /// <summary>
    /// Owner whose transform, main-player and target status, direction and coroutine host drive
    /// every label; set by Init.
    /// </summary>
    private Player3D player;

    public void Init(Player3D player)
    {
        this.player = player;
    }

    /// <summary>
    /// 增加HP文字
    /// </summary>
    /// <param name="num"></param>
    public void AddHPChangeText(long num)
    {
        // Zero and negative amounts are ignored, so only real heals produce a label.
        if (num < 1)
        {
            return;
        }

        GameObject go = FightLabelManager.Instance.Get(FightLabelManager.LabelType.addHp);

        // The pool can return nothing, in which case no label is shown.
        if (!go)
        {
            return;
        }

        Vector3 ownerPos =
            MathCastHelper.WorldToScreenPosOverNode(player.transform.position,
                Global.uiMsgReceive.combatSkillTipPanel, true);

        go.transform.parent = Global.uiMsgReceive.combatSkillTipPanel;
        // Offsets the projected owner position; for an owner projected to (100, 200) the label
        // lands at (127, 150).
        go.transform.localPosition = new Vector3(27f, -50f, 0f) + new Vector3(ownerPos.x, ownerPos.y, 0);
        go.transform.localScale = new Vector3(0.1f, 0.1f, 1);

        RisingText risingText = go.GetComponent<RisingText>();
        risingText.RisingTextType = RisingText.LabelType.AddHp;
        risingText.labelNGUI.text = "+" + num;
        risingText.num = num;

        risingText.Play(false);
    }

    /// <summary>
    /// 伤害数字
    /// <param name="num">数值</param>
    /// <param name="flags">标记</param>
    /// <param name="AttackerType">AttackerType(仆从类型504为仆从)</param>
    /// </summary>
    public void AddInjuryTextList(long num, uint attacker, bool die = false, int flags = 0, int AttackerType = 0)
    {
        // Forwards straight to AddInjuryText, so the label shows immediately rather than being
        // queued.
        AddInjuryText(num, attacker, die, flags, AttackerType);
    }


    /// <summary>
    /// Damage entries waiting for DelayToNextInjure, which takes one entry per run and shows it
    /// through AddInjuryText.
    /// </summary>
    private Queue<InjureData> injureQueue = new Queue<InjureData>();
    private bool injureing = false;

    /// <summary>
    /// Holds the arguments of one AddInjuryText call so it can be replayed later.
    /// </summary>
    private class InjureData
    {
        public long num;
        public uint attacker;
        public bool Die;
        public int flags;
        public int attackerType;

        public InjureData(long num, uint attacker, bool Die, int flags, int attackerType)
        {
            this.num = num;
            this.attacker = attacker;
            this.Die = Die;
            this.flags = flags;
            this.attackerType = attackerType;
        }
    }

    IEnumerator DelayToNextInjure()
    {
        // An empty queue ends the coroutine without showing anything.
        if (injureQueue.Count == 0)
        {
            yield break;
        }

        InjureData data = injureQueue.Dequeue();
        AddInjuryText(data.num, data.attacker, data.Die, data.flags, data.attackerType);
        yield break;
    }

    /// <summary>
    /// 伤害数字
    /// <param name="num">数值</param>
    /// <param name="flags">标记</param>
    /// <param name="AttackerType">AttackerType(仆从类型504为仆从)</param>
    /// </summary>
    public void AddInjuryText(long num, uint attacker, bool Die, int flags = 0, int AttackerType = 0)
    {
        GameObject go = null;
        // Picks the pool by first match. A slave attacker type wins over any flags, then exact
        // flag values are compared, and only after those does a set BigHit bit count. Flags
        // outside these cases log a debug line and show nothing.
        if (AttackerType == InterMsg.InterGhost.GHOST_TYPE_SLAVE)
        {
            go = FightLabelManager.Instance.Get(FightLabelManager.LabelType.slave);
        }
        else if (flags == (int)RisingText.CutType.Empty)
        {
            // Plain damage uses a different pool depending on whether this is the main player.
            if (player.mIsMain)
            {
                go = FightLabelManager.Instance.Get(FightLabelManager.LabelType.mainCutHp);
            }
            else
            {
                go = FightLabelManager.Instance.Get(FightLabelManager.LabelType.otherCutHp);
            }
        }
        else if (flags == (int)RisingText.CutType.ShenSheng)
        {
            go = FightLabelManager.Instance.Get(FightLabelManager.LabelType.shenSheng);
        }
        else if (flags == (int)RisingText.CutType.Crit)
        {
            go = FightLabelManager.Instance.Get(FightLabelManager.LabelType.crit);
        }
        else if (flags == (int)RisingText.CutType.PoJia)
        {
            go = FightLabelManager.Instance.Get(FightLabelManager.LabelType.poJia);
        }
        else if (flags == (int)RisingText.CutType.Miss && DisplayMap.mTarget != null &&
                 (attacker == DisplayMap.mTarget.mParam || player.mParam == DisplayMap.mTarget.mParam))
        {
            // A miss is only shown when there is a current target and either the attacker or this
            // player is that target; otherwise the Miss flag continues to the remaining checks.
            go = FightLabelManager.Instance.Get(FightLabelManager.LabelType.miss);
        }
        else if (flags == (int)RisingText.CutType.soulDuanHunDmg)
        {
            go = FightLabelManager.Instance.Get(FightLabelManager.LabelType.soulDuanHunDmg);
        }
        else if (flags == (int)RisingText.CutType.soulLongYin)
        {
            go = FightLabelManager.Instance.Get(FightLabelManager.LabelType.soulLongYin);
        }
        else if (flags == (int)RisingText.CutType.soulQieGeDmg)
        {
            go = FightLabelManager.Instance.Get(FightLabelManager.LabelType.soulQieGeDmg);
        }
        else if ((flags & (int)RisingText.CutType.BigHit) != 0)
        {
            go = FightLabelManager.Instance.Get(FightLabelManager.LabelType.bigHit);
        }
        else
        {
            LoggerHelper.Debug("未处理的伤害类型flags:" + flags);
            return;
        }

        if (go == null)
        {
            return;
        }

        RisingText risingText = go.GetComponent<RisingText>();
        // The text type tests bits, so any flags with the Crit bit set animate as Crit even when
        // the label came from another pool, and BigHit applies only when the Crit bit is clear.
        if ((flags & (int)RisingText.CutType.Crit) != 0)
        {
            risingText.RisingTextType = RisingText.LabelType.Crit;
        }
        else if ((flags & (int)RisingText.CutType.BigHit) != 0)
        {
            risingText.RisingTextType = RisingText.LabelType.BigHit;
        }
        else
        {
            risingText.RisingTextType = RisingText.LabelType.CutHp;
        }

        Vector3 ownerPos =
            MathCastHelper.WorldToScreenPosOverNode(player.transform.position,
                Global.uiMsgReceive.combatSkillTipPanel, true);

        go.transform.parent = Global.uiMsgReceive.combatSkillTipPanel;
        go.transform.localPosition = new Vector3(ownerPos.x, ownerPos.y, 0);
        // Random.Range with int arguments excludes the upper bound, so it returns -2, -1, 0 or 1,
        // and the label drifts left or right with equal odds.
        if (UnityEngine.Random.Range(-2, 2) < 0)
        {
            risingText.RisingTextDir = RisingText.LabelDir.Left;
        }
        else
        {
            risingText.RisingTextDir = RisingText.LabelDir.Right;
        }

        if (AttackerType == InterMsg.InterGhost.GHOST_TYPE_SLAVE)
        {
            // The switch below overwrites RisingCutType on every exact flag match, so Slave
            // survives only when flags match no case and lack the BigHit bit.
            risingText.RisingCutType = RisingText.CutType.Slave;
        }

        risingText.num = num;
        // Exact matches first; a combined flag such as BigHit plus another bit falls to the
        // default and is shown as BigHit.
        switch (flags)
        {
            case (int)RisingText.CutType.Empty:
                risingText.RisingCutType = RisingText.CutType.Empty;
                risingText.labelNGUI.text = num.ToString();
                break;
            case (int)RisingText.CutType.ShenSheng:
                risingText.RisingCutType = RisingText.CutType.ShenSheng;
                risingText.labelNGUI.text = "?" + num;
                break;
            case (int)RisingText.CutType.Crit:
                risingText.RisingCutType = RisingText.CutType.Crit;
                risingText.labelNGUI.text = "?" + num;
                break;
            case (int)RisingText.CutType.Rebound:
                // This case is reached only when the first selection found a label for these
                // flags, for example through the slave attacker branch.
                risingText.RisingCutType = RisingText.CutType.Rebound;
                risingText.labelNGUI.text = "?" + num;
                break;
            case (int)RisingText.CutType.PoJia:
                risingText.RisingCutType = RisingText.CutType.PoJia;
                risingText.labelNGUI.text = "?" + num;
                break;
            case (int)RisingText.CutType.Miss:
                risingText.RisingCutType = RisingText.CutType.Miss;
                // Unlike the other cases, the miss label carries no amount.
                risingText.labelNGUI.text = "?";
                break;
            case (int)RisingText.CutType.soulDuanHunDmg:
                risingText.RisingCutType = RisingText.CutType.soulDuanHunDmg;
                risingText.labelNGUI.text = "a" + num;
                break;
            case (int)RisingText.CutType.soulLongYin:
                risingText.RisingCutType = RisingText.CutType.soulLongYin;
                risingText.labelNGUI.text = "b" + num;
                break;
            case (int)RisingText.CutType.soulQieGeDmg:
                risingText.RisingCutType = RisingText.CutType.soulQieGeDmg;
                risingText.labelNGUI.text = "c" + num;
                break;
            case (int)RisingText.CutType.BigHit:
                risingText.RisingCutType = RisingText.CutType.BigHit;
                risingText.labelNGUI.text = "?" + num;
                break;
            default:
                if ((flags & (int)RisingText.CutType.BigHit) != 0)
                {
                    risingText.RisingCutType = RisingText.CutType.BigHit;
                    risingText.labelNGUI.text = "?" + num;
                }
                break;
        }

        // Looks up the map's ghost entry keyed by the player's id as a string. Its name height
        // lifts the projected point to the head; without an entry no head position is set.
        if (Global.mInterClient.mMap.mGhosts.TryGetValue(player.mParam.ToString(), out var g))
        {
            Vector3 playerHeadPos =
                MathCastHelper.WorldToScreenPosOverNode(player.transform.position + new Vector3(0, g.mNameHeight, 0),
                    Global.uiMsgReceive.combatSkillTipPanel, true);
            playerHeadPos.z = 0;
            risingText.SetPlayerHeadPos(playerHeadPos);
        }
        // Passes true only when this player is the currently selected target.
        risingText.Play(player != null && DisplayMap.mTarget != null && player.mParam == DisplayMap.mTarget.mParam);
    }

    #region 经验值字体

    /// <summary>
    /// Experience amounts waiting to be shown; isAddExping is true while AutoShowAddExpFont is
    /// draining them.
    /// </summary>
    private Queue<AddExpParam> addExpParamQueue = new Queue<AddExpParam>();
    private bool isAddExping;

    public void AddExpText(long num, int multiple, string add_type = "E")
    {
        // Zero or negative experience is dropped before queuing.
        if (num <= 0)
        {
            return;
        }

        AddExpParam param;
        param.num = num;
        param.multiple = multiple;
        param.addType = add_type;
        addExpParamQueue.Enqueue(param);
        // A running drainer picks up the new entry on its next loop, so a second coroutine is not
        // started.
        if (isAddExping)
        {
            return;
        }

        player.StartCoroutine(AutoShowAddExpFont());
    }

    private IEnumerator AutoShowAddExpFont()
    {
        // Set inside the coroutine, but StartCoroutine runs it up to the first yield before
        // returning, so the flag is already true when AddExpText returns.
        isAddExping = true;
        while (addExpParamQueue.Count != 0)
        {
            AddExpParam param = addExpParamQueue.Dequeue();
            MakeAddExpFont(param);
            // Waiting after each label spaces out bursts of experience; the flag clears only when
            // the queue is found empty after a wait.
            yield return WaitForSecondsCache.WaitForSeconds_015;
        }

        isAddExping = false;
    }

    private void MakeAddExpFont(AddExpParam param)
    {
        GameObject go = FightLabelManager.Instance.Get(FightLabelManager.LabelType.addExp);

        if (go == null)
        {
            return;
        }

        go.transform.parent = Global.uiMsgReceive._GamePanelController.expPanel;
        go.transform.localPosition = new Vector3(510f, -450f, 0f);
        go.transform.localScale = new Vector3(1, 1, 1);

        RisingText risingText = go.GetComponent<RisingText>();
        risingText.RisingTextType = RisingText.LabelType.AddExp;
        if (param.addType == "E")
        {
            // Only type E amounts reach the big-experience check. The threshold comes from global
            // config, and if it does not parse as a long the panel is skipped. With a threshold of
            // 10000, a gain of 12000 opens the panel and sends it the amount.
            if (long.TryParse(Global.GetGlobalConfig("MainMaxExp_UpValue"), out var value))
            {
                if (param.num >= value)
                {
                    UIManager.GetInstance().Open("bigexpaddtippanel", param.num);

                    MsgDispatch.SendMsg("BigExpAddTipPanel_RefreshShow", param.num);
                }
            }
        }

        // Builds text such as E+500 from the type and the amount.
        risingText.labelNGUI.text = param.addType + "+" + param.num.ToString();
        risingText.num = param.num;

        risingText.Play(false);
    }

    private struct AddExpParam
    {
        public long num;
        public int multiple;
        public string addType;
    };

    #endregion
    #region 技能飘屏图片tip

    /// <summary>
    /// NGUI屏幕信息提示栏
    /// </summary>
    /// <param name="param"></param>
    public void AddNGUISkillFlyPicture(SkillBuffFlyPicture param)
    {
        // Same queue-and-flag scheme as the experience labels, with its own queue and flag so
        // banners and experience do not block each other.
        addNGUISkillFlyPictureQueue.Enqueue(param);
        if (isNGUISkillFlyPictureing)
        {
            return;
        }
        player.StartCoroutine(AutoShowsSkillFlyPicture());
    }

    private Queue<SkillBuffFlyPicture> addNGUISkillFlyPictureQueue = new Queue<SkillBuffFlyPicture>();
    private bool isNGUISkillFlyPictureing;

    private IEnumerator AutoShowsSkillFlyPicture()
    {
        isNGUISkillFlyPictureing = true;
        while (addNGUISkillFlyPictureQueue.Count != 0)
        {
            SkillBuffFlyPicture param = addNGUISkillFlyPictureQueue.Dequeue();
            MakeShowsSkillFlyPicture(param);
            yield return WaitForSecondsCache.WaitForSeconds_05;
        }

        isNGUISkillFlyPictureing = false;
    }


    private void MakeShowsSkillFlyPicture(SkillBuffFlyPicture param)
    {
        GameObject go = FightLabelManager.Instance.Get(FightLabelManager.LabelType.FlyNGUISkillPicture);
        if (go == null)
        {
            return;
        }

        go.transform.parent = Global.uiMsgReceive.combatSkillTipPanel;
        go.transform.localPosition = new Vector3(330f, 240f, 0f);
        go.transform.localScale = new Vector3(1, 1, 1);

        RisingText risingText = go.GetComponent<RisingText>();
        risingText.RisingTextType = RisingText.LabelType.FlyNGUISkillPicture;
        // Label text, icon offset and icon id all come from the config row for the entry's type
        // id.
        skill_fly_pictureDB data = JsonDB.Get_skill_fly_pictureDB(param.nTypeId);

        risingText.labelNGUI.text = data._name;

        risingText._icon.transform.localPosition = new Vector3(data._iconPos._key, data._iconPos._value, 0f);
        // An id of zero or below leaves the icon texture untouched; otherwise the path is the
        // data_sfp prefix followed by the id.
        if (data._IconId > 0)
        {
            string iconPath = AssetsManager.data_sfp + data._IconId;
            UITextureParam param2 = new UITextureParam(risingText._icon.gameObject);
            param2.texturePath = iconPath;
            param2.texture = risingText._icon;
            param2.isMakePixelPerfect = true;
            UITextureManager.Instance.LoadTexture(param2);
        }


        risingText.Play(false);
    }

    #endregion
    #region 战斗界面技能飘屏

    public void AddCombatUISkillFlyPicture(SkillBuffFlyPicture param)
    {
        // Uses its own queue and flag, separate from the screen banner, with the same drain
        // pattern.
        addCombatUISkillFlyPictureQueue.Enqueue(param);
        if (isCombatUISkillFlyPictureing)
        {
            return;
        }
        player.StartCoroutine(AutoCombatShowsSkillFlyPicture());
    }

    private Queue<SkillBuffFlyPicture> addCombatUISkillFlyPictureQueue = new Queue<SkillBuffFlyPicture>();
    private bool isCombatUISkillFlyPictureing;

    private IEnumerator AutoCombatShowsSkillFlyPicture()
    {
        isCombatUISkillFlyPictureing = true;
        while (addCombatUISkillFlyPictureQueue.Count != 0)
        {
            SkillBuffFlyPicture param = addCombatUISkillFlyPictureQueue.Dequeue();
            MakeCombatShowsSkillFlyPicture(param);
            yield return WaitForSecondsCache.WaitForSeconds_05;
        }

        isCombatUISkillFlyPictureing = false;
    }

    private void MakeCombatShowsSkillFlyPicture(SkillBuffFlyPicture param)
    {
        GameObject go = FightLabelManager.Instance.Get(FightLabelManager.LabelType.FlyCombatSkillPicture);
        if (go == null)
        {
            return;
        }

        //根据怪物方向计算图片X偏移
        int DirType = player.Direction;
        float x = 0;
        // Directions 0 to 3 place the banner 200 units left of the owner, 4 to 7 put it 240 to the
        // right, and any other value leaves it centered. Direction 5 with the owner at (50, 20)
        // gives (290, 130).
        switch (DirType)
        {
            case 0:
            case 1:
            case 2:
            case 3:
                x = -200;
                break;
            case 4:
            case 5:
            case 6:
            case 7:
                x = 240;
                break;
            default:
                break;
        }

        Vector3 ownerPos =
            MathCastHelper.WorldToScreenPosOverNode(player.transform.position,
                Global.uiMsgReceive.combatSkillTipPanel, true);

        go.transform.parent = Global.uiMsgReceive.combatSkillTipPanel;
        go.transform.localPosition = new Vector3(x, 110f, 0f) + new Vector3(ownerPos.x, ownerPos.y, 0);
        go.transform.localScale = new Vector3(0.12f, 0.12f, 1);

        RisingText risingText = go.GetComponent<RisingText>();
        risingText.RisingTextType = RisingText.LabelType.FlyCombatSkillPicture;
        skill_fly_pictureDB data = JsonDB.Get_skill_fly_pictureDB(param.nTypeId);
        risingText.labelNGUI.text = data._name;
        // The first configured color sets the gradient top and a second one sets the bottom; with
        // none, the label keeps its current gradient.
        if (data._lableColors.Length != 0)
        {
            risingText.labelNGUI.gradientTop = ColorFormatHelper.ParseColorByStr(data._lableColors[0]);
        }

        if (data._lableColors.Length > 1)
        {
            risingText.labelNGUI.gradientBottom = ColorFormatHelper.ParseColorByStr(data._lableColors[1]);
        }

        // Only the pooled object named CombatUI_Buff(Clone) that has a background sprite gets the
        // configured background.
        if (risingText.gameObject.name == "CombatUI_Buff(Clone)" && risingText.bgSpr != null)
        {
            risingText.bgSpr.spriteName = data._bgColor;
        }

        risingText.Play(false);
    }

    #endregion
}
