/// <summary>
/// The issue status values GetStatus and SetStatus use. The panel's files spell them three ways;
/// the other spellings are aliases of the first.
/// </summary>
public partial class BC_Issue {
  public const uint statusActive = 0;
  public const uint statusResolved = 1;
  public const uint statusClosed = 2;
  public const uint STATUS_ACTIVE = statusActive, STATUS_RESOLVED = statusResolved, STATUS_CLOSED = statusClosed;
  public const uint ISSUESTATUS_ACTIVE = statusActive, ISSUESTATUS_RESOLVED = statusResolved, ISSUESTATUS_CLOSED = statusClosed;
}
