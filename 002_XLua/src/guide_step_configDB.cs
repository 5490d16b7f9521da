using UnityEngine;
using System;

[Serializable]
public class guide_step_configDBPair
{
    public int          Key;
    
    public guide_step_configDB                 Value;

}




/// <summary>
/// One small guide step; _guide_type is 1 black-screen story, 2 tip, 3 NPC dialogue, 4 animation
/// timeline.
/// </summary>
[Serializable]
public class guide_step_configDB 
{
    public int _id; //int :  小引导Id
    public int _guide_type; //int :  引导类别（1：黑屏剧情，2：引导提示，3：Npc对话，4：动画时间轴）
    /// <summary>
    /// Delay before the next step runs, in seconds.
    /// </summary>
    public float _next_delay; //float :  下一步延迟执行时间，单位秒
    public int _guide_unlock_id; //int :  引导解锁ID
    public string _job_unlock_id; //string :  引导执行条件完成ID
    /// <summary>
    /// An empty value means no leave button is shown.
    /// </summary>
    public string _guide_leave_name; //string :  关闭小引导按钮名称，空则不需要该按钮
    public int _leave_count_down; //int :  退出按钮中途显示时长
    public int _guide_move_target_id; //int :  镜头移动对象ID（预设中特殊标识）
    public float _guide_move_time; //float :  镜头移动时间
    public float _guide_move_scale; //float :  镜头移动结束处Zoom倍率
    /// <summary>
    /// Tip type 0 is none, 1 finger, 2 character, 3 pointer box.
    /// </summary>
    public int _guide_tip_type; //int :  指引提示类型（0：无，1：手指，2：角色，3：指点框）
    public int _guide_tip_offset; //int :  与提示目标偏移角度
    /// <summary>
    /// Width and height of the target button as a vector pair.
    /// </summary>
    public DBVector2 _guide_tip_btn_size; //vector2 :  指引提示对应按钮宽高
    public string _guide_tip_text; //string :  指引提示框中文字描述
    public string _voice_id; //string :  语音ID
    public int _guide_open_panel; //int :  打开指定的界面
    public string _open_param; //string :  对应的界面参数
}
