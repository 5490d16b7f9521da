/*
 * Both fields are static, so every caller shares one seed and one flag.
 */
using UnityEngine;
/* 存储活动天书的种子值 */

public class HDTSData : CustomBehavior
{
    public static int HDTSSeed = -1;
    public static bool RecPKHDTS  = true;
}
