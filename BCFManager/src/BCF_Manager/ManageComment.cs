using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace BCF_Manager
{
	internal static class ManageComment
	{
		/// <summary>
		/// Returns false without throwing when the operation is not permitted, the trimmed text is
		/// empty, or creation fails. Failures are reported through HandleException.
		/// </summary>
		public static bool AddCommentToIssue(BC_Issue issue, string comment)
		{
			if (!issue.IsOperationAllowed(BC_Operation.operationIssueCreateComment))
			{
				return false;
			}

			string commentText = comment.Trim();

			if (commentText.Length == 0)
			{
				return false;
			}

			try
			{
				BC_Comment pComment = issue.CreateComment();
				pComment.SetText(commentText);

				return true;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}

			return false;
		}

		//---------------------------------------------------------------------------------------------------------------------

		public static bool AddCommentToIssues(IEnumerable<BC_Issue> issues, string comment)
		{
			if (comment.Trim().Length == 0)
			{
				return false;
			}

			bool success = false;
			try
			{
				foreach (BC_Issue item in issues)
				{
					// The |= operator does not short-circuit, so every issue is tried. The result
					// is true if at least one issue received the comment.
					success |= AddCommentToIssue(item, comment);
				}
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}

			return success;
		}

		//---------------------------------------------------------------------------------------------------------------------

		public static bool ReplaceCommentSnapshotImage(BC_Comment comment, string imageFileName, bool handleException = true)
		{
			byte[] imageData = ReadImageFromFile(imageFileName, handleException);
			if(imageData == null)
			{
				return false;
			}

			return ReplaceCommentSnapshotImage(comment, imageData, true);
		}

		//---------------------------------------------------------------------------------------------------------------------

		public static bool ReplaceCommentSnapshotImage(BC_Comment comment, Image image, bool handleException = true)
		{
			try
			{
				using(MemoryStream ms = new MemoryStream())
				{
					// Any input format is stored as PNG.
					image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
					ReplaceCommentSnapshotImage(comment, ms.ToArray(), handleException);
				}
				return true;
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}

			return false;
		}

		//---------------------------------------------------------------------------------------------------------------------

		public static bool ReplaceCommentSnapshotImage(BC_Comment comment, byte[] imageData, bool handleException = true)
		{
			// An empty array is rejected before any viewpoint is created.
			if (imageData != null && imageData.Length == 0)
			{
				return false;
			}

			try
			{
				// If no views attached, add a ViewPoint. This will create and set a SnapShot
				// for the new ViewPoint.
				BC_ViewPoint pViewPoint = null;

				if (!comment.HasViewPoint())
				{
					// We only want to send the viewpoint components that have always been sorted by bcfwriter.
					// These are in the issue archive and originate from an old issue.
					pViewPoint = comment.CreateViewPointWithSortedComponents();
				}
				else
				{
					// The existing viewpoint stays as it is; the new snapshot goes onto a
					// duplicate.
					pViewPoint = comment.CreateDuplicateViewPoint();
				}

				pViewPoint.GetSnapShot().SetImage(imageData, (uint)imageData.Length);
				return true;
			}
			catch (Exception ex)
			{
				if (handleException)
				{
					Globals.HandleException(ex);
				}
			}

			return false;
		}

		public static byte[] ReadImageFromFile(string imageFileName, bool handleException = true)
		{
			if (!IsValidImage(imageFileName, true, PRIVIVEX.Localization.GetText(Globals.TEXT_ERROR_READING_SNAPSHOT)))
			{
				return null;
			}
			try
			{
				return File.ReadAllBytes(imageFileName);
			}
			catch (Exception ex)
			{
				Globals.HandleException(ex);
			}
			return null;
		}

    public static bool IsValidImage(string imageFileName, bool handleException = true, string exceptionMsg = null)
    {
      // A missing file returns false without a message. Only a decode failure can show
      // exceptionMsg, and only when handleException is set.
      if (!File.Exists(imageFileName))
      {
        return false;
      }

      try
      {
        // If the image is not a valid image (or can not be read), FromFile() will throw an exception.
        using (var imageFromFile = Image.FromFile(imageFileName))
        {
          return true;
        }
      }
      catch (Exception ex)
      {
        if (handleException)
        {
          Globals.HandleException(ex);
          if (!string.IsNullOrWhiteSpace(exceptionMsg))
          {
            MessageBox.Show(exceptionMsg, Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
        }
      }

      return false;
    }

		/// <summary>
		/// Exceptions are swallowed. False means there was no viewpoint or the image was not
		/// edited.
		/// </summary>
		public static bool EditCommentSnapshotImage(this BC_Comment comment, out byte[] modifiedImageData)
		{
			modifiedImageData = null;
			try
			{
				if (comment.HasViewPoint())
				{
					return EditViewpointSnapshotImage(comment.GetViewPoint(), out modifiedImageData);
				}
			}
			catch (Exception)
			{
			}
			return false;
		}

		//---------------------------------------------------------------------------------------------------------------------
		
		public static bool EditViewpointSnapshotImage(this BC_ViewPoint viewPoint, out byte[] modifiedImageData)
		{
			modifiedImageData = null;
			try
			{
				if(!viewPoint.HasSnapShot())
				{
					return false;
				}

				BC_SnapShot snapShot = viewPoint.GetSnapShot();
				byte[] imageData = null;
				// The full image is preferred, and the thumbnail is only a fallback.
				if (snapShot.HasImage())
				{
					imageData = new byte[snapShot.GetImageSize()];
					snapShot.GetImage(imageData, (uint)imageData.Length);
				}
				else if (snapShot.HasThumbnail())
				{
					imageData = new byte[snapShot.GetThumbnailSize()];
					snapShot.GetThumbnail(imageData, (uint)imageData.Length);
				}

				if (imageData == null)
				{
					return false;
				}

				Image image = null;
				// A new GUID per edit keeps concurrent edits from sharing a temp file.
				string fileName = Globals.sSnapshotTempPath + Guid.NewGuid().ToString("D") + ".png";
				using (MemoryStream ms = new MemoryStream(imageData))
				{
					// The image is saved while the stream is still open, because Image.FromStream
					// needs the stream for the image's lifetime.
					image = Image.FromStream(ms);
					System.IO.Directory.CreateDirectory(Globals.sSnapshotTempPath);
					image.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
					image.Dispose();
				}

				if (!File.Exists(fileName))
				{
					return false;
				}

				// The timestamp is taken before the editor starts. An edit counts only if the file
				// is written later, so closing without saving returns no data.
				DateTime modifiedTime = File.GetLastWriteTimeUtc(fileName);

				Process proc = new Process();
				proc.StartInfo.FileName = "\"" + fileName + "\"";
				proc.StartInfo.Verb = "edit";
				bool bShellHandled = false;

				// Exception may be thrown if there is no app associated with the file type
				// e.g. Windows Server 2012 R2 has no default associate to a .png file
				try
				{
					// Start returns false when no new process was started. This is treated as
					// handled: there is no fallback and no waiting, so the result is false.
					if (!proc.Start())
					{
						proc.Dispose();
						proc = null;
						bShellHandled = true;
					}
				}
				catch(Exception)
				{
					proc?.Dispose();
					proc = null;
				}

				// Paint is tried only when the shell start threw.
				if(proc == null && !bShellHandled)
				{
					// Preferably, we start a Process for the associated (external) application to edit the image 
					// (see code above). If this does not work, we try to start Microsoft PAINT instead, providing the file name as argument.
					//
					// The disadvantage of running PAINT over a file name is, that the user must explicitly save the file to store the changes.
					proc = new Process();
					proc.StartInfo.FileName = "mspaint";
					proc.StartInfo.Arguments = "\"" + fileName + "\"";

					// Exception may be thrown if PAINT is not available
					try
					{
						if (!proc.Start())
						{
							proc.Dispose();
							proc = null;
						}
					}
					catch(Exception)
					{
						proc?.Dispose();
						proc = null;
					}
				}

				if (proc != null)
				{
					// This blocks the calling thread until the editor exits, polling every 250 ms.
					while (!proc.HasExited)
					{
						Thread.Sleep(0);
						Thread.Sleep(250);
					}
					
					if (File.Exists(fileName) && File.GetLastWriteTimeUtc(fileName) > modifiedTime)
					{
						// The edited file is re-encoded as PNG, and disposal frees the file for
						// later use.
						using (Image modImg = Image.FromFile(fileName))
						{
							using (MemoryStream ms = new MemoryStream())
							{
								modImg.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
								modifiedImageData = ms.ToArray();
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
			return modifiedImageData != null;
		}
	}
}
