/*
 * Shows one reward tier with its count, chest sprite and claim state. SetState stores the panel
 * and reward data that GetReward later passes to ShowTipPanel, so SetState must run before any
 * click.
 */
using UnityEngine;

public class RewardItemData : MonoBehaviour
{
    public GameObject get_go;
    public GameObject stateBg_go;
    public UILabel mNum;
    public UISprite mBaoxiang;
    public UILabel mState;

    private string type;
    private int state;
    private JingYanPanelData Target;
    private string rewerdData;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void GetData(string num)
    {
        type = num;
        mNum.text = Global.GetTip("A_P_L_10561") + type + LogicLibrary.ExperiencePanelLogic.UNIT_DREAM;
    }

    public void SetState(int num, JingYanPanelData target, string Data)
    {
        Target = target;
        state = num;
        rewerdData = Data;
        // State 2 greys the chest and shows the state background. State 1 shows the claim marker.
        // Any other value leaves the visuals unchanged.
        if (state == 2)
        {
            GameObjectExpand.AFShow(stateBg_go);
            Global.SetGrey(mBaoxiang, true);
            GameObjectExpand.AFHide(get_go);
        }
        else if (state == 1)
        {
            GameObjectExpand.AFHide(stateBg_go);
            Global.SetGrey(mBaoxiang, false);
            GameObjectExpand.AFShow(get_go);
        }
    }

    public void GetReward()
    {
        Target.ShowTipPanel(type, state, rewerdData);
    }
}
