/*
 * Declares a delegate that takes a single list object and returns a list of
 * ExperienceLeftItemData.
 */
using System.Collections.Generic;


namespace XLua
{
    public delegate System.Collections.Generic.List<ExperienceLeftItemData> __XLua_Gen_Delegate537(object list);
}
