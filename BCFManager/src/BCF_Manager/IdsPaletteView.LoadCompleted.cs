using System.Windows.Navigation;

namespace BCF_Manager
{
    public partial class IDSPaletteView
    {
        /// <summary>
        /// When the generated page has loaded: applies the zoom, listens to clicks in the document
        /// (each document once; the list keeps it referenced), and shows the current selection and
        /// filter in it.
        /// </summary>
        private void IDSBrowser_OnLoadCompleted(object sender, NavigationEventArgs e)
        {
            if (_IDSBrowser_OnLoadCompleted_Suspended)
            {
                return;
            }

            ApplyZoomLevel();
            var document = IDSDocument;
            if (document != null && !_onClickDocuments.Contains(document))
            {
                _onClickDocuments.Add(document);
                if (document is mshtml.HTMLDocumentEvents2_Event events)
                {
                    events.onclick += OnClickHTMLDocumentEventHandler;
                }
            }
            UpdateModelSpecificationSelection();
            OnFilterByParameterChanged();
        }
    }
}
