/*
 * Holds one integer ToolId, which the constructor sets and nothing can change afterwards.
 */
namespace BCF_Manager
{
	public sealed class PictureBoxToolClickedEventArgs
	{
		public int ToolId
		{
			get;
		}

		public PictureBoxToolClickedEventArgs(int toolId)
		{
			ToolId = toolId;
		}
	}
}
