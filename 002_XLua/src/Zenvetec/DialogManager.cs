/*
 * Shows no dialog; each call runs its listener at once, ShowConfirm always takes the confirm path,
 * and a null listener throws.
 */
namespace Zenvetec
{
	public static class DialogManager
	{
		public static void ShowMessage(string title, string message, string buttonLabel, System.Action buttonListener)
		{
			buttonListener();
		}

		public static void ShowConfirm(string title, string message, string confirmLabel, System.Action confirmListener, string cancelLabel, System.Action cancelListener)
		{
			confirmListener();
		}
	}
}
