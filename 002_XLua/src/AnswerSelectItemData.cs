/*
 * One option in a quiz question. It shows its text and a letter sprite built from its index,
 * tracks whether the player picked it, and after results shows a tick or a cross. Clicking sends a
 * selection message unless AnswerPanelData.selectAnswer is set. The number sent is parsed from the
 * GameObject's name, so the name must be an integer string.
 */
using UnityEngine;
using XLua;

public class AnswerSelectItemData : MonoBehaviour
{
    public UISprite index_spr;
    public UISprite selected_spr;
    public UISprite unSelected_spr;
    public UISprite rightState_spr;
    public UISprite bg_spr;
    public UILabel desc_lbl;

    private const string str1 = "img_dt_zm";
    /// <summary>
    /// Set only by SetSelect. SetResult uses it to decide whether an option that is not the correct
    /// answer gets a mark.
    /// </summary>
    private bool isSelect = false;
    public int questionIndex = 0;
    void AddUIListeners()
    {
        UIEventListener.Get(bg_spr.gameObject).onClick = BgSprClick;
    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {

    }

    void Start()
    {
        // The click listener is attached in Start, not Awake.
        AddUIListeners();
    }

    public void SetData(int index, string desc)
    {
        questionIndex = index;
        desc_lbl.text = desc;
        // The index is 0-based, so index 0 gives "img_dt_zm1".
        index_spr.spriteName = str1 + ( index + 1);
    }

    public void SetSelect(bool select)
    {
        isSelect = select;
        selected_spr.gameObject.SetActive(select);
        unSelected_spr.gameObject.SetActive(!select);
    }

    public void SetResult(bool show, int right_id = 0, bool right = false)
    {
        if (show)
        {
            // A right_id of 0 means no correct answer was given, so only the player's own choice
            // is marked.
            if (right_id != 0)
            {
                // right_id is 1-based. For example, questionIndex 2 with right_id 3 shows a tick
                // and returns, whether or not this option was selected.
                if (right_id == questionIndex + 1)
                {
                    rightState_spr.gameObject.AFShow();
                    rightState_spr.spriteName = "img_duihao";
                    rightState_spr.MakePixelPerfect();
                    return;
                }
            }
            // Options that were neither chosen nor correct show no mark.
            if(!isSelect)
            {
                return;
            }
            rightState_spr.gameObject.AFShow();
            // Here right says whether the player's chosen option was correct.
            if (right)
            {
                rightState_spr.spriteName = "img_duihao";
            }
            else
            {
                rightState_spr.spriteName = "img_cuowu1";
            }
            rightState_spr.MakePixelPerfect();

        }
        else
        {
            rightState_spr.gameObject.AFHide();
        }
    }

    public void BgClick()
    {
        if (!AnswerPanelData.selectAnswer)
        {
            QuanMinDaTiSpace.C_S_Select_Answer msg = new QuanMinDaTiSpace.C_S_Select_Answer();
            // The value comes from the object's name, not from questionIndex. int.Parse throws if
            // the name is not numeric.
            msg.select = int.Parse(name);
            LoggerHelper.Debug("每日答题==选择答案==" + msg.select.ToString());
            // The option is marked selected locally before the message is sent. Further clicks are
            // gated only by AnswerPanelData.selectAnswer.
            SetSelect(true);
            Global.SendLuaMsg<QuanMinDaTiSpace.C_S_Select_Answer>("AnswerQuestion", MessageTypeTencent.MSG_SELECT_ANSWER, msg);

        }
        else
        {
            LoggerHelper.Debug("每日答题==已选择答案，请等待刷新");
        }
    }


    public void BgSprClick(GameObject go)
    {
        PlaySound();
        BgClick();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
