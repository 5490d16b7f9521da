/*
 * Shows one attribute bar of a mount washing node: a name label, a progress bar with an overlay
 * bar, a percentage text and a lock button. SetInfo stores the node and calls SetBar, which
 * compares the current node with an optional next node to pick fill amounts, the overlay sprite
 * and the colored text. A lock click is only reported through the message dispatcher with this
 * item as payload. The lock sprite changes only through the IsLock setter.
 */
using UnityEngine;
using AllaNor;

public class mountBarItemView : MonoBehaviour {

    [HideInInspector]
    public Mount.WashingMarrowNode Node
    {
        get
        {
            return node;
        }
        // The name label is set only on the first assignment, while node is still null; later
        // nodes keep the first attribute type's name.
        set
        {
            if (node == null) SetAttriType(value.nAttrType);
            node = value;
        }
    }

    [HideInInspector]
    public bool IsLock
    {
        get
        {
            return isLock;
        }
        // Setting the flag also swaps the lock sprite, so assign through the property rather than
        // the field.
        set
        {
            isLock = value;
            SetLock();
        }
    }
    private Mount.WashingMarrowNode node;
    private bool isLock;

    public GameObject lock_go;
    public UILabel barNum_lbl;
    public UISprite bar_spr;
    public UISprite addBar_spr;
    public UILabel name_lbl;

    private void SetLock()
    {
        if(IsLock) lock_go.GetComponent<UISprite>().spriteName = "btn_jia_sd";
        else lock_go.GetComponent<UISprite>().spriteName = "btn_jia_js";
    }

    /// <summary>
    /// Values are in hundredths of a percent: nExp 1250 shows as 12.50%, and with nMax 5000 the bar
    /// fills to 0.25 and the text reads "12.50% / 50.00%".
    /// </summary>
    private void SetBar(Mount.WashingMarrowNode now, Mount.WashingMarrowNode next=null)
    {
        float a = 0F;
        if (now.nMax > 0)
        {
            a = (float)now.nExp / (float)now.nMax;
        }
        string str = "";
        if(next != null)
        {
            float b = 0F;
            if (now.nMax > 0)
            {
                b = (float)next.nExp / (float)next.nMax;
            }
            // The sign of the change picks the case. For a gain, the overlay is filled to the new
            // ratio under the main bar at the old one. For a loss the two ratios swap, so the
            // dropped part stays visible. For example, 1250 to 1500 gives "12.50% →
            // 15.00%(+2.50%)".
            float d = (float)(next.nExp - now.nExp);
            string c = "";
            if (d == 0F)
            {
                str = StringHelper.BuildString("[84675D]",(now.nExp/100f).ToString("0.00#"), "% → ",(now.nExp/100f).ToString("0.00#"),"%");

                bar_spr.fillAmount = a;
                addBar_spr.fillAmount = 0F;
            }
            else if (d > 0F)
            {
                addBar_spr.spriteName = "img_jindu_zqlv";

                addBar_spr.fillAmount = b;
                bar_spr.fillAmount = a;
                c = "[-][5BA938](+";
            }
            else
            {
                addBar_spr.spriteName = "img_jindu_zqh";

                addBar_spr.fillAmount = a;
                bar_spr.fillAmount = b;
                c = "[-][A51614FF](-";
            }
            if(d!=0F) 
            str = StringHelper.BuildString("[84675D]", (now.nExp / 100f).ToString("0.00#"),"% → ", (next.nExp / 100f).ToString("0.00#"), "%", c, Mathf.Abs(d / 100f).ToString("0.00#"), "%)");
        }
        else
        {
            bar_spr.fillAmount = a;
            addBar_spr.fillAmount = 0F;
            str = StringHelper.BuildString("[84675D]", (now.nExp / 100f).ToString("0.00#"), "% / ", (now.nMax / 100f).ToString("0.00#"), "%");

        }

        barNum_lbl.text = str;
    }

    private void SetAttriType(int type)
    {
        name_lbl.text = Global.GetDBAttriTypeName(type);
    }

    void AddUIListeners()
    {
        UIEventListener.Get(lock_go).onClick = LockClick;
    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {

    }

    private void Awake()
    {
        AddUIListeners();
        // Runs the setter so the lock sprite matches the unlocked state from the start.
        IsLock = false;
    }

    public void SetInfo(Mount.WashingMarrowNode node, Mount.WashingMarrowNode nextNode=null)
    {
        Node = node;
        SetBar(Node,nextNode);
    }

    public void LockClick(GameObject go)
    {
        AllaNor.MsgDispatch.SendMsg("MountWash_Locktem", this);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();

    }
}
