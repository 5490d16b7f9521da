/*
 * Narration sub-panel holding a label, a poetry anchor and poetry objects; Init hands its
 * parameter to ShowDialog, which unboxes it as an int dialog id.
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Story旁白的子p层显示控制器
/// </summary>
public class StoryNarrationPanelData : CustomBehavior
{


     /// <summary>
     /// 声明空的变量
     ///  旁白prefab_ui_Story_Narration
     /// </summary>

    //旁白文字
    public UILabel labelTalkContent;

    //诗歌的位置
    public Transform poetryTrans;

    //诗歌列表
    public List<GameObject> poetryObjects;


    public override void Init(object param)
    {
        ShowDialog(param);
    }

    private void ShowDialog(object param)
    {
        // The cast throws if param is not a boxed int.
        int dialogID = (int)param;
    }




}
