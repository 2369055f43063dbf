/*
 * Holds an owner choice that cannot change: either an owner index or unassigned.
 */
namespace BCF_Manager
{
	public sealed class ChangeIssueOwnerEventArgs
	{
		public uint OwnerIndex { get; }
	  public bool Unassigned { get; }

    public ChangeIssueOwnerEventArgs()
		{
		  Unassigned = true;
      // The unassigned case also sets OwnerIndex to uint.MaxValue, so test Unassigned rather than
      // the index.
      OwnerIndex = uint.MaxValue;
    }

    public ChangeIssueOwnerEventArgs(uint ownerIndex)
    {
      OwnerIndex = ownerIndex;
      Unassigned = false;
    }
  }
}
