/*
 * Sends one issue through a BCF zip on disk and back. A file project gets a titled issue and is
 * saved to a temporary path. The manager discards it, and a new file project loads the same file,
 * which must then hold exactly that one issue with its title.
 */
using System;
using System.IO;
using Xunit;

namespace JaltaTraZoom.Tests
{
    /// <summary>P1-P3: an issue of the offline file project goes out in a BCF file and comes back in another project.</summary>
    public class BcfFileTests
    {
        [Fact]
        public void ExportedIssueComesBackOnImport()
        {
            // A GUID in the name keeps repeated or parallel runs from sharing one file.
            string file = Path.Combine(Path.GetTempPath(), "issues-" + Guid.NewGuid().ToString("N") + ".bcfzip");
            BC_ProjectManager manager = BC_ProjectManager.GetInstance("", "1.0", "test");
            manager.SetActiveUser("user@example.org", "user@example.org");
            try
            {
                manager.SelectProjectByIndex(manager.CreateFileProject());
                BC_Issue issue = manager.GetActiveProject().CreateIssue();
                issue.SetTitle("Wall clashes with duct");
                manager.GetActiveProject().Save(file);

                manager.Discard();
                manager.SelectProjectByIndex(manager.CreateFileProject());
                BC_Project imported = manager.GetActiveProject();
                imported.Load(file);

                Assert.Equal(1u, imported.GetNumberOfIssues());
                Assert.Equal("Wall clashes with duct", imported.GetIssueByIndex(0).GetTitle());
            }
            finally
            {
                // Runs even when an assertion fails, so the manager is discarded and the temporary
                // file removed.
                manager.Discard();
                File.Delete(file);
            }
        }
    }
}
