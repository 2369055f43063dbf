/*
 * Relays input and commands from the main form to the 3D viewer held in _viewer. Mouse, keyboard,
 * resize and menu or toolbar handlers turn WinForms events into viewer calls, and most of them do
 * nothing while _loading is set or when _viewer is null. In walk mode the key handlers keep the
 * viewer's set of pressed keys up to date, inserting on press and erasing on release, and re-send
 * keys when modifiers change. UpdateGUI_DEPRECATED and UpdateViewMode copy viewer state back into
 * menu and toolbar items. The AskUserForConflicts methods prompt the user with a message box or
 * the shared _conflictSolver dialog and return its answer as a ManagedDialogReturnValue.
 */
using AlleTro.Events;
using IfcViewer;
using System;
using System.Windows.Forms;
using CommandBarButton = Telerik.WinControls.UI.CommandBarButton;
using WinAPI = System.Windows.Forms.MenuItem;

namespace AlleTro
{
	public partial class MainIfcForm : Form, INotifyActivatableRegionChangedEvent
	{
		/// <summary>
		/// Passes a single-click mouse release to the viewer, with the current modifiers and the
		/// event type from GetEventType. Releases that belong to a multi-click, or that arrive
		/// while mouseDoubleClicked is set, are dropped.
		/// </summary>
		private void ModelPanel_MouseUp(object sender, MouseEventArgs e)
		{
			if (_loading || (e.Clicks > 1) || mouseDoubleClicked)
			{
				// Clearing the flag here means a set flag swallows only one release, and the next
				// single click goes through. The flag is also cleared when the release is dropped
				// only because a load is running.
				mouseDoubleClicked = false;
				return;
			}

			if (_viewer != null)
			{
				// Modifiers are read from Control.ModifierKeys, the keyboard state when the
				// handler runs, not from the event arguments. The other mouse and key handlers
				// read them the same way.
				bool ctrlPressed = Control.ModifierKeys.HasFlag(Keys.Control);
				bool shiftPressed = Control.ModifierKeys.HasFlag(Keys.Shift);
				bool altPressed = Control.ModifierKeys.HasFlag(Keys.Alt);

				ManagedModifierFlags flags = new ManagedModifierFlags(ctrlPressed, shiftPressed, altPressed);

				ManagedEventType eventType = GetEventType(e);

				// Coordinates are client pixels of the control that raised the event, converted to
				// float.
				_viewer.MouseButtonUp(eventType, flags, (float)e.X, (float)e.Y);
			}
		}

		private void ModelPanel_MouseMove(object sender, MouseEventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				bool ctrlPressed = Control.ModifierKeys.HasFlag(Keys.Control);
				bool shiftPressed = Control.ModifierKeys.HasFlag(Keys.Shift);
				bool altPressed = Control.ModifierKeys.HasFlag(Keys.Alt);

				ManagedModifierFlags flags = new ManagedModifierFlags(ctrlPressed, shiftPressed, altPressed);

				_viewer.MouseMove(flags, (float)e.X, (float)e.Y);
			}
		}

		private void ModelPanel_MouseLeave(object sender, EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.MouseLeave();
			}
		}

		/// <summary>
		/// Delta is signed, in the WinForms unit where one wheel notch is 120, and is passed on
		/// unscaled. This handler also serves wheel events forwarded from TreeView_MouseWheel,
		/// whose X and Y are relative to the tree view.
		/// </summary>
		private void ModelPanel_MouseWheel(object sender, MouseEventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				bool ctrlPressed = Control.ModifierKeys.HasFlag(Keys.Control);
				bool shiftPressed = Control.ModifierKeys.HasFlag(Keys.Shift);
				bool altPressed = Control.ModifierKeys.HasFlag(Keys.Alt);

				ManagedModifierFlags flags = new ManagedModifierFlags(ctrlPressed, shiftPressed, altPressed);

				ManagedEventType eventType = GetEventType(e);

				// This is computed from the cursor position rather than from sender, so a
				// forwarded tree-view wheel event is still reported as over the panel.
				bool mouseIsInControl = MouseIsInControl(ModelPanel);

				_viewer.MouseWheel((float)e.Delta, (float)e.X, (float)e.Y, flags, mouseIsInControl, false);
			}
		}

		/// <summary>
		/// Sends a key press to the viewer. In walk mode it first remaps the key and updates the
		/// viewer's pressed-key set, or re-sends the last pressed key with a modifier.
		/// </summary>
		private void ModelPanel_KeyDown(object sender, KeyEventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				// Walk mode is read from the tb_WalkMode toolbar toggle. The viewer's own IsFlying
				// state is checked separately for the modifier cases.
				bool flyToolButtonChecked = tb_WalkMode.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
				ManagedKeyboardKey keyboardKey = GetKeyboardKeyEx(e.Shift, e.KeyValue);

				if (flyToolButtonChecked == true)
				{
					// flagsLocal starts with every modifier off. Only the Shift or Ctrl branch
					// below turns one on, and it is the set sent with a re-sent key.
					ManagedModifierFlags flagsLocal = new ManagedModifierFlags(false, false, false);
					// The key value goes through MapVirtualKey with mode 0. CheckForAzertyKeyboard
					// then uses that result, the raw value and the Shift state to pick a key that
					// replaces the one from GetKeyboardKeyEx.
					int keyCode = MapVirtualKey((ushort)e.KeyValue, 0);
					bool fl = _viewer.IsFlying();

					if (flagsLocal.CtrlPressed == false && flagsLocal.AltPressed == false)
					{
						if (flagsLocal.ShiftPressed == false)
						{
							keyboardKey = CheckForAzertyKeyboard(keyCode, (ushort)e.KeyValue, e.Shift);
						}
						else if (flagsLocal.ShiftPressed == true && fl == true)
						{
							keyboardKey = CheckForAzertyKeyboard(keyCode, (ushort)e.KeyValue, e.Shift);
						}
					}

					ManagedKeyboardKey lastPressedKey = _viewer.GetLastPressedKey();

					// While flying, Shift or Ctrl adds no key. The last pressed key is sent again
					// with that one modifier, and FlagsChanged comes first so the viewer holds the
					// new modifiers before the repeated KeyDown. Shift wins when both are held.
					if ((e.Shift == true) && (fl == true))
					{
						flagsLocal.ShiftPressed = true;
						_viewer.FlagsChanged(flagsLocal);
						_viewer.KeyDown(lastPressedKey, flagsLocal);
					}
					else if ((e.Control == true) && (fl == true))
					{
						flagsLocal.CtrlPressed = true;
						_viewer.FlagsChanged(flagsLocal);
						_viewer.KeyDown(lastPressedKey, flagsLocal);
					}
					else
					{
						// Undefined keys and keys the viewer rejects as flying keys are not
						// stored.
						if (keyboardKey != ManagedKeyboardKey.ManagedKeyboardKey_Undefined)
						{
							if (_viewer.IsAllowedFlyingKey(keyboardKey))
							{
								//inserts only once
								if (keyboardKey != lastPressedKey)
									_viewer.InsertPressedKey(keyboardKey);
							}
						}
					}

				}

				// Every key press ends with a KeyDown carrying the possibly remapped key and the
				// real modifier state. In walk mode this comes after any key re-sent above.
				bool ctrlPressed = Control.ModifierKeys.HasFlag(Keys.Control);
				bool shiftPressed = Control.ModifierKeys.HasFlag(Keys.Shift);
				bool altPressed = Control.ModifierKeys.HasFlag(Keys.Alt);

				ManagedModifierFlags flags = new ManagedModifierFlags(ctrlPressed, shiftPressed, altPressed);

				_viewer.KeyDown(keyboardKey, flags);
			}
		}

		/// <summary>
		/// Sends a key release to the viewer. HandleKeyboard gets the first chance, and if it
		/// reports the key handled, the viewer receives neither FlagsChanged nor KeyUp.
		/// </summary>
		private void ModelPanel_KeyUp(object sender, KeyEventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				ManagedKeyboardKey keyboardKey = GetKeyboardKeyEx(e.Shift, e.KeyValue);

				bool ctrlPressed = Control.ModifierKeys.HasFlag(Keys.Control);
				bool shiftPressed = Control.ModifierKeys.HasFlag(Keys.Shift);
				bool altPressed = Control.ModifierKeys.HasFlag(Keys.Alt);

				e.Handled = HandleKeyboard(shiftPressed, ctrlPressed, e.KeyValue);

				if (e.Handled)
					return;

				ManagedModifierFlags flags = new ManagedModifierFlags(ctrlPressed, shiftPressed, altPressed);

				bool flyToolButtonChecked = tb_WalkMode.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;

				// In walk mode the key is remapped the same way as in ModelPanel_KeyDown, so the
				// released key matches the one inserted on press.
				if (flyToolButtonChecked == true)
				{
					int keyCode = MapVirtualKey((ushort)e.KeyValue, 0);

					ManagedModifierFlags flagsLocal = new ManagedModifierFlags(false, false, false);

					bool fl = _viewer.IsFlying();

					//qwerty || azerty handling
					if (flagsLocal.CtrlPressed == false && flagsLocal.AltPressed == false)
					{
						if (flagsLocal.ShiftPressed == false)
						{
							keyboardKey = CheckForAzertyKeyboard(keyCode, (ushort)e.KeyValue, e.Shift);
						}
						else if (flagsLocal.ShiftPressed == true && fl == true)
						{
							keyboardKey = CheckForAzertyKeyboard(keyCode, (ushort)e.KeyValue, e.Shift);
						}
					}

					ManagedKeyboardKey lastPressedKey = _viewer.GetLastPressedKey();

					// An undefined key while flying re-sends the last pressed key with every
					// modifier off, and nothing is erased from the pressed set.
					if (keyboardKey == ManagedKeyboardKey.ManagedKeyboardKey_Undefined && fl == true)
					{
						_viewer.FlagsChanged(flagsLocal);
						_viewer.KeyDown(lastPressedKey, flagsLocal);
					}
					else
					{
						// Any other key leaves the pressed set. If GetLastPressedKey then reports
						// a key other than None, that key is sent again so motion goes on with it.
						// For example, holding two movement keys and releasing one re-sends
						// whichever key the viewer now reports.
						_viewer.ErasePressedKey(keyboardKey);

						ManagedKeyboardKey lastPKey = _viewer.GetLastPressedKey();

						_viewer.FlagsChanged(flags);

						if (lastPKey != ManagedKeyboardKey.ManagedKeyboardKey_None)
						{
							_viewer.KeyDown(lastPKey, flags);
						}
					}

				}
				else
				{
					// Outside walk mode only the modifier state is refreshed before KeyUp.
					_viewer.FlagsChanged(flags);
				}

				// KeyUp is always sent last on every path that reaches here, with the key after
				// any remapping.
				_viewer.KeyUp(keyboardKey, flags);
			}
		}

		private void MovedView(object sender, EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.MovedView();
			}

		}

		private void ModelPanel_Resize(object sender, EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ResizeViews();
			}
		}

		/// <summary>
		/// Case-insensitive suffix test. "Model.IFC" gives ".ifc" from its last four characters and
		/// is accepted. "site.ifcZIP" fails the four-character test ("czip") but passes the
		/// seven-character ".ifczip" test.
		/// </summary>
		private bool ExtensionSupported(string fileName)
		{
			if (fileName.Substring(fileName.Length - 4).ToLower() == ".ifc")
				return true;

			if (fileName.Substring(fileName.Length - 7).ToLower() == ".ifczip")
				return true;

			return false;
		}

		private void ExitFileMenu_Click(Object sender, EventArgs e)
		{
			if (_loading)
				return;

			this.Close();
		}

		private void RestoreViewViewMenu_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.RestoreView();
			}
		}

		/// <summary>
		/// Camera switches are reported to FeatureTrackEvent before the viewer call.
		/// </summary>
		private void PerspectiveView_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				FeatureTrackEvent(ManagedAnalyticsCategories.ThreeDWindow, ManagedAnalyticsEvents.Perspective);
				_viewer.UsePerspectiveCamera();
			}
		}

		private void OrthographicView_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				FeatureTrackEvent(ManagedAnalyticsCategories.ThreeDWindow, ManagedAnalyticsEvents.Orthographic);
				_viewer.UseOrthographicCamera();
			}
		}

		private void ColoredShadedViewMenu_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ShowFaces();
			}
		}

		private void MaquetteViewMenu_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ShowMaquette();
			}
		}

		private void WireframeViewMenu_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ShowWireframe();
			}
		}

		/// <summary>
		/// Handlers that end with ModelPanel.Focus() return keyboard focus to the panel, so keys
		/// pressed after a menu or toolbar click reach its key handlers.
		/// </summary>
		private void HideShowLinesViewMenu_Click(object sender, EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ToggleWireframe();
				ModelPanel.Focus();
			}
		}

		private void HideShowFacesViewMenu_Click(object sender, EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ToggleFaces();
				ModelPanel.Focus();
			}
		}

		private void HideShowFloorplansViewMenu_Click(object sender, EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.HideShowFloorPlansViaTree();
				ModelPanel.Focus();
			}
		}

		private void ShowHideAxesOriginViewMenu_Click(object sender, EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				// b is the opposite of the current check mark, so each click asks for the other
				// state.
				bool b = ShowHideAxesOriginViewMenu.CheckState == CheckState.Checked ? false : true;
				bool ret = _viewer.IfcOriginSetEnabled(b);

				// The viewer returns the state before the call; when that differs from the
				// request, the state changed and the check mark is set to the requested state.
				if (ret != b)
				{
					ShowHideAxesOriginViewMenu.CheckState = b ? CheckState.Checked : CheckState.Unchecked;
				}

				ModelPanel.Focus();
			}
		}

		private void SetTransparentOpaque_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			// Transparency and visibility toggles do nothing while _autoColorLegendFocused is
			// true, even when a viewer exists.
			if ((_viewer != null) && (_autoColorLegendFocused == false))
			{
				_viewer.ToggleTransparent();
			}
		}

		private void HideShowComponent_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if ((_viewer != null) && (_autoColorLegendFocused == false))
			{
				_viewer.ToggleInvisible();
				ModelPanel.Focus();
			}
		}

		/// <summary>
		/// Each per-type handler calls one viewer method. Whether that method shows or toggles the
		/// type is decided inside the viewer.
		/// </summary>
		private void HideShowSlabs_Click(object sender, EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ShowSlabs();
				ModelPanel.Focus();
			}
		}

		private void HideShowWalls_Click(object sender, EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ShowWalls();
				ModelPanel.Focus();
			}
		}

		private void HideShowSuspendedCeilings_Click(object sender, EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ShowCeilings();
				ModelPanel.Focus();
			}
		}

		private void HideShowRoofs_Click(object sender, EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ShowRoofs();
				ModelPanel.Focus();
			}
		}

		private void HideShowDoors_Click(object sender, EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ShowDoors();
				ModelPanel.Focus();
			}
		}

		private void HideShowWindows_Click(object sender, EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ShowWindows();
				ModelPanel.Focus();
			}
		}

		private void HideShowBeams_Click(object sender, EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ShowBeams();
				ModelPanel.Focus();
			}
		}

		private void HideShowColumns_Click(object sender, EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ShowColumns();
				ModelPanel.Focus();
			}
		}

		private void HideShowStairs_Click(object sender, EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ShowStairs();
				ModelPanel.Focus();
			}
		}

		private void ShowAllShowComponentsViewMenu_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ShowAll();
				ModelPanel.Focus();
			}
		}

		private void HideAll_Click(object sender, EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ShowNoComponents();
				ModelPanel.Focus();
			}
		}

		/// <summary>
		/// Focus moves to the panel before the navigation mode changes, so the first keys after the
		/// switch go to the panel's key handlers.
		/// </summary>
		private void Orbit_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				ModelPanel.Focus();
				_viewer.Orbit();
			}
		}

		private void Walk_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				ModelPanel.Focus();
				_viewer.Fly();
			}
		}

		/// <summary>
		/// ResetCommands runs before each zoom, view-direction and most clipping commands here.
		/// This handler also puts a hint in the left status label.
		/// </summary>
		private void ZoomToArea_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ResetCommands();
				_viewer.ZoomToRectangle();
				StatusBarLabelLeft.Text = STATUSBAR_TOOLTIP_SELECT_AREA;
				ModelPanel.Focus();
			}
		}

		private void ZoomToFit_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				// Only zoom-to-fit, among the zoom commands, is reported to FeatureTrackEvent.
				FeatureTrackEvent(ManagedAnalyticsCategories.Navigation, ManagedAnalyticsEvents.ZoomToFit);
				_viewer.ResetCommands();
				_viewer.FitInWindow();
				ModelPanel.Focus();
			}
		}

		private void ZoomToOrigin_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ResetCommands();
				_viewer.ZoomToIfcOrigin();
				ModelPanel.Focus();
			}
		}

		private void ZoomToSelection_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ResetCommands();
				_viewer.ZoomToSelection();
				ModelPanel.Focus();
			}
		}

		private void ShowAll_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ShowAll();
				ModelPanel.Focus();
			}
		}

		private void ShowSelectionSet_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ShowSelectionSetCommand();
				ModelPanel.Focus();
			}
		}

		private void ShowSelectionSetWithRestTransparent_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ShowSelectionSetAndMakeRestTransparentCommand();
				ModelPanel.Focus();
			}
		}

		/// <summary>
		/// Reads an integer from the Tag of a ToolStripMenuItem, CommandBarButton or WinAPI sender.
		/// It returns 0 for any other sender, a null Tag or a Tag that does not parse: Tag "3"
		/// gives 3, while Tag "abc" is logged and gives 0.
		/// </summary>
		private int GetTagFromControl(object sender)
		{
			int ret = 0;

			if (sender is ToolStripMenuItem)
			{
				ToolStripMenuItem item = sender as ToolStripMenuItem;

				// Only FormatException is caught and logged. Other exceptions from int.Parse, such
				// as one for a value beyond the int range, reach the caller.
				try
				{
					if (item.Tag != null)
					{
						ret = int.Parse(item.Tag.ToString());
					}
				}
				catch (FormatException e)
				{
					SharedPrivivexLogging.Log.Write(e.ToString());
				}
			}
			else if (sender is CommandBarButton)
			{
				CommandBarButton item = sender as CommandBarButton;

				try
				{
					if (item.Tag != null)
					{
						ret = int.Parse(item.Tag.ToString());
					}
				}
				catch (FormatException e)
				{
					SharedPrivivexLogging.Log.Write(e.ToString());
				}
			}
			else if (sender is WinAPI)
			{
				if (sender is WinAPI)
				{
					WinAPI item = sender as WinAPI;

					try
					{
						if (item.Tag != null)
						{
							ret = int.Parse(item.Tag.ToString());
						}
					}
					catch (FormatException e)
					{
						SharedPrivivexLogging.Log.Write(e.ToString());
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// The add, remove and set selection-set commands pass true to the viewer. Clearing takes
		/// no argument and leaves focus where it is.
		/// </summary>
		private void AddToSelectionSet_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.AddToSelectionSetCommand(true);
				ModelPanel.Focus();
			}
		}

		private void RemoveFromSelectionSet_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.RemoveFromSelectionSetCommand(true);
				ModelPanel.Focus();
			}
		}

		private void SetAsSelectionSet_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.SetAsSelectionSetCommand(true);
				ModelPanel.Focus();
			}
		}

		private void ClearSelectionSetSelectionSetMenu_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ClearSelectionSetCommand();
			}
		}

		/// <summary>
		/// No plane is made here. The viewer is told to add one on the next mouse click, and the
		/// status label shows a matching hint.
		/// </summary>
		private void ClickToCreateClippingPlane_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ResetCommands();
				_viewer.AddClipPlaneOnNextMouseClick();
				StatusBarLabelLeft.Text = STATUSBAR_TOOLTIP_CREATE_CLIPPING_PLANE;
				ModelPanel.Focus();
			}
		}

		private void CreateSectionBoxClippingPlanesMenu_Click(object sender, EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.CreateSectionBox();
				ModelPanel.Focus();
			}
		}

		private void FlipClippingPlane_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ResetCommands();
				_viewer.FlipClipPlane();
				ModelPanel.Focus();
			}
		}

		private void DeleteClippingPlane_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ResetCommands();
				_viewer.RemoveClipPlane();
				ModelPanel.Focus();
			}
		}

		private void DeleteAllClippingPlanes_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ResetCommands();
				_viewer.RemoveClipPlanes();
				ModelPanel.Focus();

				FeatureTrackEvent(ManagedAnalyticsCategories.Sectioning, ManagedAnalyticsEvents.DeleteSectionPlanes);
			}
		}

		/// <summary>
		/// This handler and DeleteClipPlanesOrAnnotations_Click differ only in the flag: false
		/// here, true there.
		/// </summary>
		private void DeleteClipPlaneOrAnnotation_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ResetCommands();
				_viewer.RemoveClipPlaneOrAnnotation(false);
				ModelPanel.Focus();
			}
		}

		private void DeleteClipPlanesOrAnnotations_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ResetCommands();
				_viewer.RemoveClipPlaneOrAnnotation(true);
				ModelPanel.Focus();
			}
		}

		/// <summary>
		/// Toggles visibility. Planes are hidden when any is visible, otherwise they are enabled
		/// and shown. SwitchClipPlanesOnOffButton_Click tests IsAnyClipPlaneEnabled instead and
		/// disables as well as hides.
		/// </summary>
		private void HideShowAllClippingPlanes_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				FeatureTrackEvent(ManagedAnalyticsCategories.Sectioning, ManagedAnalyticsEvents.ShowHideSectionPlanes);
				_viewer.ResetCommands();

				if (_viewer.IsAnyClipPlaneVisible() == true)
				{
					_viewer.HideClipPlanes();
				}
				else
				{
					_viewer.EnableAndShowClipPlanes();
				}

				ModelPanel.Focus();
			}
		}

		private void LookToPerpendicular_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ResetCommands();
				_viewer.LookPerpendicular();
				StatusBarLabelLeft.Text = STATUSBAR_TOOLTIP_LOOK_PERPENDICULAR;
				ModelPanel.Focus();
			}
		}

		/// <summary>
		/// The view-direction handlers leave focus unchanged and send no analytics.
		/// </summary>
		private void FrontLook_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ResetCommands();
				_viewer.ViewFront();
			}
		}

		private void BackLook_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ResetCommands();
				_viewer.ViewBack();
			}
		}

		private void LeftLook_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ResetCommands();
				_viewer.ViewLeft();
			}
		}

		private void RightLook_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ResetCommands();
				_viewer.ViewRight();
			}
		}

		private void TopLook_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ResetCommands();
				_viewer.ViewTop();
			}
		}

		private void BottomLook_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ResetCommands();
				_viewer.ViewBottom();
			}
		}

		private void SwitchClipPlanesOnOffButton_Click(object sender, EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.ResetCommands();
				FeatureTrackEvent(ManagedAnalyticsCategories.Sectioning, ManagedAnalyticsEvents.SuspendSectionPlanes);

				if (_viewer.IsAnyClipPlaneEnabled())
				{
					_viewer.DisableAndHideClipPlanes();
				}
				else
				{
					_viewer.EnableAndShowClipPlanes();
				}

				ModelPanel.Focus();
			}
		}

		private void UpdateClashGUI()
		{
			RefreshUpdateButton();
		}

		/// <summary>
		/// Pulls clip-plane counts, opening and space visibility, navigation and camera modes and
		/// the view mode from the viewer. It sets menu and toolbar states from them, then refreshes
		/// the status bar and annotation actions.
		/// </summary>
		private void UpdateGUI_DEPRECATED()
		{
			if (_viewer != null)
			{
				UpdateClashGUI();

				// Flip needs exactly one visible selected clip plane. The delete menu items need
				// at least one, while hide/show, on/off and the toolbar delete-all need only that
				// some plane exists. With two selected, delete is enabled and flip is not.
				uint visibleClipPlaneCount = _viewer.GetVisibleClipPlaneSelectionCount();
				bool visibleClipPlaneCountGtZero = visibleClipPlaneCount != 0;
				bool visibleClipPlaneCountIsOne = (uint)1 == visibleClipPlaneCount;
				bool clipPlaneExists = _viewer.ClipPlaneExists();

				mv_pumiClipPlaneFlip.Visible = visibleClipPlaneCountIsOne;
				FlipClippingPlaneClippingPlanesMenu.Enabled = visibleClipPlaneCountIsOne;

				DeleteClippingPlaneClippingPlanesMenu.Enabled = visibleClipPlaneCountGtZero;
				DeleteAllClippingPlanesClippingPlanesMenu.Enabled = visibleClipPlaneCountGtZero;

				HideShowAllClippingPlanesClippingPlanesMenu.Enabled = clipPlaneExists;

				tb_FlipClippingPlane.Enabled = visibleClipPlaneCountIsOne;
				tb_DeleteClippingPlane.Enabled = visibleClipPlaneCountGtZero;
				tb_DeleteAllClippingPlanes.Enabled = clipPlaneExists;

				tb_ToggleClippingPlanesOnOff.Enabled = clipPlaneExists;
				tb_SwitchClipPlanesOnOff.Enabled = clipPlaneExists;

				bool openingsEnabled = _viewer.AreOpeningsEnabled();

				openingsToolStripMenuItem.Checked = openingsEnabled;
				tv_tsmiShowOpeningsToolStripMenuItem.Checked = openingsEnabled;

				bool spacesEnabled = _viewer.AreSpacesEnabled();
				spacesToolStripMenuItem.Checked = spacesEnabled;
				tv_tsmiShowSpacesToolStripMenuItem.Checked = spacesEnabled;

				// Each item in a pair reads the same viewer query with opposite results, so
				// exactly one of Orbit/Fly and one of Perspective/Orthographic is checked.
				OrbitNavigateMenu.CheckState = _viewer.IsCameraOrbit() ? CheckState.Checked : CheckState.Unchecked;
				FlyNavigateMenu.CheckState = _viewer.IsCameraOrbit() ? CheckState.Unchecked : CheckState.Checked;

				PerspectiveViewMenu.CheckState = _viewer.IsCameraPerspective() ? CheckState.Checked : CheckState.Unchecked;
				OrthographicViewMenu.CheckState = _viewer.IsCameraPerspective() ? CheckState.Unchecked : CheckState.Checked;

				int index = _viewer.GetActiveViewMode();
				UpdateViewMode(index);

				SetStatusBarTexts();

				EnableAnnotationsActions();
			}
		}

		/// <summary>
		/// Clears all three view-mode checks, then checks one: 0 is shaded, 1 is maquette, and any
		/// other value, negative included, is wireframe.
		/// </summary>
		private void UpdateViewMode(int index)
		{
			ColoredShadedViewMenu.CheckState = CheckState.Unchecked;
			MaquetteViewMenu.CheckState = CheckState.Unchecked;
			WireframeViewMenu.CheckState = CheckState.Unchecked;

			if (index == 0)
			{
				ColoredShadedViewMenu.CheckState = CheckState.Checked;
			}
			else if (index == 1)
			{
				MaquetteViewMenu.CheckState = CheckState.Checked;
			}
			else
			{
				WireframeViewMenu.CheckState = CheckState.Checked;
			}
		}

		private void mv_pumiClipPlaneAddAligned_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				// Adds a plane right away at the cursor, without the ResetCommands call that
				// ClickToCreateClippingPlane_Click makes.
				_viewer.AddClipPlaneAtMouseCursor();
			}
		}

		private void mv_pumiLookUpInTree_Click(System.Object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.LookUpInTreeCommand();
			}
		}

		private void mv_pumiClipPlaneHide_Click(System.Object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.HideClipPlanes();
			}
		}

		/// <summary>
		/// Arrow keys are marked as input keys so WinForms delivers them to ModelPanel_KeyDown
		/// instead of using them to move focus. Other keys keep the default handling.
		/// </summary>
		private void ModelPanel_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			ManagedKeyboardKey key = GetKeyboardKeyEx(e.Shift, e.KeyValue);

			switch (key)
			{
				case ManagedKeyboardKey.ManagedKeyboardKey_LeftArrow:
				case ManagedKeyboardKey.ManagedKeyboardKey_UpArrow:
				case ManagedKeyboardKey.ManagedKeyboardKey_RightArrow:
				case ManagedKeyboardKey.ManagedKeyboardKey_DownArrow:
					e.IsInputKey = true;
					break;
			}
		}

		/// <summary>
		/// Wheel events over the tree view are passed to the model panel only while the cursor is
		/// inside ModelPanel and no load is running.
		/// </summary>
		private void TreeView_MouseWheel(object sender, MouseEventArgs e)
		{
			if (!_loading)
			{
				if (MouseIsInControl(this.ModelPanel))
				{
					// The cast relies on the event arriving as HandledMouseEventArgs. Setting
					// Handled stops the tree view from also scrolling.
					ModelPanel_MouseWheel(sender, e);
					((HandledMouseEventArgs)e).Handled = true;
				}
			}
		}

		private ManagedDialogReturnValue AskUserForConflicts(string message, bool applyToAll)
		{
			DialogResult result = DialogResult.Cancel;

			// Literal backslash-n pairs become CRLF, so "A\nB" shows on two lines.
			message = message.Replace(@"\n", "\r\n");
			result = MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.YesNoCancel);
			// Yes and No map directly, and any other result, including closing the box, gives
			// Cancel.
			if (result == DialogResult.Yes)
				return ManagedDialogReturnValue.Yes;
			else if (result == DialogResult.No)
				return ManagedDialogReturnValue.No;

			return ManagedDialogReturnValue.Cancel;
		}

		/// <summary>
		/// The four dialog methods share one _conflictSolver: it is filled first, shown modally,
		/// and read only after ShowDialog returns. The apply-to-all choice is written back through
		/// applyToAll.
		/// </summary>
		private ManagedDialogReturnValue AskUserForConflictsSmartViewSet(string svsName, string svsDesc, string newSvsName, string newSvsDesc, ref bool applyToAll, int remainingConflicts)
		{
			_conflictSolver.InitSmartViewSet(svsName, svsDesc, newSvsName, newSvsDesc, remainingConflicts);
			_conflictSolver.ShowDialog();
			applyToAll = _conflictSolver.GetApplyToAllValue();

			return _conflictSolver.GetReturnValue();
		}

		private ManagedDialogReturnValue AskUserForConflictsSmartView(string svName, string modifiedBy, ref bool applyToAll, int remainingConflicts)
		{
			_conflictSolver.InitSmartView(svName, modifiedBy, remainingConflicts);
			_conflictSolver.ShowDialog();
			applyToAll = _conflictSolver.GetApplyToAllValue();

			return _conflictSolver.GetReturnValue();
		}

		private ManagedDialogReturnValue AskUserForConflictsClashRuleSet(string crsName, string crsDesc, string newCrsName, string newCrsDesc, ref bool applyToAll, int remainingConflicts)
		{
			_conflictSolver.InitClashRuleSet(crsName, crsDesc, newCrsName, newCrsDesc, remainingConflicts);
			_conflictSolver.ShowDialog();
			applyToAll = _conflictSolver.GetApplyToAllValue();

			return _conflictSolver.GetReturnValue();
		}

		private ManagedDialogReturnValue AskUserForConflictsClashRule(string crName, string modifiedBy, ref bool applyToAll, int remainingConflicts)
		{
			_conflictSolver.InitClashRule(crName, modifiedBy, remainingConflicts);
			_conflictSolver.ShowDialog();
			applyToAll = _conflictSolver.GetApplyToAllValue();

			return _conflictSolver.GetReturnValue();
		}
	}
}
