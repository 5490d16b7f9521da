/*
 * Shows a settlement summary by writing six integer counters into labels, each formatted by
 * Global.GetTip with its own tip key. Awake runs the UI-listener setup and then the
 * message-listener setup, and OnDestroy runs the matching removal.
 */
using UnityEngine;
using AllaNor;
using InterMsg;

public class ActivitySettlementView : MonoBehaviour
{
    public UILabel date_lbl;
    public UILabel defeatEnemy_lbl;
    public UILabel promoteNum_lbl;
    public UILabel speedRank_lbl;
    public UILabel integralTime_lbl;
    public UILabel integralRank_lbl;
    public UILabel getIntegralNum_lbl;
    public UIGrid integralRankGrid_grid;
    public UIGrid speedRankGrid_grid;

    /// <summary>
    /// The counters without an initialiser also start at 0, because int fields default to 0.
    /// </summary>
    private int getintegral_num;    //奖励积分数
    private int integral_rank;      //积分排名
    private int integral_time;      //积分所用时间
    private int speed_rank = 0;         //推进速度
    private int up_num = 0;            //推进的路程倍率
    private int defeatEnemy_num = 0;   //击杀数

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {

    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void UpData(object param)
    {
    }

    void SetData()
    {
        // Each label takes exactly one counter through its own tip key. If this runs before the
        // counters are set, every label shows its tip formatted with 0.
        defeatEnemy_lbl.text = Global.GetTip("FeiShenInfo_1", defeatEnemy_num);
        speedRank_lbl.text = Global.GetTip("FeiShenInfo_6", speed_rank);
        promoteNum_lbl.text = Global.GetTip("FeiShenInfo_4", up_num);
        integralTime_lbl.text = Global.GetTip("FeiShenInfo_2", integral_time);
        integralRank_lbl.text = Global.GetTip("FeiShenInfo_3", integral_rank);
        getIntegralNum_lbl.text = Global.GetTip("FeiShenInfo_5", getintegral_num);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
