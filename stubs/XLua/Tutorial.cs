// Stand-ins for the types of XLua's tutorial samples that the generated hot-fix delegates of
// __XLua_Gen_Delegate.1795To2044.cs name. The program uses them only as delegate parameter and return types, so
// they carry no members.
namespace Tutorial
{
    public class Param1
    {
    }

    public class DerivedClass
    {
    }

    public enum TestEnum
    {
    }

    public interface ICalc
    {
    }
}
