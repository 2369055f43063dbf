using CefSharp;

namespace AlleTro.Chromium
{
  /// <summary>
  ///  Class to disable the chromium context menu
  /// </summary>
  class ChromiumContextMenu : IContextMenuHandler
  {
    /// <summary>
    /// Called before a context menu is displayed.
    /// The model can be cleared to show no context menu or
    /// modified to show a custom menu
    /// </summary>
    /// <param name="browserControl">The browser control.</param>
    /// <param name="browser">The browser.</param>
    /// <param name="frame">The frame.</param>
    /// <param name="parameters">The parameters.</param>
    /// <param name="model">The model.</param>
    public void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
    {
      // Clearing the model leaves no items, so Chromium shows no context menu at all; removing
      // this call brings back the default browser menu.
      model.Clear();
    }


    /// <summary>
    /// Called to execute a command selected from the context menu.
    /// </summary>
    /// <param name="browserControl">The browser control.</param>
    /// <param name="browser">The browser.</param>
    /// <param name="frame">The frame.</param>
    /// <param name="parameters">The parameters.</param>
    /// <param name="commandId">The command identifier.</param>
    /// <param name="eventFlags">The event flags.</param>
    /// <returns>True if the context menu was handled by the implementation; false otherwise.</returns>
    public bool OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
    {
      // No custom commands exist, so every command is left to the default handling.
      return false;
    }


    /// <summary>
    /// Called when the context menu is dismissed irregardless of whether the menu was empty or not.
    /// </summary>
    /// <param name="browserControl">The browser control.</param>
    /// <param name="browser">The browser.</param>
    /// <param name="frame">The frame.</param>
    public void OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame)
    {
    }


    /// <summary>
    ///  Called to allow custom display of the context menu.
    /// </summary>
    /// <param name="browserControl">The browser control.</param>
    /// <param name="browser">The browser.</param>
    /// <param name="frame">The frame.</param>
    /// <param name="parameters">The parameters.</param>
    /// <param name="model">The model.</param>
    /// <param name="callback">Callback structure used to continue or cancel the menu. </param>
    /// <returns>True if a custom menu must be displayed; false otherwise.</returns>
    public bool RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
    {
      // Returning false lets Chromium run its own display, which shows nothing because the model
      // was cleared in OnBeforeContextMenu.
      return false;
    }
  }
}
