/*
 * Two event data classes: one has settable IsHandled and SnapshotImage for handlers to fill in,
 * the other holds an image fixed at construction.
 */
using System.Drawing;

namespace BCF_Manager
{
  public sealed class EditCommentTakeSnapshotEventArgs
  {
    public bool IsHandled { get; set; }
    public Image SnapshotImage { get; set; }
  }

  public sealed class EditCommentShowLargeSnapshotEventArgs
  {
    public Image SnapshotImage { get; }
    public EditCommentShowLargeSnapshotEventArgs(Image image)
    {
      SnapshotImage = image;
    }
  }
}
