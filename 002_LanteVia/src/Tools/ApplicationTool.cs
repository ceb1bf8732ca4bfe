/*
 * Finds the innermost focused control by following ActiveControl through nested containers; the
 * design-mode check always returns false.
 */
using System.Windows.Forms;

namespace LanteVia.Tools
{
	class ApplicationTool
	{

		public static bool IsInDesignMode()
		{
			return false;
		}

		public static Control FindFocusedControl(Control control)
		{
			var container = control as IContainerControl;
			while (container != null)
			{
				control = container.ActiveControl;
				container = control as IContainerControl;
			}
			return control;
		}

	}
}
