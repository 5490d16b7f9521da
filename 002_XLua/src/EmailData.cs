/*
 * Holds one mail's index, title, text, state, send time, type and event string, and orders mails
 * by send time with the largest Time first. ToString yields the title.
 */
using System;
using UnityEngine;

public class EmailData : IComparable
{
    private int _index;
    public int Index 
    { 
        get 
        { 
            return _index;
        } 
        set 
        { 
            _index = value;
        } 
    }

    /// <summary>
    /// Title, Content and Event start empty rather than null.
    /// </summary>
    private string _title = "";
    public string Title 
    { 
        get 
        { 
            return _title;
        } 
        set 
        { 
            _title = value;
        } 
    }

    private string _content = "";
    public string Content 
    { 
        get 
        { 
            return _content;
        } 
        set 
        { 
            _content = value;
        } 
    } // 邮件文本
    
    private int _state;
    public int State 
    { 
        get 
        { 
            return _state;
        } 
        set 
        { 
            _state = value;
        } 
    } // 邮件状态
    private int _time;
    public int Time 
    { 
        get 
        { 
            return _time;
        } 
        set 
        { 
            _time = value;
        } 
    } // 邮件发送时间

    private int _type;
    public int Type
    {
        get
        {
            return _type;
        }
        set
        {
            _type = value;
        }
    }
    private string _event = "";

    public string Event 
    { 
        get 
        { 
            return _event;
        } 
        set 
        { 
            _event = value;
        } 
    }

    public int CompareTo(object right)
    {
        //右边比左边小，则返回-1，
        //相等则返回0，右边比左边大则返回1
        if (!(right is EmailData)) 
        {
            // Any argument that is not an EmailData throws here instead of being sorted, and that
            // includes null.
            throw new ArgumentException("参数必须为EmailData类型");
        }

        // thisName holds the other mail's time, so the operands are reversed and the order is
        // descending. For example, with this.Time 100 and right's Time 200, 200.CompareTo(100) is
        // positive, so this mail sorts after the other one.
        int thisName = ((EmailData)right)._time;
        //返回两个时间的比较值，注意CompareTo为降序
        return thisName.CompareTo(Time);
    }

    public override string ToString()
    {
        // Returns the title, so any list or log that prints the object shows the title.
        return _title;
    }
}
