/*
 * Looks up an icon by appending a suffix, computed from a control's handle, to its name and asking
 * the image service.
 */
using System.Drawing;
using System.Windows.Forms;
using Zoom.Net.Contracts;

namespace AlleTro.Services
{
  public class IconService : IIconService
  {
    private readonly IImageService _imageService;
    private readonly Control _control;

    public IconService(IImageService imageService, Control control)
    {
      _imageService = imageService;
      _control = control;
    }

    public bool TryGetIcon(string name, out Image image)
    {
      // Computed on every call; reading Handle creates the window handle if it does not exist yet.
      var suffix = IconHelper.GetIconSuffix(_control.Handle);
      var nameWithSuffix = name + suffix;

      return _imageService.TryGetImage(nameWithSuffix, out image);
    }
  }
}
