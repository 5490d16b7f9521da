/*
 * When a static delegate is assigned, the constructor passes the new instance to it instead.
 */
using LogicLibrary;
using MessageLibrary;

namespace LogicLibrary
{
    public class IconButtonLogic 
    {
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		// 构造方法
		public IconButtonLogic()
		{
			{
				// A null delegate leaves the constructor empty.
				if (_c__Hotfix0_ctor != null)
				{
					_c__Hotfix0_ctor(this);
					return;
				}
			}
		}
    }
}
