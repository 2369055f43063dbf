using System;
using System.ComponentModel;
using System.Drawing;

namespace Zoom.Net.Contracts
{
	/// <summary>Looks up the icon image of a name, in the size the control is shown at.</summary>
	public interface IIconService
	{
		bool TryGetIcon(string name, out Image image);
	}

	/// <summary>A progress panel the core shows while it downloads, and that the user can cancel.</summary>
	public interface IProgressView : INotifyActivatableRegionChanged
	{
		bool IsActivated { get; set; }

		event EventHandler Cancelled;
	}

	/// <summary>The clash rule editor's bound fields that the editor view reads and reformats.</summary>
	public interface IConflictRuleEditorView : INotifyPropertyChanged
	{
		string MinimumDistance { get; set; }

		bool IsDistanceTypeEnabled { get; }

		event EventHandler<ValidatorChangedEventArgs> ValidateChangedEvent;
	}

	/// <summary>The host's clash rules editor window.</summary>
	public interface IGuiConflictRulesView
	{
	}
}

/// <summary>
/// A view that is shown or hidden as a region of the main window, and says so through
/// ActivatableRegionChangedEvent.
/// </summary>
public interface INotifyActivatableRegionChanged : AlleTro.Events.INotifyActivatableRegionChangedEvent
{
}

namespace Zoom.Net.Contracts
{
    /// <summary>
    /// Event args for validator changed.
    /// </summary>
    public class ValidatorChangedEventArgs
    {
        /// <summary>
        /// Name of the property whose validation changed, compared against nameof values by the
        /// editor view.
        /// </summary>
        private readonly string _propertyName;

        public ValidatorChangedEventArgs(string propertyName)
        {
            _propertyName = propertyName;
        }

        public string PropertyName => _propertyName;
    }
}
