using System.Drawing;

namespace Zoom.Net.Contracts
{
    /// <summary>Supplies images by name (ImageService: from the application's resources).</summary>
    public interface IImageService
    {
        /// <summary>True when a resource of that name exists; image is null when it is no image.</summary>
        bool TryGetImage(string name, out Image image);
    }
}
