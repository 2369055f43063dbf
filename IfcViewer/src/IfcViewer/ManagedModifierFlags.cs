using Zoom.Net.Contracts;

namespace IfcViewer
{
	/// <summary>
	/// Snapshot of the modifier keys held during an input event.
	/// </summary>
	public class ManagedModifierFlags
	{
		public bool CtrlPressed;
		public bool ShiftPressed;
		public bool AltPressed;

		public ManagedModifierFlags(bool ctrlPressed, bool shiftPressed, bool altPressed)
		{
			CtrlPressed = ctrlPressed;
			ShiftPressed = shiftPressed;
			AltPressed = altPressed;
		}
	}
}
