using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FractureCaveTipsData
{
    public int tierNum;

    public string strLabel;

    public int nCountDown;
}

public class FractureCaveTipsView : CustomBehavior
{
    public UILabel tierNum_lbl;
    public UILabel nextTxt_lbl;
    public UILabel reUpTxt_lbl;
    public UILabel awardTips_lbl;
    public UILabel timer_lbl;
    FractureCaveTipsData info;
    Coroutine coroutine;
    public override void Init(System.Object param)
    {
        if (param != null)
        {
            // Cast with "as", so a param of another type becomes null.
            info = param as FractureCaveTipsData;
            string[] tips = JsonDB.Get_lieximoku_configDB(1)._up_label.Split('#');
            // With fewer than six '#' parts, the strLabel passed in is kept. Tier 1 maps to
            // tips[0].
            if (tips.Length >= 6)
            {
                info.strLabel = tips[info.tierNum - 1];
            }
            tierNum_lbl.text = info.tierNum.ToString();
            string[] infos = info.strLabel.Split('\n');
            if(infos.Length >= 4)
            {
                nextTxt_lbl.text = infos[1];
                reUpTxt_lbl.text = infos[2];
                awardTips_lbl.text = infos[3];
            }
            // Stopping the earlier coroutine keeps a repeated Init from running two countdowns on
            // one label.
            if( coroutine != null)
            {
                StopCoroutine(coroutine);
            }
            coroutine = StartCoroutine(EnterTime(info.nCountDown));
        }
    }

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }
    IEnumerator EnterTime(int time)
    {
        // A start of 3 shows 3, 2, 1, 0, each for one second, then closes. A negative start never
        // enters the loop and never closes.
        for (; time >= 0; time--)
        {
            timer_lbl.text = Global.GetTip("Click_Close_tips", time);
            yield return new WaitForSeconds(1);
            if (time == 0)
            {
                Close();
            }
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void Close()
    {
        UIManager.GetInstance().Close("fracturecavetips");
    }
}
