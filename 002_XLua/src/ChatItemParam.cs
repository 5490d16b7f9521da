/*
 * Plain data holder for one chat entry: sender identity and rank fields, message text and kinds,
 * voice clip key and length, red-packet data and cosmetic ids. It has no behaviour; showTypes
 * starts as an empty list and sex as 200, and every other field takes its type default.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChatItemParam
{
    public bool isRight ;
    ///所属物类型
    public int type ;
    //信息种类
    public int itemType;
    public string msg;

    public string name;
    public long roleid;

    public int job;
    ///头衔
    public int title;


    public int level;
    //指语音url.
    public string soundKey;
    /// 指语音长度
    public int soundTime;
    public bool isNewSound;

    public int vipLv;

    //红包专用
    public int eqid;

    //系统频道专用
    public List<int> showTypes = new List<int>();

    //性别（200代表没传）
    public int sex = 200;
    public int headBackgroundID;
    public int chatBubbleID;
    public int headIconID;
    public int countryId;
    public int country_officeId;
    public int officeId;
    public int bangPai_officeId;

    //红包相关状态
    // 0 未抢 1 已抢 2 已发
    public int redPacketState;

}
