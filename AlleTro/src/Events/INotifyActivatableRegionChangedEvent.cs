/*
 * Exposes one event whose handlers receive a bool with each notification.
 */
using System;


namespace AlleTro.Events
{
    public interface INotifyActivatableRegionChangedEvent
    {
        event EventHandler<bool> ActivatableRegionChangedEvent;
    }
}
