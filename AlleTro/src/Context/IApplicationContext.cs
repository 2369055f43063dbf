namespace Zoom.Net.Contracts
{
    /// <summary>The services the application exposes to the viewer parts (ApplicationContext).</summary>
    public interface IApplicationContext
    {
        IProgressView ProgressView { get; }

        IIconService IconService { get; }

        IImageService ImageService { get; }
    }
}
