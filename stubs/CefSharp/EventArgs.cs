// Stand-in for CefSharp's load and script-binding event arguments.
using System;

namespace CefSharp
{
    /// <summary>
    /// Carries only the frame; CefSharp's version also gives the browser and the address.
    /// </summary>
    public class FrameLoadStartEventArgs : EventArgs
    {
        public FrameLoadStartEventArgs(IFrame frame)
        {
            Frame = frame;
        }

        public IFrame Frame { get; }
    }

    public class FrameLoadEndEventArgs : EventArgs
    {
        public FrameLoadEndEventArgs(IFrame frame)
        {
            Frame = frame;
        }

        public IFrame Frame { get; }
    }

    public class JavascriptBindingEventArgs : EventArgs
    {
        public JavascriptBindingEventArgs(IJavascriptObjectRepository objectRepository, string objectName)
        {
            ObjectRepository = objectRepository;
            ObjectName = objectName;
        }

        public IJavascriptObjectRepository ObjectRepository { get; }
        public string ObjectName { get; }
    }
}
