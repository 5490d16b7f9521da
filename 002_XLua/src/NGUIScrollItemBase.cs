/*
 * Base component for list cells, with overridable hooks for data index and extra parameter.
 */
using UnityEngine;

[XLua.Hotfix]
public class NGUIScrollItemBase : MonoBehaviour
{
    //这个脚本是挂在条目上的
    public virtual void DataConfig(int index)
    {
    }

    public virtual void OtherFun(object param)
    {
    }
}
