/*
 * A drop-down user control for choosing which project users to notify on one or more issues.
 * Setting Issues rebuilds the list, filtered by notify and add/remove rights and by access to
 * every issue. When all issues share the same notified set, those users start ticked. Picking an
 * item toggles its Selected flag, clears the selection and raises NotifiableUsersSelectionChanged,
 * so the combo acts as a multi-select checklist. The owner-drawn text area shows the ticked names,
 * a placeholder or a various-users message, and NotifiableUserIndices reports the project indices
 * of the ticked users.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BCF_Manager
{
	public partial class UcSelectNotifiedUsers : UserControl
	{
		/// <summary>
		/// A list item for one user. Selected is the tick that picking the item toggles.
		/// </summary>
		private class NotifiableUser
		{
			public string Name { get; }
			public uint UserIndex { get; }
			public string Guid { get; }
			public bool Selected { get; set; }

			public NotifiableUser(string name, uint userIndex, string guid)
			{
				Name = name;
				UserIndex = userIndex;
				Guid = guid;
			}

			public override string ToString() => Name;
		}

		internal IList<BC_Issue> Issues
		{
			get => m_pIssues;
			set
			{
				// A null list, or a list holding any null issue, is stored as null, which leaves
				// the combo empty.
				m_pIssues = value != null && !value.Any(i => i == null) ? value : null;
				PopulateNotifiableUsers();
			}
		}
		private IList<BC_Issue> m_pIssues;
		private bool mSelectionVarious;

		public new bool Enabled
		{
			get => base.Enabled;
			set
			{
				base.Enabled = value;

				// Suspend all drawing while changing the enabled field for all controls, else we will
				//  also get partially transparent combo and text boxes (drawn over a white background).
				WindowsNative.SuspendControlDrawing(this);

				lblNotifyLabel.Enabled = value;
				cbbNotify.Enabled = value;

				WindowsNative.ResumeControlDrawing(this);
			}
		}

		/// <summary>
		/// ToArray materializes the result, so callers get a snapshot that later toggles do not
		/// change.
		/// </summary>
		public IEnumerable<uint> NotifiableUserIndices => cbbNotify.Items.Cast<NotifiableUser>()
			.Where(u => u.Selected)
			.Select(u => u.UserIndex)
			.ToArray();
		
		public event EventHandler NotifiableUsersSelectionChanged
		{
			// Handlers live in the control's Events list under a shared static key, which
			// OnNotifiableUsersSelectionChanged looks up.
			add => this.Events.AddHandler(EVENT_SELECTION_MODIFIED, value);
			remove => this.Events.RemoveHandler(EVENT_SELECTION_MODIFIED, value);
		}

		//---------------------------------------------------------------------------------------------------------------------

		public UcSelectNotifiedUsers()
		{
			InitializeComponent();
			Initialize();
		}

		//---------------------------------------------------------------------------------------------------------------------

		private void Initialize()
		{
			Localize();
		}

		//---------------------------------------------------------------------------------------------------------------------

		public void Localize()
		{
			// These assign static fields, so localizing one instance changes the messages that
			// every instance draws.
			SelectUsersMessage = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_SELECT_USERS_TO_NOTIFY);
			VariousUsersMessage = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_VARIOUS_USERS_TO_NOTIFY);
			lblNotifyLabel.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_NOTIFIERS);
		}

		//---------------------------------------------------------------------------------------------------------------------

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			lblNotifyLabel.Left = Padding.Left;
			lblNotifyLabel.Top = Padding.Top;
			cbbNotify.Left = Padding.Left;
			cbbNotify.Width = Width - Padding.Horizontal;
			// Keeps the label at the top-left padding corner and pins the combo to the bottom,
			// stretched across the padded width.
			cbbNotify.Top = Height - cbbNotify.Height - Padding.Bottom;
		}

		//---------------------------------------------------------------------------------------------------------------------

		private void PopulateNotifiableUsers()
		{
			cbbNotify.BeginUpdate();
			cbbNotify.Items.Clear();
			mSelectionVarious = false;

			if (Issues == null || Issues.Count == 0)
			{
				cbbNotify.EndUpdate();
				return;
			}
			
			var project = Issues[0].GetProject();
			ICollection<string> currentlyNotified = new HashSet<string>(StringComparer.CurrentCultureIgnoreCase);
			// Collects the notified user GUIDs of the first issue as the reference set, ignoring
			// case.
			for (uint i = 0; i < Issues[0].GetNumberOfNotifiedUsers(); ++i)
			{
				currentlyNotified.Add(Issues[0].GetNotifiedUserByIndex(i).GetGuid());
			}

			if (Issues.Count > 1)
			{
				for (int i = 1; i < Issues.Count; ++i)
				{
					// A different count means the sets differ, so the loop stops. With equal
					// counts, any GUID missing from the reference set marks the selection as
					// various. For example, with reference {A,B} and an issue holding {A,C}, the
					// counts match but C is missing.
					if (Issues[i].GetNumberOfNotifiedUsers() != currentlyNotified.Count)
					{
						mSelectionVarious = true;
						break;
					}

					// Determine if the currently set notifications are equal for all the selected issues.
					for (uint j = 0; j < Issues[i].GetNumberOfNotifiedUsers() && !mSelectionVarious; ++j)
					{
						mSelectionVarious = !currentlyNotified.Contains(Issues[i].GetNotifiedUserByIndex(j).GetGuid());
					}
				}

				if (mSelectionVarious)
				{
					currentlyNotified.Clear(); // We do not display a tick mark for current notifications.
				}
			}

			// It's possible that several users have the same name. We must be able to add them all to the list.
			// 'Key' is the user name and needed for sorting, 'Value' is the actual user object.
			IList<KeyValuePair<string, NotifiableUser>> itemsNotifiableUsers = new List<KeyValuePair<string, NotifiableUser>>();
			for (uint i = 0; i < project.GetNumberOfUsers(); ++i)
			{
				var user = project.GetUserByIndex(i);
				if (user.CanBeNotified() && user.IsOperationAllowed(BC_Operation.operationIssueCreateNotifiedUser) && user.IsOperationAllowed(BC_Operation.operationIssueRemoveNotifiedUser) &&
				    Issues.All(issue => issue != null && issue.CanUserAccessThisIssue(user)))
				{
					NotifiableUser notifiableUser = new NotifiableUser(Globals.GetUserName(project, i, true), i, user.GetGuid());
					notifiableUser.Selected = currentlyNotified.Contains(notifiableUser.Guid);
					// The sort key falls back from last name to name to e-mail when a value is
					// empty. The displayed Name comes from Globals.GetUserName instead.
					string userName = user.GetLastName();
					if (userName == string.Empty)
					{
						userName = user.GetName();
					}
					if (userName == string.Empty)
					{
						userName = user.GetEmail();
					}
                    itemsNotifiableUsers.Add(new KeyValuePair<string, NotifiableUser>(userName, notifiableUser));
				}
			}

			// OrderBy is stable, so users with the same sort key keep their project index order.
			NotifiableUser[] itemsSorted = itemsNotifiableUsers.OrderBy(p => p.Key).Select(p => p.Value).ToArray();
			cbbNotify.Items.AddRange(itemsSorted);

			cbbNotify.EndUpdate();
		}

		//---------------------------------------------------------------------------------------------------------------------

		private void cbbNotify_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbbNotify.SelectedIndex != -1)
			{
				// Toggle (select | unselect).
				var item = (NotifiableUser)cbbNotify.Items[cbbNotify.SelectedIndex];
				item.Selected = !item.Selected;

				// Clearing SelectedIndex fires this handler again, but the -1 check stops it, and
				// the combo keeps no visible selection.
				cbbNotify.SelectedIndex = -1;

				OnNotifiableUsersSelectionChanged();
			}
		}

		//---------------------------------------------------------------------------------------------------------------------

		private void cbbNotify_DrawItem(object sender, DrawItemEventArgs e)
		{
			// The ComboBoxEdit state marks the text area of the closed box. Other calls draw one
			// list item by index.
			if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
			{
				string comboBoxText = string.Empty;

                bool tooltipCurrent = true;
				if (mSelectionVarious)
				{
                    comboBoxText = VariousUsersMessage;

				}
				else
				{
					comboBoxText = string.Join(UserNameSeparator, cbbNotify.Items.Cast<NotifiableUser>().Where(i => i.Selected).Select(i => i.Name));
					if (string.IsNullOrWhiteSpace(comboBoxText))
					{
						comboBoxText = SelectUsersMessage;
					}
					else
					{
						// When the hash of the text differs from the one in Tag, the tooltip is
						// set to one name per line and the new hash is stored.
						int hash = comboBoxText.GetHashCode();
						if (!hash.Equals(toolTipMgr.Tag))
						{
							toolTipMgr.SetToolTip(cbbNotify, comboBoxText.Replace(UserNameSeparator, "\n"));
							toolTipMgr.Tag = hash;
							tooltipCurrent = false;
						}
					}
				}
				if (tooltipCurrent)
				{
					toolTipMgr.SetToolTip(cbbNotify, string.Empty);
					toolTipMgr.Tag = null;
				}

				// The disabled state only swaps the text color to GrayText; the background keeps
				// e.BackColor.
				bool drawingDisabledState = e.State.HasFlag(DrawItemState.Disabled);

				Color backColor = e.BackColor;
				Color foreColor = e.ForeColor;

				// set color properly, but our fill will use system colors
				if (drawingDisabledState)
				{
					foreColor = SystemColors.GrayText;
				}

				e.Graphics.FillRectangle(new SolidBrush(backColor), e.Bounds);

				e.Graphics.DrawString(comboBoxText, e.Font, new SolidBrush(foreColor), e.Bounds, UserSelectStringFormat);
			}
			else if (e.Index >= 0)
			{
				NotifiableUser item = (NotifiableUser)cbbNotify.Items[e.Index];

				e.Graphics.FillRectangle(new SolidBrush(e.BackColor), e.Bounds);

				string itemText = ((NotifiableUser)cbbNotify.Items[e.Index]).Name;
				// Ticked users are drawn in bold in the open list.
				e.Graphics.DrawString(itemText, (item.Selected) ? new Font(e.Font, FontStyle.Bold) : e.Font, new SolidBrush(e.ForeColor), e.Bounds, UserSelectStringFormat);
			}
		}

		//---------------------------------------------------------------------------------------------------------------------

		private void OnNotifiableUsersSelectionChanged()
		{
			// Looks up the delegate by the same key the event accessors use. With no subscribers,
			// no call is made.
			var handler = Events[EVENT_SELECTION_MODIFIED] as EventHandler;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		//---------------------------------------------------------------------------------------------------------------------
	}
}
