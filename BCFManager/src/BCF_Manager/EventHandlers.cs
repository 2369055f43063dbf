/*
 * Declares delegate types for autosync, issue owner and status, comment snapshot and picture box
 * tool events, each with its own event args type.
 */
namespace BCF_Manager {
    /// <summary>
    /// Unlike the other delegates here, this one has no sender parameter, so handlers receive only
    /// the args.
    /// </summary>
    public delegate void AutosyncToggledEventHandler(AutosyncChangedEventArgs args);

    public delegate void ChangeIssueOwnerEventHandler(object sender, ChangeIssueOwnerEventArgs args);

    public delegate void ChangeIssueStatusEventHandler(object sender, ChangeIssueStatusEventArgs args);

    public delegate void EditCommentShowLargeSnapshotEventHandler(object sender, EditCommentShowLargeSnapshotEventArgs args);

    public delegate void EditCommentTakeSnapshotEventHandler(object sender, EditCommentTakeSnapshotEventArgs args);

    public delegate void PictureBoxToolClickedEventHandler(object sender, PictureBoxToolClickedEventArgs args);
}
