/*
 * Shows one attribute row for a level-up view. It displays the current value including the star
 * bonus, and the gain from the next level, hiding the gain's parent object when the gain text is
 * "0".
 */
using UnityEngine;

public class XK_UpLevelAttrItemView : MonoBehaviour {
    public UILabel curAttr_lbl;
    public UILabel upAttr_lbl;

    private void AddUIListeners() {
       
    }

    private void AddListeners() {
        
    }

    private void RemoveListeners() {
      
    }

    /// <summary>
    /// The star table key is 1000 * heroId + curStarNum. If no row exists for that key and the hero
    /// config exists, the row for the hero's _initStar is used instead. Example: heroId 12 at star
    /// 3 gives key 12003, and a base of 100 plus a matching bonus of 20 shows 120. Only the first
    /// entry with the same key is added.
    /// </summary>
    public void RefreshShowInfo(DBVector2 attrInfos,int heroId=0,int curLevel=0,int curStarNum=0) {
        string attrName = Global.GetAttributeName(attrInfos._key);
        int curValue = attrInfos._value;

        HeroCfgDB heroCfg = JsonDB.Get_HeroCfgDB(heroId);
        HeroUpStarDB heroUpStarDB = JsonDB.Get_HeroUpStarDB(1000 * heroId + curStarNum);
        if(heroCfg!=null && heroUpStarDB == null) {
            heroUpStarDB = JsonDB.Get_HeroUpStarDB(1000 * heroId + heroCfg._initStar); ;
        }

        if(heroUpStarDB != null) {
            for (int i = 0; i < heroUpStarDB._attr.Length; i++) {
                if (heroUpStarDB._attr[i]._key == attrInfos._key) {
                    curValue += heroUpStarDB._attr[i]._value;
                    break;
                }
            }
        }
       
        curAttr_lbl.text = Global.GetTip("Xk_UpLevel_AttrValueInfo", attrName, Global.GetAttributeNum(attrInfos._key, curValue));


        // The next level's key is 1000 * heroId + curLevel + 1. The gain is that row's value minus
        // the base value, without the star bonus. A missing row or a missing key leaves 0.
        HeroUpLevelDB heroUpLevelDB = JsonDB.Get_HeroUpLevelDB(1000 * heroId + (curLevel+1));
        if (heroUpLevelDB != null) {
            int upValue = 0;
            for (int i = 0; i < heroUpLevelDB._attr.Length; i++) {
                if (heroUpLevelDB._attr[i]._key == attrInfos._key) {
                    upValue = heroUpLevelDB._attr[i]._value - attrInfos._value;
                    break;
                }
            }

            upAttr_lbl.text = Global.GetAttributeNum(attrInfos._key, upValue);
        } else {
            upAttr_lbl.text = 0.ToString();
        }

        // The formatted text is compared, not the number. The parent is only deactivated here and
        // never reactivated, so a reused row stays hidden.
        if(upAttr_lbl.text == "0") {
            upAttr_lbl.transform.parent.gameObject.SetActive(false);
        }


        return;
    }



    public void PlaySound() {
        Global.OpenCloseSound();
        return;
    }
}
