using System.Reflection;
using System.Windows.Forms;
using IfcViewer;

namespace AlleTro.Chromium
{
  /// <summary>
  /// Back-end interop method.
  /// </summary>
  class InteropObject
  {
    /// <summary>
    /// Browser requests are forwarded to this viewer, always on the form's UI thread.
    /// </summary>
    private readonly DNETViewerController viewer;
    private readonly MainIfcForm form;

    /// <summary>
    /// Default constructor
    /// </summary>
    /// <param name="viewer">The underlying viewer</param>
    public InteropObject(DNETViewerController viewer, MainIfcForm form)
    {
      this.viewer = viewer;
      this.form   = form;
    }

    /// <summary>
    /// UI event processing method (pass through to viewer).
    /// </summary>
    /// <param name="jsonData">The request as a Json string</param>
    [Obfuscation(Exclude = true)]
    public void ProcessRequest(string jsonData)
    {
      // The browser calls this on a thread other than the UI thread, so the request is marshalled
      // onto the form's thread with Invoke; Invoke blocks until the viewer has handled it.
      form.Invoke(new MethodInvoker(() => viewer.ProcessRequest(jsonData)));
    }
  }
}
