/*
 * Quantity picker. Create instantiates the panel, fills its labels, icon and quality effect,
 * parents it and stores a callback. The plus, minus and slider handlers keep the number between 1
 * and maxNumber and mirror it in the label and slider. OnEnter passes the number to the callback
 * and destroys the panel.
 */
using System;
using UnityEngine;

public class SelectNumberPanel : MonoBehaviour
{
    public UILabel title;
    public UILabel descption;
    public UILabel number;
    public UITexture itemIcon;
    public UISprite itemEffect;
    public UISlider slider;

    private int nowNumber;
    private int maxNumber;

    private OnEnterCallBack CALLBACK;

    public static SelectNumberPanel Create(SelectNumberPanel panelResource, string title, string descption,
        int maxNumber, int nowNumber, Material material, int quality, Transform tran, OnEnterCallBack callBack)
    {
        SelectNumberPanel panel = UnityEngine.Object.Instantiate(panelResource);
        panel.title.text = title;
        panel.descption.text = descption;
        panel.maxNumber = maxNumber;
        panel.nowNumber = nowNumber;
        panel.itemIcon.material = material;
        EquipUtil.AddItemEffect(panel.itemEffect, quality, 68);
        panel.transform.parent = tran;
        panel.transform.localScale = Vector3.one;
        panel.CALLBACK = callBack;
        return panel;
    }
    void Start()
    {
        // maxNumber + 1 steps lets the slider stop on each whole number from 0 to maxNumber.
        slider.numberOfSteps = maxNumber + 1;
        RefreshView();
    }

    public void OnClose()
    {
        Destroy(gameObject);
    }

    public void OnAdd()
    {
        if (nowNumber < maxNumber)
            nowNumber++;
        RefreshView();
    }

    public void OnCut()
    {
        if (nowNumber > 1)
            nowNumber--;
        RefreshView();
    }

    public void OnEnter()
    {
        if (nowNumber == 0)
            return;
        CALLBACK(nowNumber);
        OnClose();
    }

    public void OnValueChange()
    {
        // Mathf.RoundToInt sends halves to the even number: with a max of 5, a value of 0.5 gives
        // 2.5 and so 2. A result of 0 is raised to 1.
        nowNumber = Mathf.RoundToInt(slider.value * maxNumber);
        if (nowNumber == 0)
            nowNumber = 1;
        RefreshView();
    }

    //------------------刷新---------------------

    void RefreshView()
    {
        number.text = nowNumber.ToString();
        slider.value = (float)nowNumber / (float)maxNumber;
    }

    public delegate void OnEnterCallBack(int number);
}
