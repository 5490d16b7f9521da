/*
 * Serializable become-strong entry holding display fields, a condition array, a child config
 * string and a jump target, plus a pair class that couples an int key to one row.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

    [System.Serializable]
    public class BecomeStrong_infoDBPair
    {
        public int Key;
        public BecomeStrong_infoDB Value;

        public BecomeStrong_infoDBPair()
        {
            
            
        }
    }
    
   
    [System.Serializable]
    public class BecomeStrong_infoDB
    {
        public int _id; //如果是个位数前面加0301 
        public int _max_page; //所有神斗培养都为前端显示 变强 神斗按钮 
        public int _page; //1神斗培养数据 2系统说明数据 
        /// <summary>
        /// A plain int, so values outside the listed modes are not rejected here.
        /// </summary>
        public int _showtype;  //修改：0直达 1菜单二级页 2菜单一级页 
        public int _star; //0普通 1重点系统显示闪一闪特效 
        public string _name; //名称 
        public string _icon; //图片 
        public string _des; //文本内容 
        /// <summary>
        /// Null unless assigned, because the empty constructor does not allocate it.
        /// </summary>
        public DBVector2[] _maxconfig; //条件：1101_01（类型_等级）或神豚类型（101）没有就为0 
        public string _child_config; //子类0为 父的类型_对应分类型（1101_101） 
        public int _panel_id; //对应界面或跳转目标id 
        public BecomeStrong_infoDB()
        {
               
        }
    }
