/*
 * Declares a void delegate that takes avata, a UISystemUID, job, gender and cloth integers, and a
 * clothShow flag.
 */
namespace XLua
{
    public delegate void __XLua_Gen_Delegate591(object p0, int avata, UI3DModelMgr.UISystemUID system_uid, int job, int gender, int cloth, bool clothShow);
}
