/*
 * Keeps the icon service passed to its constructor in a read-only field.
 */
using Zoom.Net.Contracts;

internal sealed class StatusTreeNodeElementDecorator : ITreeNodeElementDecorator
{
    private readonly IIconService _iconService;

    public StatusTreeNodeElementDecorator(IIconService iconService)
    {
        _iconService = iconService;
    }
}
