using Zoom.Net.Contracts;

namespace AlleTro.Context
{
  /// <summary>
  /// Holds the services exposed to the rest of the application; only this assembly can set them.
  /// </summary>
  public class ApplicationContext : IApplicationContext
  {
    /// <summary>
    /// Gets the progress view.
    /// </summary>
    /// <value>
    /// The progress view.
    /// </value>
    public IProgressView ProgressView { get; internal set; }
    /// <summary>
    /// Gets the icon service.
    /// </summary>
    /// <value>
    /// The icon service.
    /// </value>
    public IIconService IconService { get; internal set; }
    /// <summary>
    /// Gets the image service.
    /// </summary>
    /// <value>
    /// The image service.
    /// </value>
    public IImageService ImageService { get; internal set; }
  }
}
