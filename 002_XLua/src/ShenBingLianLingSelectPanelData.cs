using LogicLibrary;
using UnityEngine;


/// <summary>
/// Parameter object passed to the charm select panel's Init; msgId together with msgId_Type decides
/// how the owned charms are filtered.
/// </summary>
public class ShenBingLianLingSelectPanelData
{
    public int msgId;           // 发送消息的id    可以发  请求二次确认出售m_ReqItemSell 请求放入指定背包装备 m_ReqItemSetPack
    public int msgId_Type;      // 类型   0=发送消息 1=更改左边灵符  2=带上左边符一起发送消息
    public int selectPos;       // 可以发选中的位置id  用于排除做判断的
    public int nAssistSelectAttr;
    public int nLockAttr;
    public bool bSelectAutoBuy;
    public int leftItemPos;     //  发送和操作左边灵符=位置id  发送消息的id =0  
    public int leftItemId;     // 发送和操作左边灵符=符文id  发送消息的id =0  
}
