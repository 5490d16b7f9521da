/*
 * Shows one entry in a list from a config row. GetData fills in the name, required level,
 * recommended power and background texture, records whether the main character meets the level and
 * power thresholds, and keeps the panel to notify. GetServerData supplies a server key. Only after
 * both calls does a click pass ID and that key to the panel's RefreshDownUI. SetHasTimes should
 * follow GetData, because the red dot depends on the flags GetData sets.
 */
using UnityEngine;

public class JinJieItemData : MonoBehaviour
{
    public UITexture icon_tex;
    public UILabel level_lbl;
    public UILabel power_lbl;
    public UILabel mName;
    public GameObject redPoint;
    public GameObject select;


    [HideInInspector]
    public int ID;
    /// <summary>
    /// -1 marks that no server key has been set yet, and OnClickItem ignores clicks until
    /// GetServerData replaces it.
    /// </summary>
    public int selfInfoID = -1;
    public UILabel attackType;
    private bool isLevelEnough = false;
    private bool isPowerEnough = false;
    private int needLevel;
    private string mname ;
    private JinJiePanelData mTarGet;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    private void Awake()
    {
        GameObjectExpand.AFHide(select);
        GameObjectExpand.AFHide(redPoint);
    }

    void OnDisable()
    {
    }

    void OnEnable()
    {
    }

    public void OnClickItem()
    {
        if (mTarGet != null && selfInfoID != -1)
        {
            mTarGet.RefreshDownUI(ID, selfInfoID);
        }
    }

    public void SetSelect(bool select)
    {
        // A selected icon grows to 1.15 times its size, and deselecting returns it to scale 1.
        this.icon_tex.transform.localScale = select ? Vector3.one * 1.15f : Vector3.one;
    }

    public void GetServerData(int key)
    {
        this.selfInfoID = key;
    }

    public void SetHasTimes(bool hasTimes)
    {
        // The red dot appears only when all three conditions hold. Before GetData runs, both flags
        // are false, so it stays hidden.
        redPoint.SetActive(hasTimes && isLevelEnough && isPowerEnough);
    }

    public void GetData(jinjie_fb_configDB data,JinJiePanelData target)
    {
        mTarGet = target;
                
        mname = data._name;
        this.mName.text = mname;
        
        this.level_lbl.text = Global.GetTip("J_J_I_3") +Global.GetTotalLevelString(data._need_level);
        isLevelEnough = Global.mInterClient.mMainCharacter.mLevel >= data._need_level;
        if (isLevelEnough)
        {
            this.level_lbl.effectColor = AFUtil.BuildColor(7, 135, 7);
        }
        else
        {
            this.level_lbl.effectColor = AFUtil.BuildColor(203, 11, 5);
        }
        isPowerEnough = Global.mInterClient.mMainCharacter.power >= data._recommend_power;
        this.level_lbl.effectColor = (isLevelEnough ? AFUtil.BuildColor(1, 119, 12, 255) : AFUtil.BuildColor(252, 51, 24, 255));
        string attackName = Global.GetTip("S_DO_7");
        this.attackType.text = StringHelper.BuildString(attackName, Global.GetJobAttackType(Global.mInterClient.mMainCharacter.mJob),": ");
        // The recommended power is wrapped in colour markup, red when the character's power is
        // below it and green otherwise. The closing [-] ends the colour.
        this.power_lbl.text = StringHelper.BuildString((Global.mInterClient.mMainCharacter.power < data._recommend_power ? "[CB0B05FF]" : "[00ff00]"), data._recommend_power.ToString(), "[-]");
        ID = data._id;
        SetBG(icon_tex, data._bg_tex);
    }

    void SetBG(UITexture Bg, string picName)
    {
        // A null or empty name skips loading and leaves the current texture in place.
        if (!string.IsNullOrEmpty(picName))
        {
            UITextureParam uITextureParam = new UITextureParam(Bg.gameObject)
            {
                texturePath = AssetsManager.data_CommonTexPath + picName,
                texture = Bg,
                isMakePixelPerfect = true
            };
            UITextureManager.Instance.LoadTexture(uITextureParam, true);
        }
    }
}
