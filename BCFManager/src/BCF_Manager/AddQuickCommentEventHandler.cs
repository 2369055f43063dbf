/*
 * Declares the event handler signature for adding a quick comment, with the sender and its
 * arguments.
 */
namespace BCF_Manager
{
    public delegate void AddQuickCommentEventHandler(object sender, AddQuickCommentEventArgs args);
}
