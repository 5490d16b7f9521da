using UnityEngine;

public class NpcMapBtnItem : MonoBehaviour {
    /// <summary>
    /// 箭头按钮的父按钮的主UISprite 箭头旋转，类型改变终止或者开始
    /// </summary>
    public UISprite _btnSprite;
    /// <summary>
    /// 父按钮按钮文本
    /// </summary>
    public UILabel _btnLabel;
    /// <summary>
    /// 表示该物体是Content中的第几个子物体，方便计算物体作用
    /// </summary>
    public int _index;
}
