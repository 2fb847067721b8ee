/*
 * Load and Save take a control and leave it unchanged.
 */
namespace VALRIVIA.Framework.UI.Forms.Control
{
	using Ctl = System.Windows.Forms;

	internal class PositionManager
	{
		public void Load(Ctl.Control baseControl)
		{
		}
		public void Save(Ctl.Control baseControl)
		{
		}
	}
}
