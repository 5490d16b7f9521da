/*
 * Keeps two static collections, an int-to-string map and a list of mail rows, which all code in
 * the process shares.
 */
using System.Collections.Generic;
using UnityEngine;

// 我的邮箱数据
public class Email_Helper
{
    public static Dictionary<int, string> dateList = new Dictionary<int, string>();
    public static List<EmailItemData> ItemList = new List<EmailItemData>();

    public void GetData()
    {
    }

    public void CreateEmailItem()
    {
    }
}
