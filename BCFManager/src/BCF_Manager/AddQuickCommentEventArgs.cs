/*
 * Holds a comment string and a WithSnapshot flag, both read-only, with the flag defaulting to
 * false.
 */
namespace BCF_Manager
{
	public class AddQuickCommentEventArgs
	{
		public string Comment { get; }
		public bool WithSnapshot { get; }

		public AddQuickCommentEventArgs(string comment, bool withSnapshot = false)
		{
			Comment = comment;
			WithSnapshot = withSnapshot;
		}
	}
}
