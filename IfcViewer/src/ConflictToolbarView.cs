/*
 * Connects Telerik toolbar buttons and menu items to a native toolbar view model that is reached
 * only through Module1 calls. The constructor stores the controls, wraps the view model's
 * CanExecuteChanged and VisibilityChanged events in two notifiers, then subscribes the handlers,
 * sets the starting visibility and reads the enabled states once. After that, clicks go from the
 * controls to the view model, and the view model's notifications come back to update Enabled and
 * Visibility. Dispose releases the two notifiers.
 */
using System;
using System.Runtime.ExceptionServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Zoom.Conflicts.ViewModel;

internal partial class ConflictToolbarView : IDisposable
{
  /// <summary>
  /// A raw pointer that is stored as given. Dispose does not release it. Every click, enabled and
  /// visibility handler passes it to Module1, so it is in use for as long as those handlers can
  /// fire.
  /// </summary>
  private unsafe ConflictToolbarViewModel* _conflictToolbarViewModel;
  private readonly CommandBarButton _buttonRun;
  private readonly CommandBarButton _buttonEdit;
  private readonly CommandBarButton _buttonShowSpecification;
  private readonly CommandBarButton _buttonAdd;
  private readonly CommandBarButton _buttonRemove;
  private readonly CommandBarButton _buttonRequestTrial;
  private readonly RadMenuItem _buttonImport;
  private readonly RadMenuItem _buttonExport;
  private readonly CommandBarDropDownButton _buttonOptions;
  /// <summary>
  /// Wraps the view model's CanExecuteChanged event. InitEvents subscribes OnCanExecuteChanged to
  /// it.
  /// </summary>
  private readonly VoidChangeNotifier _onCanExecuteChangedEvent;
  /// <summary>
  /// Wraps the view model's VisibilityChanged event. InitEvents subscribes OnVisibilityChanged to
  /// it.
  /// </summary>
  private readonly VoidChangeNotifier _onVisibilityChangedEvent;

  private void DisposeManagedResources()
  {
  }

  /// <summary>
  /// The string beside each handler goes with its registration. The notifiers are disposed in
  /// Dispose.
  /// </summary>
  private void InitEvents()
  {
    this._onCanExecuteChangedEvent.op_AdditionAssignment(new Tuple<VoidChangeNotifier.ChangeHandler, string>(new VoidChangeNotifier.ChangeHandler(this.OnCanExecuteChanged), "&ConflictToolbarView::OnCanExecuteChanged"));
    this._onVisibilityChangedEvent.op_AdditionAssignment(new Tuple<VoidChangeNotifier.ChangeHandler, string>(new VoidChangeNotifier.ChangeHandler(this.OnVisibilityChanged), "&ConflictToolbarView::OnVisibilityChanged"));
    this._buttonRun.Click += new EventHandler(this.OnRunButtonClicked);
    this._buttonEdit.Click += new EventHandler(this.OnEditButtonClicked);
    this._buttonShowSpecification.Click += new EventHandler(this.OnShowSpecificationButtonClicked);
    this._buttonAdd.Click += new EventHandler(this.OnAddButtonClicked);
    this._buttonRemove.Click += new EventHandler(this.OnRemoveButtonClicked);
    this._buttonImport.Click += new EventHandler(this.OnImportButtonClicked);
    this._buttonExport.Click += new EventHandler(this.OnExportButtonClicked);
    GC.KeepAlive(this);
  }

  /// <summary>
  /// Edit starts visible and Show Specification starts collapsed. Each can be swapped later by
  /// visibility changes.
  /// </summary>
  private void InitVisibility()
  {
    this._buttonEdit.Visibility = ElementVisibility.Visible;
    this._buttonShowSpecification.Visibility = ElementVisibility.Collapsed;
    GC.KeepAlive(this);
  }

  /// <summary>
  /// The click handlers only forward to the native toolbar view model. KeepAlive keeps this object
  /// reachable until the native call returns.
  /// </summary>
  private unsafe void OnRunButtonClicked(object sender, EventArgs e)
  {
    Module1.ConflictToolbarViewOnRunButtonClicked(this._conflictToolbarViewModel);
    GC.KeepAlive(this);
  }

  private unsafe void OnEditButtonClicked(object sender, EventArgs e)
  {
    Module1.ConflictToolbarViewOnEditButtonClicked(this._conflictToolbarViewModel);
    GC.KeepAlive(this);
  }

  private unsafe void OnShowSpecificationButtonClicked(object sender, EventArgs e)
  {
    Module1.ConflictToolbarViewOnShowSpecificationButtonClicked(this._conflictToolbarViewModel);
    GC.KeepAlive(this);
  }

  private unsafe void OnAddButtonClicked(object sender, EventArgs e)
  {
    Module1.ConflictToolbarViewOnAddButtonClicked(this._conflictToolbarViewModel);
    GC.KeepAlive(this);
  }

  private unsafe void OnRemoveButtonClicked(object sender, EventArgs e)
  {
    Module1.ConflictToolbarViewOnRemoveButtonClicked(this._conflictToolbarViewModel);
    GC.KeepAlive(this);
  }

  private unsafe void OnImportButtonClicked(object sender, EventArgs e)
  {
    Module1.ConflictToolbarViewOnImportButtonClicked(this._conflictToolbarViewModel);
    GC.KeepAlive(this);
  }

  private unsafe void OnExportButtonClicked(object sender, EventArgs e)
  {
    Module1.ConflictToolbarViewOnExportButtonClicked(this._conflictToolbarViewModel);
    GC.KeepAlive(this);
  }

  /// <summary>
  /// Every button's Enabled state is queried again on each notification, so no button keeps a stale
  /// state.
  /// </summary>
  private unsafe void OnCanExecuteChanged()
  {
    // Each Enabled value comes from its own query to the view model. Changing one button's rule
    // does not touch the others.
    this._buttonRun.Enabled = Module1.ConflictToolbarViewCanRun(this._conflictToolbarViewModel);
    this._buttonEdit.Enabled = Module1.ConflictToolbarViewCanEdit(this._conflictToolbarViewModel);
    this._buttonShowSpecification.Enabled = Module1.ConflictToolbarViewCanShowSpecification(this._conflictToolbarViewModel);
    this._buttonAdd.Enabled = Module1.ConflictToolbarViewCanAdd(this._conflictToolbarViewModel);
    this._buttonRemove.Enabled = Module1.ConflictToolbarViewCanRemove(this._conflictToolbarViewModel);
    this._buttonImport.Enabled = Module1.ConflictToolbarViewCanImport(this._conflictToolbarViewModel);
    this._buttonExport.Enabled = Module1.ConflictToolbarViewCanExport(this._conflictToolbarViewModel);
    GC.KeepAlive(this);
  }

  /// <summary>
  /// The nested finally blocks ensure the canExecute notifier is disposed even if disposing the
  /// visibility notifier throws.
  /// </summary>
  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose(bool disposing)
  {
    // Only the disposing path releases the notifiers. A call with false returns at once and leaves
    // them subscribed.
    if (!disposing)
      return;
    try
    {
      this.DisposeManagedResources();
    }
    finally
    {
      try
      {
        ((IDisposable) this._onVisibilityChangedEvent).Dispose();
      }
      finally
      {
        ((IDisposable) this._onCanExecuteChangedEvent).Dispose();
      }
    }
  }

  /// <summary>
  /// Releases the notifiers through Dispose(true). SuppressFinalize then tells the runtime that no
  /// finalizer run is needed for this object.
  /// </summary>
  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
  }
}

internal partial class ConflictToolbarView
{
    /// <summary>The toolbar's buttons over the core's toolbar view model, which enables them as the selection allows.</summary>
    public unsafe ConflictToolbarView(ConflictToolbarViewModel* viewModel, CommandBarButton run, CommandBarButton edit, CommandBarButton showSpecification, CommandBarButton add,
        CommandBarButton remove, CommandBarButton requestTrial, RadMenuItem import, RadMenuItem export, CommandBarDropDownButton options)
    {
        this._conflictToolbarViewModel = viewModel;
        this._buttonRun = run;
        this._buttonEdit = edit;
        this._buttonShowSpecification = showSpecification;
        this._buttonAdd = add;
        this._buttonRemove = remove;
        this._buttonRequestTrial = requestTrial;
        this._buttonImport = import;
        this._buttonExport = export;
        this._buttonOptions = options;
        // Both notifiers must exist before InitEvents runs, because it subscribes to them. The
        // event to wrap is chosen by the name string passed to Module1.ConflictToolbarEvent.
        this._onCanExecuteChangedEvent = new VoidChangeNotifier(Module1.ConflictToolbarEvent(viewModel, "CanExecuteChanged"));
        this._onVisibilityChangedEvent = new VoidChangeNotifier(Module1.ConflictToolbarEvent(viewModel, "VisibilityChanged"));
        // Subscribing comes first, so a notification raised during the following setup already
        // reaches the handlers.
        this.InitEvents();
        // Only the fixed start state is applied here: Edit is shown and Show Specification is
        // collapsed. OnVisibilityChanged is not called, so the real swap waits for the first
        // VisibilityChanged notification.
        this.InitVisibility();
        // Reads the enabled states once at start-up. Without this call, the buttons keep their
        // designer values until the view model first raises CanExecuteChanged.
        this.OnCanExecuteChanged();
    }

    /// <summary>A rule that can be edited shows Edit; one that cannot shows its specification instead.</summary>
    private unsafe void OnVisibilityChanged()
    {
        // Uses the same CanEdit query that sets Edit's Enabled state, so visibility and enabled
        // state follow one rule.
        bool canEdit = Module1.ConflictToolbarViewCanEdit(this._conflictToolbarViewModel);
        // Example: when canEdit is true, Edit becomes Visible and Show Specification becomes
        // Collapsed. When it is false, the two are reversed, so after each notification exactly
        // one of the two buttons is shown.
        this._buttonEdit.Visibility = canEdit ? ElementVisibility.Visible : ElementVisibility.Collapsed;
        this._buttonShowSpecification.Visibility = canEdit ? ElementVisibility.Collapsed : ElementVisibility.Visible;
        GC.KeepAlive(this);
    }
}
