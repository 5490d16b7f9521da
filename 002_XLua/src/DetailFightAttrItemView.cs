/*
 * Shows one hero attribute as a "name：value" label and, when the hero's current star-up config row
 * is passed in, the gain that attribute gets at the next star level, with an up icon. The two
 * RefreshShowInfo overloads share this logic and differ only in the attribute source (a DBVector2
 * or a hero.AttrNode). The next level is the row whose _cfgId is one higher, and it counts only if
 * it has the same _id. Every other case hides the icon. Only the DBVector2 overload also hides the
 * icon when the formatted gain reads "0".
 */
using LogicLibrary;
using DataLibrary;
using InterMsg;
using UnityEngine;

[XLua.LuaCallCSharp]
public class DetailFightAttrItemView : MonoBehaviour
{
    public UILabel lifeUpValue_lbl;
    public UILabel lifeAttr_lbl;
    public GameObject upIcon;
    public int attrId;


    /// <summary>
    /// add ui listeners
    /// </summary>
    private void AddUIListeners()
    {}
    /// <summary>
    /// add event listeners
    /// </summary>
    private void AddListeners()
    {}
    /// <summary>
    /// remove listeners
    /// </summary>
    private void RemoveListeners()
    {
        
    }
    
    public void RefreshShowInfo(DBVector2 attrData,HeroUpStarDB heroUpStarDB = null)
    {
        // Kept in the public field so callers can tell which attribute this row shows after a
        // refresh.
        attrId = attrData._key;
        lifeAttr_lbl.text = Global.GetAttributeName(attrData._key) + "：" + Global.GetAttributeNum(attrData._key, attrData._value); 
        if (heroUpStarDB != null)
        {
            // Next star level is found by adjacent config id, e.g. current _cfgId 1005 looks up
            // 1006.
            HeroUpStarDB nextHeroUpStarDB = JsonDB.Get_HeroUpStarDB(heroUpStarDB._cfgId + 1);
            if (nextHeroUpStarDB != null)
            {
                // A row with a different _id is treated as not being the next level, so the
                // current level has no upgrade to show.
                if (nextHeroUpStarDB._id==heroUpStarDB._id)
                {
                    upIcon.SetActive(true);
                    for (int i = 0; i < nextHeroUpStarDB._attr.Length; i++)
                    {
                        if (nextHeroUpStarDB._attr[i]._key==attrData._key)
                        {
                            // Both rows are read at the same index i, so the gain relies on the
                            // two _attr arrays listing attributes in the same order, e.g. next 120
                            // minus current 100 gives 20.
                            int addValue = nextHeroUpStarDB._attr[i]._value - heroUpStarDB._attr[i]._value;
                            LoggerHelper.Debug("侠客系统==属性差值==1=="+addValue);
                            lifeUpValue_lbl.text = Global.GetAttributeNum(attrData._key, addValue);
                            // Only the first matching key is used. If no key matches, the label
                            // keeps whatever text it had before.
                            break;
                        }
                    }

                    // The check is against the formatted text, so it hides the icon whenever the
                    // gain formats to "0".
                    if (lifeUpValue_lbl.text == "0")
                    {
                        upIcon.SetActive(false);
                    }
                }
                else
                {
                    upIcon.SetActive(false);
                }
            }
            else
            {
                upIcon.SetActive(false);
            }    
        }
        else
        {
            upIcon.SetActive(false);     
        }
    }

    public void RefreshShowInfo(hero.AttrNode attrData,HeroUpStarDB heroUpStarDB = null)
    {
        attrId = attrData.nAttrKey;
        lifeAttr_lbl.text = Global.GetAttributeName(attrData.nAttrKey) + "：" +
                            Global.GetAttributeNum(attrData.nAttrKey, attrData.nAttrVal);
        
        // The extra debug output is written only in demo mode.
        if (GameConfigManager.IS_AF_DEMO())
        {
            LoggerHelper.Debug("侠客系统==属性名称==" + Global.GetAttributeName(attrData.nAttrKey) + "=="
                               + attrData.nAttrKey + "==" + attrData.nAttrVal);
            
        }
        
        if (heroUpStarDB != null)
        {
            HeroUpStarDB nextHeroUpStarDB = JsonDB.Get_HeroUpStarDB(heroUpStarDB._cfgId + 1);
            if (nextHeroUpStarDB != null)
            {
                if (nextHeroUpStarDB._id==heroUpStarDB._id)
                {
                    upIcon.SetActive(true);
                    for (int i = 0; i < nextHeroUpStarDB._attr.Length; i++)
                    {
                        if (nextHeroUpStarDB._attr[i]._key==attrData.nAttrKey)
                        {
                            int addValue = nextHeroUpStarDB._attr[i]._value - heroUpStarDB._attr[i]._value;
                            if (GameConfigManager.IS_AF_DEMO())
                            {
                              LoggerHelper.Debug
                              ("侠客系统==属性差值==2==" + nextHeroUpStarDB._attr[i]._value + "==" + heroUpStarDB._attr[i]._value);
                            }
                            lifeUpValue_lbl.text = Global.GetAttributeNum(attrData.nAttrKey, addValue);
                            break;
                        }
                    }
                }
                else
                {
                    upIcon.SetActive(false);
                }
            }
            else
            {
                upIcon.SetActive(false);
            }    
        }
        else
        {
            upIcon.SetActive(false);     
        }
    }


    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
