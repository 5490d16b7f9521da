namespace XLua
{
    /// <summary>
    /// stateInfo is a struct, so the patch receives a copy.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1452(object p0, object animator, UnityEngine.AnimatorStateInfo stateInfo, int layerIndex);
}
