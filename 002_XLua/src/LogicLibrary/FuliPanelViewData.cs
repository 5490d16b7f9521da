/*
 * Empty model that adds nothing to ModelBase.
 */
namespace LogicLibrary
{
	public class FuliPanelViewData : ModelBase
	{
	}
}
