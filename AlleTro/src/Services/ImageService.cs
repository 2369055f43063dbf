/*
 * Fetches named objects from a resource manager and exposes them as images.
 */
using System.Drawing;
using System.Resources;
using Zoom.Net.Contracts;

namespace AlleTro.Services
{
  /// <inheritdoc />
  public class ImageService : IImageService
  {
    private readonly ResourceManager _resourceManager;

    /// <summary>
    /// Loads images from (application) resources.
    /// </summary>
    public ImageService(ResourceManager resourceManager)
    {
      _resourceManager = resourceManager;
    }

    /// <inheritdoc />
    public bool TryGetImage(string name, out Image image)
    {
      var obj = _resourceManager.GetObject(name);
      image = obj as Image;

      // Returns true for any resource found, even one that is not an Image, so image can then be
      // null.
      return obj != null;
    }
  }
}
