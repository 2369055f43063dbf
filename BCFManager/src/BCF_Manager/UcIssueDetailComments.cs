/*
 * Draws the comments of one selected issue as a vertical stack of rounded cards, newest first,
 * each with the creator's avatar or initials, name, date, clipped text and an optional snapshot
 * thumbnail. Setting Issues runs RefreshDetails, which rebuilds the CommentCardData list.
 * ReflowLayout then computes every card's rectangles in scroll-free layout coordinates and
 * configures the two scrollbars, and AdjustScrollbarLayout places them. OnPaint, the mouse
 * handlers and the tooltip logic map between those layout rectangles and the screen through
 * CalculateDisplayRect, which turns the scrollbar values into an offset. Selection is stored as
 * the comment's original index in the issue.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Text.RegularExpressions;
using Image = System.Drawing.Image;

namespace BCF_Manager
{
	/// <summary>
	/// Owner-drawn control that hosts its own scrollbars instead of using AutoScroll; painting and
	/// hit-testing only read the stored card rectangles, so ReflowLayout must run again whenever
	/// the card list, the width or the metrics change.
	/// </summary>
	public sealed class UcIssueDetailComments : Control
	{
		#region Instance/static fields and constants

		/// <summary>
		/// Keys for the Events handler list; each event is stored and raised under its own key
		/// object, so the three keys must stay distinct instances.
		/// </summary>
		private static readonly object EVENT_ISSUECHANGED = new object();
		private static readonly object EVENT_SELECTIONCHANGED = new object();
		private static readonly object EVENT_COMMENTDOUBLECLICK = new object();

		/// <summary>
		/// Centres the initials inside the avatar circle on both axes.
		/// </summary>
		private static readonly StringFormat FmtInitials =
			new StringFormat(StringFormat.GenericDefault)
				{
					Alignment = StringAlignment.Center,
					LineAlignment = StringAlignment.Center
				};

		/// <summary>
		/// The creator name starts at the left of the title rectangle and the date (FmtDate) ends
		/// at its right, so both are drawn into the same rectangle from opposite ends.
		/// </summary>
		private static readonly StringFormat FmtCreator =
			new StringFormat(StringFormat.GenericDefault)
				{
					Alignment = StringAlignment.Near,
					LineAlignment = StringAlignment.Center
				};

		private static readonly StringFormat FmtDate =
			new StringFormat(StringFormat.GenericDefault)
				{
					Alignment = StringAlignment.Far,
					LineAlignment = StringAlignment.Center
				};

		//New UI metrics
		private const int UI_CARD_MARGIN_PX = 10;
		/// <summary>
		/// Layout constants are logical pixels at 96 DPI; CalculateUIMetric scales each one, rounds
		/// it up into the matching m* field, and painting only uses the fields.
		/// </summary>
		private const int UI_CARD_PADDING_PX = 6;
		private const int UI_CARD_FILLETRAD_PX = 3;
		private const int UI_CARD_AVATAR_SIZE_PX = 40;
		private const int UI_CARD_TITLE_TEXT_DIST_PX = 4;
		private const int UI_CARD_TEXT_PADDING_PX = 3;
		/// <summary>
		/// Width-to-height ratio of the snapshot box; with a 62 px snapshot height the width
		/// becomes ceil(62 * 16 / 9) = 111 px.
		/// </summary>
		private const float UI_CARD_SNAPSHOT_RATIO = 16.0f / 9.0f;
		/// <summary>
		/// Text height limit in lines for cards with a snapshot; such cards always reserve this
		/// full height, while cards without one shrink to their text, between one line and the
		/// limit below.
		/// </summary>
		private const int UI_CARD_MAX_LINES_WITH_SNAPSHOT = 3;
		private const int UI_CARD_MAX_LINES_WITHOUT_SNAPSHOT = 3;
		/// <summary>
		/// Cards for the current issue's comments, kept sorted newest first; each card owns its
		/// decoded images and is disposed before the list is cleared.
		/// </summary>
		private readonly List<CommentCardData> mCommentCards = new List<CommentCardData>();

		/// <summary>
		/// Null unless set to a list with no null entries; comments are shown only when it holds
		/// exactly one issue.
		/// </summary>
		private IList<BC_Issue> mIssues;
		private bool mActive;
		/// <summary>
		/// Original comment index within the issue of the selected card, not its position in the
		/// sorted list; uint.MaxValue means nothing is selected.
		/// </summary>
		private uint mSelectedCommentIdx = uint.MaxValue;
		private Color mSelectionBackColor = SystemColors.Highlight;
		private Color mSelectionForeColor = SystemColors.HighlightText;
		private Color mSelectionBackColorNonActive = SystemColors.ControlLight;
		private Color mSelectionForeColorNonActive = SystemColors.ControlText;
		//New UI metrics
		private float mLineHeight = 13f;
		/// <summary>
		/// mLineHeight is the font line height in pixels after host-specific scaling; mLineHeightPx
		/// is that value rounded up, and it is what the layout uses for the title row and scroll
		/// steps.
		/// </summary>
		private int mLineHeightPx = 13;
		private int mCardMarginPx = UI_CARD_MARGIN_PX;
		private int mCardPaddingPx = UI_CARD_PADDING_PX;
		private int mCardFilletRadPx = UI_CARD_FILLETRAD_PX;
		private int mCardAvatarSizePx = UI_CARD_AVATAR_SIZE_PX;
		private float mCardAvatarFontSize = 18f;	//This is re-calculated
		private int mCardTitleTextDistancePx = UI_CARD_TITLE_TEXT_DIST_PX;
		private int mCardTextPaddingPx = UI_CARD_TEXT_PADDING_PX;
		private int mSnapshotHeight = 45;			//This is re-calculated
		private int mSnapshotWidth = 80;			//This is re-calculated
		/// <summary>
		/// Ratio of the monitor DPI to 96, never below 1, so layouts are only enlarged.
		/// </summary>
		private float mDpiScale = 1.0f;
		//--------------------------------------------------
		//W/A: This is needed to fix tooltips disappearing on high-DPI and screen scaling
		private System.Reflection.PropertyInfo mTTipHandleProp = null;
		/// <summary>
		/// Position of the last mouse press; click handling selects a card only when press and
		/// release fall on the same card.
		/// </summary>
		private Point mMouseDownAt = Point.Empty;
		/// <summary>
		/// Set while ReflowLayout rewrites scrollbar values, so their ValueChanged handlers skip
		/// the repaint until the layout is consistent.
		/// </summary>
		private bool mReflowInProgress = false;

		#endregion Instance/static fields and constants

		#region Properties

		internal IList<BC_Issue> Issues
		{
			get
			{
				return this.mIssues;
			}
			set
			{
				// A list containing any null issue is treated as no list at all, so later code
				// only has to test mIssues for null.
				bool doSet = value != null;
				if (doSet && value.Any((i) => i == null))
				{
					doSet = false;
				}
				this.mIssues = doSet ? value : null;
				// Always rebuilds the cards and raises IssueChanged, even when the same list is
				// assigned again.
				this.OnIssuesChanged();
			}
		}

		/// <summary>
		/// When false, a selected card is painted like an unselected one and Escape does not clear
		/// the selection.
		/// </summary>
		public bool Active
		{
			get
			{
				return this.mActive;
			}
			set
			{
				if (this.mActive != value)
				{
					this.mActive = value;
					this.Invalidate();
				}
			}
		}

		public Color SelectionBackColor
		{
			get
			{
				return this.mSelectionBackColor;
			}
			set
			{
				this.mSelectionBackColor = value;
				this.Invalidate();
			}
		}

		public Color SelectionForeColor
		{
			get
			{
				return this.mSelectionForeColor;
			}
			set
			{
				this.mSelectionForeColor = value;
				this.Invalidate();
			}
		}

		public Color SelectionBackColorNonActive
		{
			get
			{
				return this.mSelectionBackColorNonActive;
			}
			set
			{
				this.mSelectionBackColorNonActive = value;
				this.Invalidate();
			}
		}

		public Color SelectionForeColorNonActive
		{
			get
			{
				return this.mSelectionForeColorNonActive;
			}
			set
			{
				this.mSelectionForeColorNonActive = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Position of the selected card in the sorted card list, found by comment index; -1 when
		/// nothing is selected or no card matches.
		/// </summary>
		public int SelectedItemIndex
		{
			get
			{
				//New UI metrics
				return this.mCommentCards.FindIndex(
					(cc) => cc.CommentIndex == this.SelectedCommentIndex);
			}
		}

		public uint SelectedCommentIndex
		{
			set
			{
				// Accepts values from 0 to the card count minus one, since cards are numbered by
				// their index in the issue; anything larger, except the uint.MaxValue marker for
				// no selection, is ignored without notice.
				if (value != UInt32.MaxValue && value >= (uint)this.mCommentCards.Count)	//New UI metrics
				{
					return;
				}
				// Assigning the current value again raises no SelectionChanged.
				if (this.mSelectedCommentIdx != value)
				{
					this.mSelectedCommentIdx = value;
					this.OnSelectionChanged();
					this.Invalidate();
				}
			}
			get
			{
				return this.mSelectedCommentIdx;
			}
		}

		/// <summary>
		/// Counts the issues in the assigned list, not their comments.
		/// </summary>
		public int RowCount
		{
			get
			{
				return this.mIssues != null ? this.mIssues.Count : 0;
			}
		}

		public bool IsCommentsLoading
		{
			get;
			private set;
		}

		public string DefaultTooltip
		{
			get;
			set;
		}

		/// <summary>
		/// Logical width below which cards are not narrowed; ReflowLayout multiplies it by the DPI
		/// scale and shows a horizontal scrollbar instead.
		/// </summary>
		public int MinimumCardWidth { get; } = 480;

		#endregion Properties

		#region Events

		/// <summary>
		/// Raised after every Issues assignment, once the cards have been rebuilt.
		/// </summary>
		public event EventHandler IssueChanged
		{
			add
			{
				this.Events.AddHandler(EVENT_ISSUECHANGED, value);
			}
			remove
			{
				this.Events.RemoveHandler(EVENT_ISSUECHANGED, value);
			}
		}

		/// <summary>
		/// Raised only by the SelectedCommentIndex setter; RefreshDetailCommentsList resets the
		/// field directly, so clearing on reload raises nothing.
		/// </summary>
		public event EventHandler SelectionChanged
		{
			add
			{
				this.Events.AddHandler(EVENT_SELECTIONCHANGED, value);
			}
			remove
			{
				this.Events.RemoveHandler(EVENT_SELECTIONCHANGED, value);
			}
		}

		/// <summary>
		/// Raised on every double-click in the control, after any card under the pointer has been
		/// selected, so handlers should read SelectedCommentIndex to see what was hit.
		/// </summary>
		public event EventHandler CommentDoubleClick
		{
			add
			{
				this.Events.AddHandler(EVENT_COMMENTDOUBLECLICK, value);
			}
			remove
			{
				this.Events.RemoveHandler(EVENT_COMMENTDOUBLECLICK, value);
			}
		}

		#endregion Events

		#region Constructor

		public UcIssueDetailComments()
		{
			//NOTE: Own style needed here 'cause otherwise it doesn't work inside ElementHost!!!
			this.SetStyle(ControlStyles.Selectable, true);
			// InitializeComponent must run first, because Initialize touches the scrollbars, the
			// cover panel and the tooltip it creates.
			InitializeComponent();
			this.Initialize();
		}

		/// <summary>
		/// Computes the DPI metrics, which reads Handle and so creates the window handle during
		/// construction, and hides the scrollbars until a reflow needs them. It also looks up the
		/// tooltip's non-public Handle property by reflection once; OnMouseMove sends
		/// TTM_SETMAXTIPWIDTH through it, and a missing property only makes that call fail inside
		/// its try block.
		/// </summary>
		private void Initialize()
		{
			//New UI metrics
			this.OnDpiChanged();
			//New UI metrics
			this.DoubleBuffered = true;
			this.vScrollBar.Visible = false;
			this.hScrollBar.Visible = false;
			this.pnlCover.Visible = false;
			//--------------------------------------------------
			//W/A: This is needed to fix tooltips disappearing on high-DPI and screen scaling
			this.mTTipHandleProp = this.toolTipController.GetType().GetProperties(
					BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetProperty)
				.FirstOrDefault((p) => p.Name == "Handle");
			//--------------------------------------------------
			this.BackColor = Color.FromArgb(232, 232, 232);
		}

		#endregion Constructor

		#region Public methods

		public void Localize()
		{
		}

		/// <summary>
		/// Order matters: the card list must exist before the reflow measures it, and the
		/// scrollbars can only be positioned once the reflow has decided their visibility.
		/// </summary>
		public void RefreshDetails()
		{
			this.RefreshDetailCommentsList();
			//New UI metrics
			this.ReflowLayout();
			this.AdjustScrollbarLayout();
			this.Invalidate();
		}

		/// <summary>
		/// Both scroll handlers are wired to ValueChanged, so programmatic value changes also
		/// repaint unless a reflow is running.
		/// </summary>
		private void vScrollBar_Scroll(
			object sender, EventArgs e)
		{
			if (!this.mReflowInProgress)
			{
				this.Invalidate();
			}
		}

		private void hScrollBar_Scroll(
			object sender, EventArgs e)
		{
			if (!this.mReflowInProgress)
			{
				this.Invalidate();
			}
		}

		//New UI metrics
		private void ReflowLayout()
		{
			// Lays out at no less than the DPI-scaled minimum width, then checks whether a
			// vertical scrollbar is needed and, if so, lays out again narrower by its width.
			// Example at scale 1 with Width 400: minWidth and reflowWidth are 480, the control is
			// narrower, so the horizontal bar's height is taken from the visible height and added
			// to the content height before they are compared.
			this.mReflowInProgress = true;
			int minWidth = (int)(this.mDpiScale * this.MinimumCardWidth);
			int reflowWidth = Math.Max(minWidth, this.Width);
			int actualHeight = this.Height;
			bool currentHorz = false;
			if (this.Width < reflowWidth) {
				actualHeight -= hScrollBar.Height;
				currentHorz = true;
			}
			this.ReflowLayoutForWidth(reflowWidth);
			int totalLayoutHeight = this.mCommentCards.Sum((card) => card.CardWholeRectangle.Height);
			if (currentHorz) {
				totalLayoutHeight += hScrollBar.Height;
			}
			// Reserving the vertical bar can push the width under the minimum; the width is then
			// clamped, and a horizontal bar becomes necessary, which itself reduces the visible
			// height.
			if (totalLayoutHeight > actualHeight) {
				int remainingWidth = reflowWidth - vScrollBar.Width;
				if (remainingWidth < minWidth)
				{
					remainingWidth = minWidth;
					actualHeight -= hScrollBar.Height;
					currentHorz = true;
				}
				// A second layout is needed only when the usable width changed, because text
				// wrapping, and therefore every card height, depends on it.
				if (remainingWidth != reflowWidth || currentHorz) {
					reflowWidth = remainingWidth;
					this.ReflowLayoutForWidth(reflowWidth);
					totalLayoutHeight = this.mCommentCards.Sum((card) => card.CardWholeRectangle.Height);
					if (currentHorz) {
						totalLayoutHeight += hScrollBar.Height;
					}
				}
			}
			// The previous positions are kept so that a reflow after a resize or refresh keeps the
			// view in place, clamped to the new range.
			int currentVertValue = vScrollBar.Value;
			int currentHorzValue = hScrollBar.Value;
			if (totalLayoutHeight > actualHeight)
			{
				vScrollBar.Minimum = 0;
				// Value is zeroed before Maximum changes, so lowering Maximum below the old Value
				// cannot throw.
				vScrollBar.Value = 0;
				// Maximum is the full content height and LargeChange the visible height, so the
				// furthest usable value is Maximum - LargeChange, which the clamp below enforces.
				vScrollBar.Maximum = totalLayoutHeight;
				vScrollBar.LargeChange = this.Height;
				// One small step is the configured number of wheel lines, e.g. 13 px * 3 lines =
				// 39 px.
				vScrollBar.SmallChange = Math.Max(
					this.mLineHeightPx * SystemInformation.MouseWheelScrollLines,
					1);
				if (currentVertValue > vScrollBar.Maximum - vScrollBar.LargeChange)
				{
					currentVertValue = vScrollBar.Maximum - vScrollBar.LargeChange;
				}
				vScrollBar.Value = Math.Min(
					vScrollBar.Maximum,
					Math.Max(vScrollBar.Minimum, currentVertValue));
				vScrollBar.Visible = true;
			}
			else
			{
				vScrollBar.Visible = false;
				vScrollBar.Value = 0;
			}
			// When both bars are shown, the horizontal range also covers the vertical bar's width,
			// so the right edge of the cards can be scrolled fully into view.
			if (reflowWidth > this.Width)
			{
				if (vScrollBar.Visible)
				{
					reflowWidth += vScrollBar.Width;
				}
				hScrollBar.Minimum = 0;
				hScrollBar.Maximum = reflowWidth;
				hScrollBar.LargeChange = this.Width;
				hScrollBar.SmallChange = Math.Max(
					this.mLineHeightPx * SystemInformation.MouseWheelScrollLines,
					1);
				if (currentHorzValue > hScrollBar.Maximum - hScrollBar.LargeChange)
				{
					currentHorzValue = hScrollBar.Maximum - hScrollBar.LargeChange;
				}
				hScrollBar.Value = Math.Min(
					hScrollBar.Maximum,
					Math.Max(hScrollBar.Minimum, currentHorzValue));
				hScrollBar.Visible = true;
			}
			else
			{
				hScrollBar.Visible = false;
				hScrollBar.Value = 0;
			}
			this.mReflowInProgress = false;
		}

		//New UI metrics
		private void ReflowLayoutForWidth(int width)
		{
			// Stacks cards from top to bottom with no gaps between their whole rectangles; each
			// card's top is the running sum of the previous heights. The last card gets one extra
			// margin, so the list ends with the same spacing it starts with.
			int currentTop = 0;
			for (int idx = 0; idx < this.mCommentCards.Count; idx++)
			{
				var card = this.mCommentCards[idx];
				this.CalculateCommentCardMetrics(card, currentTop, width);
				if (idx == this.mCommentCards.Count - 1)
				{
					card.CardWholeRectangle = new Rectangle(
						card.CardWholeRectangle.Location,
						card.CardWholeRectangle.Size + new Size(0, this.mCardMarginPx));
				}
				currentTop += card.CardWholeRectangle.Height;
			}
		}

		//New UI metrics
		private void CalculateCommentCardMetrics(CommentCardData card, int top, int width)
		{
			// hDist holds the ordered horizontal edges: outer edge, card body after the margin,
			// text column after the avatar and padding, snapshot start, snapshot end, card end and
			// outer end. At scale 1 with width 480 these are 0, 10, 62, 464 minus the snapshot
			// width, 464, 470 and 480.
			int[] hDist    = new int[7];//(0)     left-most border
			hDist[0]       = 0;
			hDist[1]       = this.mCardMarginPx;
			hDist[2]       = hDist[1] + (2 * this.mCardPaddingPx) + this.mCardAvatarSizePx;
			hDist[6]       = width;
			hDist[5]       = hDist[6] - this.mCardMarginPx;
			hDist[4]       = hDist[5] - this.mCardPaddingPx;
			hDist[3]       = hDist[4] - (card.HasSnapshotImage ? this.mSnapshotWidth : 0);
			// vDist holds the vertical edges: outer top, card top, title top, title bottom one
			// line lower, text top, text bottom and card bottom. With top 0 and a 13 px line they
			// start at 0, 10, 16, 29 and 33.
			int[] vDist    = new int[7];//(0)     top-most border
			vDist[0]       = top;
			vDist[1]       = vDist[0] + this.mCardMarginPx;
			vDist[2]       = vDist[1] + this.mCardPaddingPx;
			vDist[3]       = vDist[2] + this.mLineHeightPx;
			vDist[4]       = vDist[3] + this.mCardTitleTextDistancePx;
			TextFormatFlags measqFlags = TextFormatFlags.WordBreak;
			// The proposed width is the text column minus padding on both sides, which is the
			// width at which WordBreak wraps the text.
			Size measureProposed = new Size(hDist[3] - hDist[2] - (2 * this.mCardTextPaddingPx), -1);
			Size measureActual = TextRenderer.MeasureText(card.Comment.GetText(), this.Font, measureProposed, measqFlags);
			if (card.HasSnapshotImage)
			{
				// Cards with a snapshot always reserve three lines plus 2 px, e.g. ceil(3 * 13) +
				// 2 = 41 px, and mark their text as overflowing when it needs more.
				int notTextHeight = (int)Math.Ceiling(UI_CARD_MAX_LINES_WITH_SNAPSHOT * this.mLineHeight) + 2;
				card.CardTextOverflows = measureActual.Height > notTextHeight;
				vDist[5] = vDist[4] + notTextHeight + (2 * this.mCardTextPaddingPx);
			}
			else
			{
				// Without a snapshot the text area fits the measured text but stays between one
				// and three lines; a one-line text with a 13 px line gives ceil(max(13, min(39,
				// 13))) + 2 = 15 px.
				int notTextHeight = (int)Math.Ceiling(Math.Max(this.mLineHeight, Math.Min(UI_CARD_MAX_LINES_WITHOUT_SNAPSHOT * this.mLineHeight, measureActual.Height))) + 2;
                card.CardTextOverflows = measureActual.Height > notTextHeight;
                vDist[5] = vDist[4] + notTextHeight + (2 * this.mCardTextPaddingPx);
			}
			//Adjust comment bottom to avatar size, if needed
			if ((vDist[5] - vDist[1]) < (this.mCardAvatarSizePx + (2 * this.mCardPaddingPx)))
			{
				// Cards are never shorter than the avatar plus padding. In the 15 px case the text
				// bottom would be 33 + 15 + 6 = 54, and 54 - 10 = 44 is below 40 + 12 = 52, so the
				// bottom moves to 10 + 52 = 62 and the whole card is 68 px high.
				vDist[5] = vDist[1] + this.mCardAvatarSizePx + (2 * this.mCardPaddingPx);
			}
			vDist[6]       = vDist[5] + this.mCardPaddingPx;
			// The whole rectangle includes the top margin and spans the full width. CardRectangle
			// is the rounded body. The title and text share the column left of the snapshot, and
			// the snapshot runs from the title top to the text bottom.
			card.CardWholeRectangle       = new Rectangle(hDist[0], vDist[0], hDist[6] - hDist[0], vDist[6] - vDist[0]);
			card.CardRectangle            = new Rectangle(hDist[1], vDist[1], hDist[5] - hDist[1], vDist[6] - vDist[1]);
			card.CardTitleRectangle       = new Rectangle(hDist[2], vDist[2], hDist[3] - hDist[2], vDist[3] - vDist[2]);
			card.CardTextRectangle        = new Rectangle(hDist[2], vDist[4], hDist[3] - hDist[2], vDist[5] - vDist[4]);
			card.CardSnapshotRectangle    = new Rectangle(hDist[3], vDist[2], hDist[4] - hDist[3], vDist[5] - vDist[2]);
		}

		//New UI metrics
		private void CalculateUIMetric()
		{
			// Get the DPI of the main window
			var dpi = GetMonitorDpi(this.Handle);
			// Calculate the ratio from current DPI and supported DPIs
			mDpiScale = Math.Max((float)dpi / DEFAULT_WIN_DPI, 1.0f);

			// Each metric is scaled and rounded up; at 144 DPI the scale is 1.5, so padding 6
			// becomes 9, margin 15, fillet radius ceil(4.5) = 5 and avatar 60.
			this.mCardPaddingPx = (int)Math.Ceiling(UI_CARD_PADDING_PX * mDpiScale);
			this.mCardMarginPx = (int)Math.Ceiling(UI_CARD_MARGIN_PX * mDpiScale);
			this.mCardFilletRadPx = (int)Math.Ceiling(UI_CARD_FILLETRAD_PX * mDpiScale);
			this.mCardAvatarSizePx = (int)Math.Ceiling(UI_CARD_AVATAR_SIZE_PX * mDpiScale);
			this.mCardTitleTextDistancePx = (int)Math.Ceiling(UI_CARD_TITLE_TEXT_DIST_PX * mDpiScale);
			this.mCardTextPaddingPx = (int)Math.Ceiling(UI_CARD_TEXT_PADDING_PX * mDpiScale);
			//Calculate line height
			this.mLineHeight = this.Font.GetHeight(dpi);
			// The raw font height is enlarged by 35% or 10% for certain host applications named by
			// Globals.runningApp; any other host uses it unchanged.
			if (Globals.runningApp == "AutoCAD" || Globals.runningApp == "MagiCAD")
			{
				this.mLineHeight *= 1.35f;
			}
			else if (Globals.runningApp == "Navisworks" || Globals.runningApp == "Revit")
			{
				this.mLineHeight *= 1.1f;
			}
			this.mLineHeight = Math.Abs(this.mLineHeight);
			// Rounded up, so a 14.3 px line becomes 15 px.
			this.mLineHeightPx = Math.Abs(Convert.ToInt32(Math.Ceiling(this.mLineHeight)));
			//Calculate the max font size that fits into the avatar element
			float curFontSize = this.Font.Size;
			float snapshotFontSize = 1.0f * this.mCardAvatarSizePx;
			float retFontSize = curFontSize;
			bool done = false;
			// Grows the bold avatar font in 0.2 pt steps while two wide letters still fit inside
			// the avatar in both directions, and keeps the last size that fit; if the starting
			// size already does not fit, the starting size is kept.
			do
			{
				using (var font = new Font(this.Font.Name, curFontSize, FontStyle.Bold))
				{
					Size textSize = TextRenderer.MeasureText("WW", font, Size.Empty, TextFormatFlags.SingleLine);
					if (textSize.Width < snapshotFontSize && textSize.Height < snapshotFontSize)
					{
						retFontSize = curFontSize;
						curFontSize += 0.2f;
					}
					else
					{
						done = true;
					}
				}
			} while (!done);
			this.mCardAvatarFontSize = retFontSize;
			// The snapshot height is built from the title row, the title gap, three text lines and
			// their padding; with a 13 px line at scale 1 it is ceil(13 + 4 + 3 + 39 + 3) = 62.
			this.mSnapshotHeight = (int)Math.Ceiling(
				this.mLineHeightPx
				+ this.mCardTitleTextDistancePx
				+ this.mCardTextPaddingPx
				+ this.mLineHeight * 3
				+ this.mCardTextPaddingPx);
			this.mSnapshotWidth = (int)Math.Ceiling(mSnapshotHeight * UI_CARD_SNAPSHOT_RATIO);
		}

		//New UI metrics
		private void OnDpiChanged()
		{
			this.CalculateUIMetric();
			// Scrollbar thickness follows the system metrics, not the card scale.
			this.vScrollBar.Width = SystemInformation.VerticalScrollBarWidth;
			this.hScrollBar.Height = SystemInformation.HorizontalScrollBarHeight;
		}

		//New UI metrics
		private void CalculateDisplayRect(
			out Point offset,
			out Rectangle visibleRect)
		{
			// A scrollbar's value only shifts content while that bar is visible. Example: a
			// vertical value of 100 gives the drawing offset (0, -100) and a visible rectangle
			// starting at y = 100 in layout coordinates, narrowed by the thickness of any visible
			// scrollbar.
			int curVPos = this.vScrollBar.Visible ? -(this.vScrollBar.Value) : 0;
			int curHPos = this.hScrollBar.Visible ? -(this.hScrollBar.Value) : 0;
			offset = new Point(curHPos, curVPos);
			int curRenderWidth = this.vScrollBar.Visible ? Width - this.vScrollBar.Width : Width;
			int curRenderHeight = this.hScrollBar.Visible ? Height - this.hScrollBar.Height : Height;
			visibleRect = new Rectangle(Math.Abs(curHPos), Math.Abs(curVPos), curRenderWidth, curRenderHeight);
		}

		//New UI metrics
		private void SelectCommentAt(Point down, Point click)
		{
			Point positionOffset;
			Rectangle renderRect;
			this.CalculateDisplayRect(out positionOffset, out renderRect);
			uint downCommentIdx = UInt32.MaxValue;
			uint clickCommentIdx = UInt32.MaxValue;

			// Tests only the cards that intersect the visible area, after moving each into screen
			// coordinates with the scroll offset.
			for (int idx = 0; idx < this.mCommentCards.Count; idx++)
			{
				var card = this.mCommentCards[idx];
				if (renderRect.IntersectsWith(card.CardWholeRectangle))
				{
					var actualCardRect = card.CardWholeRectangle;
					actualCardRect.Offset(positionOffset);
					if (downCommentIdx == UInt32.MaxValue && actualCardRect.Contains(down))
					{
						downCommentIdx = card.CommentIndex;
					}
					if (clickCommentIdx == UInt32.MaxValue && actualCardRect.Contains(click))
					{
						clickCommentIdx = card.CommentIndex;
					}
				}
			}

			// Pressing on one card and releasing on another, or releasing outside all cards,
			// changes nothing; clicking empty space also keeps the current selection.
			if (downCommentIdx == clickCommentIdx)
			{
				if (downCommentIdx != UInt32.MaxValue && downCommentIdx != this.SelectedCommentIndex)
				{
					this.SelectedCommentIndex = downCommentIdx;
				}
			}
		}

		//New UI metrics
		private void AdjustScrollbarLayout()
		{
			// Docks the vertical bar to the right and the horizontal bar to the bottom by hand,
			// shortening each by the other's thickness when both are visible, and shows pnlCover
			// in the corner square they leave.
			int deducedHeight = this.hScrollBar.Visible ? this.hScrollBar.Height : 0;
			this.vScrollBar.Left = Width - this.vScrollBar.Width;
			this.vScrollBar.Top = 0;
			this.vScrollBar.Height = Height - deducedHeight;
			deducedHeight = this.vScrollBar.Visible ? this.vScrollBar.Width : 0;
			this.hScrollBar.Left = 0;
			this.hScrollBar.Width = Width - deducedHeight;
			this.hScrollBar.Top = Height - this.hScrollBar.Height;
			if (this.vScrollBar.Visible && this.hScrollBar.Visible) {
				this.pnlCover.Width = this.vScrollBar.Width;
				this.pnlCover.Height = this.hScrollBar.Height;
				this.pnlCover.Left = Width - this.pnlCover.Width;
				this.pnlCover.Top = Height - this.pnlCover.Height;
				this.pnlCover.Visible = true;
			} else {
				this.pnlCover.Visible = false;
			}
		}

		#endregion Public methods

		#region Event triggers

		#region Protected

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// Width changes rewrap the text and alter card heights, so every resize reruns the
			// full reflow; Refresh repaints at once instead of waiting for the next paint message.
			this.ReflowLayout();
			this.AdjustScrollbarLayout();
			this.Refresh();
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			// Focus is taken so that later key presses, such as Escape, reach OnKeyUp.
			this.Focus();
			//New UI metrics
			//A double-click also triggers a mouse click, so we can call this here.
			this.SelectCommentAt(this.mMouseDownAt, e.Location);
			this.OnCommentDoubleClick();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			this.Focus();
			//New UI metrics
			this.SelectCommentAt(this.mMouseDownAt, e.Location);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			//New UI metrics
			this.mMouseDownAt = e.Location;
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (this.vScrollBar.Visible)
			{
				// The range ends at Maximum - LargeChange, the same limit ReflowLayout applies, so
				// the last card's bottom lines up with the visible bottom.
				int smVMin = this.vScrollBar.Minimum;
				int smVMax = this.vScrollBar.Maximum - this.vScrollBar.LargeChange;

				if (smVMax < smVMin)
				{
					smVMax = smVMin;
				}

				// Each notch moves by the wheel line count times SmallChange, which already
				// contains that count; with 3 lines and a 13 px line, one notch moves 3 * 39 = 117
				// px. Scrolling up gives a positive Delta and lowers the value.
				int newValue = this.vScrollBar.Value - Math.Sign(e.Delta) *
					SystemInformation.MouseWheelScrollLines * this.vScrollBar.SmallChange;

				if (newValue < smVMin)
				{
					newValue = smVMin;
				}
				else if (newValue > smVMax)
				{
					newValue = smVMax;
				}

				if (newValue >= smVMin && newValue <= smVMax)
				{
					this.vScrollBar.Value = newValue;
					this.Invalidate();
				}
			}
		}

		//New UI metrics
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			// Clearing both the tip text and the Tag makes the next hover over an overflowing card
			// set its tooltip again.
			this.toolTipController.SetToolTip(this, String.Empty);
			this.toolTipController.Tag = null;
        }

		//New UI metrics
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			this.toolTipController.SetToolTip(this, String.Empty);
			this.toolTipController.Tag = null;
		}

		//New UI metrics
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Point positionOffset;
			Rectangle renderRect;
			this.CalculateDisplayRect(out positionOffset, out renderRect);
			bool tipPersists = false;
			// A tooltip with the full comment text is shown only over the text area of a card
			// whose text was cut off during layout.
			for (int idx = 0; idx < this.mCommentCards.Count; idx++)
			{
				var card = this.mCommentCards[idx];
				if (card.CardTextOverflows && renderRect.IntersectsWith(card.CardWholeRectangle))
				{
					var actualCommentRect = card.CardTextRectangle;
					actualCommentRect.Offset(positionOffset);
					if (actualCommentRect.Contains(e.Location))
					{
						// Tag holds the guid of the comment whose tip is set, so moving within the
						// same card does not call SetToolTip again and restart the tooltip delays.
						if (!card.Comment.GetGuid().Equals(
							this.toolTipController.Tag))
						{
							this.toolTipController.SetToolTip(this, card.Comment.GetText());
							this.toolTipController.Tag = card.Comment.GetGuid();
							//--------------------------------------------------
							//W/A: This is needed to fix tooltips disappearing on high-DPI and screen scaling
							try
							{
								// Sends TTM_SETMAXTIPWIDTH with 512 to the native handle read
								// through reflection, so the tooltip wraps long comments at 512
								// px.
								IntPtr hwnd = (IntPtr)mTTipHandleProp.GetValue(this.toolTipController, null);
								SendMessage(
									new HandleRef(this, hwnd),
									TTM_SETMAXTIPWIDTH, 0, 512);
							}
							catch
							{
								//Swallow this exception, it's not critical.
							}
						}
						tipPersists = true;
						break;
					}
				}
			}
			// When the pointer is over no overflowing text, the tip is removed.
			if (!tipPersists)
			{
				this.toolTipController.SetToolTip(this, String.Empty);
				this.toolTipController.Tag = null;
			}
		}

		//New UI metrics
		protected override void OnKeyUp(KeyEventArgs e)
		{
			// Escape with no modifiers clears the selection through the property, so
			// SelectionChanged fires and the key is marked handled; other keys go to the base
			// handler.
			if (e.KeyCode == Keys.Escape &&
				!e.Alt && !e.Control && !e.Shift &&
				this.Active &&
				this.SelectedCommentIndex != uint.MaxValue)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				this.SelectedCommentIndex = uint.MaxValue;
			}
			else
			{
				base.OnKeyUp(e);
			}
		}

		//New UI metrics
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

			SolidBrush filler = new SolidBrush(this.BackColor);
			Point positionOffset;
			Rectangle renderRect;
			this.CalculateDisplayRect(out positionOffset, out renderRect);
			bool renderStarted = false;

			// Cards are stacked in order, so painting skips the cards above the visible area and
			// stops at the first one below it once drawing has started.
			for (int idx = 0; idx < this.mCommentCards.Count; idx++)
			{
				var card = this.mCommentCards[idx];
                if (!renderRect.IntersectsWith(card.CardWholeRectangle)) {
                    if (!renderStarted) {
						continue;
					}
					break;
                }
                renderStarted = true;
                bool isSelectedComment = this.SelectedCommentIndex == card.CommentIndex;
				// Unselected cards use a light gray body and black text; the selection colors
				// replace these only when the control is Active.
				Brush btcPaintCur = new SolidBrush(Color.FromArgb(245, 245, 245));
				Brush txtPaintCur = new SolidBrush(Color.FromArgb(0, 0, 0));
				Pen penPaintCur = new Pen(this.BackColor);
				if (isSelectedComment && this.mActive)
				{
					btcPaintCur.Dispose();
					txtPaintCur.Dispose();
					btcPaintCur = new SolidBrush(this.mSelectionBackColor);
					txtPaintCur = new SolidBrush(this.mSelectionForeColor);
				}
				Rectangle actRectToDraw = card.CardWholeRectangle;
				actRectToDraw.Offset(positionOffset);
				// The whole rectangle, margin included, is first cleared with BackColor, and this
				// forms the gaps between cards.
				g.FillRectangle(filler, actRectToDraw);
				int currentRad = this.mCardFilletRadPx;
				int actualFilletWidth = currentRad * 2;
				actRectToDraw = card.CardRectangle;
				actRectToDraw.Offset(positionOffset);
                // Builds a rounded rectangle from four quarter arcs of radius mCardFilletRadPx,
                // going clockwise from the top-left corner at 180 degrees, joined by straight
                // edges.
                using (GraphicsPath border = new GraphicsPath())
                {
					border.AddArc(actRectToDraw.Left, actRectToDraw.Top, actualFilletWidth, actualFilletWidth, 180, 90);
					border.AddLine(actRectToDraw.Left + currentRad, actRectToDraw.Top, actRectToDraw.Right - currentRad, actRectToDraw.Top);
					border.AddArc(actRectToDraw.Right - actualFilletWidth, actRectToDraw.Top, actualFilletWidth, actualFilletWidth, 270, 90);
					border.AddLine(actRectToDraw.Right, actRectToDraw.Top + currentRad, actRectToDraw.Right, actRectToDraw.Bottom - currentRad);
					border.AddArc(actRectToDraw.Right - actualFilletWidth, actRectToDraw.Bottom - actualFilletWidth, actualFilletWidth, actualFilletWidth, 0, 90);
					border.AddLine(actRectToDraw.Right - currentRad, actRectToDraw.Bottom, actRectToDraw.Left + currentRad, actRectToDraw.Bottom);
					border.AddArc(actRectToDraw.Left, actRectToDraw.Bottom - actualFilletWidth, actualFilletWidth, actualFilletWidth, 90, 90);
					border.CloseFigure();
					g.FillPath(btcPaintCur, border);
				}

                // Comments by the current user get no avatar. Other cards show a round picture
                // when a PNG avatar was decoded, and otherwise a circle with initials in the
                // avatar colors.
                if (!card.IsCreatedByCurrentUser)
                {
					actRectToDraw = new Rectangle(
						card.CardRectangle.Location,
						new Size(this.mCardAvatarSizePx, this.mCardAvatarSizePx));
					actRectToDraw.Offset(this.mCardPaddingPx, this.mCardPaddingPx);
					actRectToDraw.Offset(positionOffset);
					if (card.AvatarType == AvatarType.PNG && card.AvatarImage != null)
					{
						// The round copy is 2 px smaller than the avatar box and drawn 1 px in,
						// over a white disc, so a thin white rim frames it; it is disposed right
						// after drawing.
						using (var ai = MakeImageRound(card.AvatarImage, this.mCardAvatarSizePx - 2))
						{
							var gs = g.Save();
							g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
							g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bicubic;
							g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
							g.FillEllipse(Brushes.White, actRectToDraw.X, actRectToDraw.Y, actRectToDraw.Width - 1, actRectToDraw.Height - 1);
							g.DrawImageUnscaled(ai, actRectToDraw.X + 1, actRectToDraw.Y + 1);
							g.Restore(gs);
						}
					}
					else
					{

						using (var font = new Font(this.Font.Name, this.mCardAvatarFontSize, FontStyle.Bold))
						using (var penAvt = new Pen(card.AvatarForeColor))
						using (var txtAvt = new SolidBrush(card.AvatarForeColor))
						using (var bgAvt = new SolidBrush(card.AvatarBackColor))
						{
							// Paint ellipse of avatar for the creator of markup.
							// Does not have any avatar from server
							g.FillEllipse(bgAvt, actRectToDraw);
							g.DrawEllipse(penAvt, actRectToDraw);
							g.DrawString(
							card.Initials, font, txtAvt, actRectToDraw, FmtInitials);
						}
					}
				}
				actRectToDraw = card.CardTitleRectangle;
				// Narrowing the title by the padding keeps the right-aligned date away from the
				// snapshot.
				if (card.HasSnapshotImage)
				{
					actRectToDraw.Width -= mCardPaddingPx;
				}
				actRectToDraw.Offset(positionOffset);
				g.DrawString(
					card.Name, this.Font, txtPaintCur, actRectToDraw, FmtCreator);
				g.DrawString(
					card.Date, this.Font, txtPaintCur, actRectToDraw, FmtDate);
				actRectToDraw = card.CardTextRectangle;
				actRectToDraw.Offset(positionOffset);
				// Unselected cards, and all cards while inactive, frame the text area with a
				// BackColor line; the current user's comments also get a white text background.
				if (!isSelectedComment || !this.mActive)
				{
					if (card.IsCreatedByCurrentUser)
					{
						g.FillRectangle(Brushes.White, actRectToDraw);
					}
					g.DrawRectangle(penPaintCur, actRectToDraw);
				}
				actRectToDraw.Inflate(-this.mCardTextPaddingPx, -this.mCardTextPaddingPx);
				// LineLimit with word ellipsis shows only whole lines that fit and ends cut-off
				// text with an ellipsis.
				g.DrawString(
					card.Comment.GetText(), this.Font, txtPaintCur, actRectToDraw, new StringFormat(StringFormatFlags.LineLimit) { Trimming = StringTrimming.EllipsisWord });

				if (card.HasSnapshotImage)
				{
					actRectToDraw = card.CardSnapshotRectangle;
					actRectToDraw.Offset(positionOffset);
					g.DrawRectangle(penPaintCur, actRectToDraw);
					actRectToDraw.Inflate(-1, -1);
					// The snapshot is scaled to cover the box and centred, and the excess is cut
					// off by drawing through a box-sized bitmap. Example: a 109x60 box and a
					// 200x100 image give ratios 0.545 and 0.6, so the scale is 0.6, the size
					// 120x60, and the image is drawn 5 px left of the box edge.
					Size scaledSize = card.SnapshotImage.Size;
					float scaleRatioX = (float)actRectToDraw.Width / (float)scaledSize.Width;
					float scaleRatioY = (float)actRectToDraw.Height / (float)scaledSize.Height;
					float thatScale = Math.Max(scaleRatioX, scaleRatioY);
					scaledSize = new Size(
						(int)Math.Floor((float)(thatScale * (float)scaledSize.Width)),
						(int)Math.Floor((float)(thatScale * (float)scaledSize.Height)));
					using (Image intI = new Bitmap(actRectToDraw.Width, actRectToDraw.Height))
					using (Graphics intG = Graphics.FromImage(intI))
					{
						intG.FillRectangle(Brushes.Transparent, 0, 0, intI.Width, intI.Height);
						intG.DrawImage(card.SnapshotImage, (intI.Width - scaledSize.Width) / 2, (intI.Height - scaledSize.Height) / 2, scaledSize.Width, scaledSize.Height);
						g.DrawImage(intI, actRectToDraw.Left + (actRectToDraw.Width - intI.Width) / 2, actRectToDraw.Top + (actRectToDraw.Height - intI.Height) / 2, intI.Width, intI.Height);
					}
				}
				btcPaintCur.Dispose();
				txtPaintCur.Dispose();
			}
			// Fills the corner between the two scrollbars, which pnlCover also covers.
			if (this.vScrollBar.Visible && this.hScrollBar.Visible)
			{
				Rectangle scrollbarCover = new Rectangle(
					Width - this.vScrollBar.Width, Height - this.hScrollBar.Height, this.vScrollBar.Width, this.hScrollBar.Height);
				g.FillRectangle(filler, scrollbarCover);
			}
			filler.Dispose();
		}

		#endregion

		#endregion Event triggers

		#region Event invokation

		private void OnIssuesChanged()
		{
			//New UI metrics
			this.RefreshDetails();
			// The event is raised after the cards are rebuilt, so handlers see the new layout and
			// the cleared selection.
			EventHandler handler =
				(EventHandler)this.Events[EVENT_ISSUECHANGED];
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		//New UI metrics
		private void RefreshDetailCommentsList()
		{
			// Old cards are disposed first because each may hold decoded snapshot and avatar
			// images.
			foreach (var card in this.mCommentCards)
			{
				card.Dispose();
			}
			this.mCommentCards.Clear();
			// Setting the field directly avoids raising SelectionChanged while the list is
			// rebuilt.
			this.mSelectedCommentIdx = UInt32.MaxValue;
			this.vScrollBar.Value = this.vScrollBar.Minimum;
			this.hScrollBar.Value = this.hScrollBar.Minimum;
			// Comments are listed only when exactly one issue is assigned; no issues or several
			// leave the list empty.
			if (this.mIssues != null && this.mIssues.Count == 1)
			{
				var issue = this.mIssues[0];
				if (!issue.IsDeleted())
				{
					try
					{
						// Each card records its index in the issue before sorting, and that index
						// is the value used for selection.
						for (uint idx = 0; idx < issue.GetNumberOfComments(); idx++)
						{
							BC_Comment comment = issue.GetCommentByIndex(idx);
							this.mCommentCards.Add(new CommentCardData(comment, idx));
						}
						// Sorted newest first by creation time in microseconds.
						this.mCommentCards.Sort(CommentCardData.Comparer);
					}
					catch (Exception)
					{
						// When reading fails, a message is shown only if the issue was deleted in
						// the meantime; cards added before the failure stay in the list, unsorted.
						if (issue.IsDeleted())
						{
							MessageBox.Show(
								PRIVIVEX.Localization.GetText(Globals.ERROR_JALTATRA_ISSUE_COULD_NOT_BE_FOUND), Globals.GUI_JALTATRA_BCF_MANAGER,
							MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
				}
			}
		}

		private void OnSelectionChanged()
		{
			EventHandler handler =
				(EventHandler)this.Events[EVENT_SELECTIONCHANGED];
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		private void OnCommentDoubleClick()
		{
			EventHandler handler =
				(EventHandler)this.Events[EVENT_COMMENTDOUBLECLICK];
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		#endregion Event invokation

		#region Internal methods

		/// <summary>
		/// Asks for the effective DPI of the monitor nearest the window, using flag 2 (the value of
		/// MONITOR_DEFAULTTONEAREST) and type 0 (MDT_EFFECTIVE_DPI). A non-zero HRESULT gives 96.
		/// Any exception, for example when Shcore.dll or the function is missing, falls back to the
		/// vertical DPI of a Graphics created for the window.
		/// </summary>
		internal static uint GetMonitorDpi(IntPtr windowHandle) {
			try
			{
				var monitor = MonitorFromWindow(windowHandle, 2);
				if (monitor != IntPtr.Zero)
				{
					uint dpiX;
					uint dpiY;
					var result = GetDpiForMonitor(monitor, 0, out dpiX, out dpiY);
					return (uint)(result == 0 ? dpiX : DEFAULT_WIN_DPI);
				}
			}
			catch
			{
				using (Graphics graphics = Graphics.FromHwnd(windowHandle))
				{
					return (uint)graphics.DpiY;
				}
			}
			return DEFAULT_WIN_DPI;
		}

		/// <summary>
		/// Returns a new bitmap of the given diameter that the caller must dispose. The source is
		/// scaled to the square, and each pixel inside an antialiased circle mask is copied with
		/// the mask's alpha, so the edges are soft and the corners stay transparent.
		/// </summary>
		private static Image MakeImageRound(Image sourceImage, int diameter)
		{
			Bitmap mask = new Bitmap(diameter, diameter);
			using (var maskGfx = Graphics.FromImage(mask))
			{
				maskGfx.FillRectangle(Brushes.Transparent, 0, 0, mask.Width, mask.Height);
				maskGfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				maskGfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				maskGfx.FillEllipse(Brushes.Black, 0, 0, mask.Width - 1, mask.Height - 1);
			}
			Bitmap scaled = new Bitmap(diameter, diameter);
			using (var scalGfx = Graphics.FromImage(scaled))
			{
				scalGfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				scalGfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				scalGfx.DrawImage(sourceImage, 0, 0, scaled.Width, scaled.Height);
			}
			Bitmap result = new Bitmap(diameter, diameter);
			using (var resGfx = Graphics.FromImage(result))
			{
				resGfx.FillRectangle(Brushes.Transparent, 0, 0, result.Width, result.Height);
			}
			// Pixels outside the circle keep the transparent fill from the previous step.
			for (int y = 0; y <= result.Height - 1; y++)
			{
				for (int x = 0; x <= result.Width - 1; x++)
				{
					Color mPixel = mask.GetPixel(x, y);
					if (mPixel.A != 0)
					{
						Color scPixel = scaled.GetPixel(x, y);
						result.SetPixel(x, y, Color.FromArgb(mPixel.A, scPixel.R, scPixel.G, scPixel.B));
					}
				}
			}
			mask.Dispose();
			scaled.Dispose();
			return result;
		}

		#endregion Internal methods

		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.VScrollBar vScrollBar;
		private System.Windows.Forms.HScrollBar hScrollBar;
		private System.Windows.Forms.Panel pnlCover;
		/// <summary>
		/// Created with the components container, so it is disposed with it.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTipController;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.hScrollBar = new System.Windows.Forms.HScrollBar();
			this.pnlCover = new System.Windows.Forms.Panel();
			this.toolTipController = new System.Windows.Forms.ToolTip(this.components);
			this.pnlCover.SuspendLayout();
			this.SuspendLayout();
			//
			// vScrollBar
			//
			this.vScrollBar.Location = new System.Drawing.Point(0, 0);
			this.vScrollBar.Name = "vScrollBar";
			this.vScrollBar.Size = new System.Drawing.Size(21, 100);
			this.vScrollBar.TabIndex = 0;
			//
			// hScrollBar
			//
			this.hScrollBar.Location = new System.Drawing.Point(0, 0);
			this.hScrollBar.Name = "hScrollBar";
			this.hScrollBar.Size = new System.Drawing.Size(80, 21);
			this.hScrollBar.TabIndex = 0;
			//
			// pnlCover
			//
			this.pnlCover.Name = "pnlCover";
			this.pnlCover.Visible = false;
			this.pnlCover.BackColor = SystemColors.Control;
			//
			// toolTipController
			//
			this.toolTipController.AutoPopDelay = 10000;
			this.toolTipController.InitialDelay = 500;
			this.toolTipController.ReshowDelay = 100;
			//
			// UcIssueDetailComments
			//
			this.vScrollBar.ValueChanged += vScrollBar_Scroll;
			this.hScrollBar.ValueChanged += hScrollBar_Scroll;
			this.Controls.Add(this.vScrollBar);
			this.Controls.Add(this.hScrollBar);
			this.Controls.Add(this.pnlCover);
			this.Size = new System.Drawing.Size(480, 320);
			this.pnlCover.ResumeLayout(false);
			this.pnlCover.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion Component Designer generated code

		#region Nested

		//New UI metrics
		private sealed class CommentCardData : IComparer<CommentCardData>, IDisposable
		{
			/// <summary>
			/// The static Comparer is a card built with the private constructor and is used only
			/// for its Compare method when sorting.
			/// </summary>
			public static readonly IComparer<CommentCardData> Comparer = new CommentCardData();
			/// <summary>
			/// Unix epoch; creation times are read as seconds since this point.
			/// </summary>
			private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0);
			/// <summary>
			/// These patterns read the quoted JSON-style initials, bgColor and textColor values out
			/// of SVG avatar text; colors must be six-digit hex values with a leading #.
			/// </summary>
			private static Regex sRegexUserInitials = new Regex("\"initials\"\\s*:\\s*\"([^\"]+)\"", RegexOptions.Compiled);
			private static Regex sRegexAvatarBackgroundColor = new Regex("\"bgColor\"\\s*:\\s*\"(#[0-9a-fA-F]{6})\"", RegexOptions.Compiled);
			private static Regex sRegexAvatarForegroundColor = new Regex("\"textColor\"\\s*:\\s*\"(#[0-9a-fA-F]{6})\"", RegexOptions.Compiled);

			private Image mSnapshotImage;
			private Image mAvatarImage;

			private CommentCardData()
			{
			}

			/// <summary>
			/// Only checks whether a snapshot exists; SnapshotImage decodes the image itself later.
			/// Initials and avatar come from the creator, and a failure while reading the creator
			/// leaves the defaults: "?" initials, white and dark-gray colors and no picture.
			/// </summary>
			public CommentCardData(BC_Comment comment, uint commentIndex)
			{
				this.Comment = comment;
				this.CommentIndex = commentIndex;
				//Extra info
				this.HasSnapshotImage = false;
				this.IsCreatedByCurrentUser = false;
				//Avatar data with default values
				this.Initials = "?";
				if (comment == null)
				{
					return;
				}
				if (comment.HasViewPoint())
				{
					BC_ViewPoint viewpoint = comment.GetViewPoint();
					if (viewpoint != null && viewpoint.HasSnapShot())
					{
						BC_SnapShot snapshot = viewpoint.GetSnapShot();
						if (snapshot != null)
						{
							if (snapshot.HasThumbnail() || snapshot.HasImage())
							{
								this.HasSnapshotImage = true;
							}
						}
					}
				}
				try
				{
					BC_User creator = comment.GetCreator();
					if (creator != null)
					{
						this.InitializeInitials(creator);
						this.InitializeAvatar(creator);
					}
				}
				catch
				{
					//Swallow exception, not important here
				}
			}

			public BC_Comment Comment { get; }

			public bool HasSnapshotImage { get; private set; }

			public bool IsCreatedByCurrentUser { get; private set; }

			public string Initials { get; private set; }

			public AvatarType AvatarType { get; private set; }

			public Image AvatarImage { get { return this.mAvatarImage; } }

			/// <summary>
			/// Falls back to the creator's e-mail when the name is blank; errors are passed to
			/// Globals.HandleException instead of propagating.
			/// </summary>
			public string Name
			{
				get
				{
					if (this.Comment == null)
					{
						return String.Empty;
					}
					string userIdentifier = String.Empty;
					try
					{
						BC_User creator = this.Comment.GetCreator();
						if (creator != null)
						{
							userIdentifier = creator.GetName();
							if (String.IsNullOrWhiteSpace(userIdentifier))
							{
								userIdentifier = creator.GetEmail();
							}
						}
					}
					catch (Exception exception)
					{
						Globals.HandleException(exception);
					}
					return userIdentifier;
				}
			}

			public string Date
			{
				get
				{
					if (this.Comment == null)
					{
						return String.Empty;
					}
					DateTime dtCreatedOn;
					// Seconds since the epoch are added to a DateTime of unspecified kind, which
					// ToLocalTime treats as UTC; the result prints as day-month-year with 24-hour
					// time.
					DateTime createdOn = CommentCardData.Epoch;
					createdOn = createdOn.AddSeconds(this.Comment.GetEpochCreatedOn());
					dtCreatedOn = createdOn.ToLocalTime();
					return String.Format("{0:dd-MM-yyyy H:mm}", dtCreatedOn);
				}
			}

			public Rectangle CardWholeRectangle { get; set; }

			public Rectangle CardRectangle { get; set; }

			public Rectangle CardTitleRectangle { get; set; }

			public Rectangle CardTextRectangle { get; set; }

			public bool CardTextOverflows { get; set; }

			public Rectangle CardSnapshotRectangle { get; set; }

			/// <summary>
			/// Decoded on first access and cached until Dispose. The thumbnail is preferred over
			/// the full image, and null is returned when neither exists or decoding yields nothing.
			/// </summary>
			public Image SnapshotImage
			{
				get
				{
					if (this.mSnapshotImage == null)
					{
						if (this.Comment != null && this.Comment.HasViewPoint())
						{
							BC_ViewPoint viewpoint = this.Comment.GetViewPoint();
							if (viewpoint != null && viewpoint.HasSnapShot())
							{
								BC_SnapShot snapshot = viewpoint.GetSnapShot();
								if (snapshot != null)
								{
									byte[] snapshotByteArray = null;
									if (snapshot.HasThumbnail())
									{
										uint snapshotSize = snapshot.GetThumbnailSize();
										snapshotByteArray = new byte[snapshotSize];
										snapshot.GetThumbnail(snapshotByteArray, snapshotSize);
									}
									else if (snapshot.HasImage())
									{
										uint snapshotSize = snapshot.GetImageSize();
										snapshotByteArray = new byte[snapshotSize];
										snapshot.GetImage(snapshotByteArray, snapshotSize);
									}
									if (snapshotByteArray != null)
									{
										this.mSnapshotImage = Globals.ByteArrayToImage(snapshotByteArray);
									}
								}
							}
						}
					}
					return this.mSnapshotImage;
				}
			}

			/// <summary>
			/// Index of the comment in its issue; it stays uint.MaxValue for the comparer instance.
			/// </summary>
			public uint CommentIndex { get; } = UInt32.MaxValue;

			public Color AvatarBackColor { get; private set; } = Color.White;

			public Color AvatarForeColor { get; private set; } = Color.FromArgb(0x30, 0x30, 0x30);

			private void InitializeInitials(BC_User creator)
			{
				if (creator == null)
				{
					return;
				}
				// Cards of the active user are recognised by comparing the creator's e-mail with
				// Globals.mDataModel.GetActiveUser().
				this.IsCreatedByCurrentUser = creator.GetEmail() == Globals.mDataModel.GetActiveUser();
				string initialS = creator.GetInitials();
				if (String.IsNullOrWhiteSpace(initialS))
				{
					string creatorName = creator.GetName();
					if (String.IsNullOrWhiteSpace(creatorName))
					{
						creatorName = String.Empty;
					}
					// Without stored initials, the first letters of the first and last words of
					// the name are used: "alpha beta gamma" gives "AG", a single word "alpha"
					// gives "AA", and an empty name gives "?".
					string[] names = creatorName.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
					if (names.Length > 0)
					{
						initialS = names[0].Substring(0, 1).ToUpper() + names[names.Length - 1].Substring(0, 1).ToUpper();
					}
					else
					{
						initialS = "?";
					}
				}
				// Longer initials are cut to two characters, matching the two-letter text used to
				// size the avatar font.
				if (initialS.Length > 2)
				{
					initialS = initialS.Substring(0, 2);
				}
				this.Initials = initialS;
			}

			private void InitializeAvatar(BC_User creator)
			{
				if (creator == null)
				{
					return;
				}
				// Resets to the defaults before reading, so a failed decode leaves no stale values
				// from an earlier call.
				this.AvatarType = AvatarType.Unknown;
				this.AvatarBackColor = Color.White;
				this.AvatarForeColor = Color.FromArgb(0x30, 0x30, 0x30);
				BC_Avatar avatar = creator.GetAvatar();
				if (avatar != null && avatar.GetType() != AvatarType.Unknown)
				{
					try
					{
						uint avatarSize = avatar.GetImageSize();
						byte[] avatarBytes = new byte[avatarSize];
						avatar.GetImageBuffer(avatarBytes, avatarSize);
						if (avatar.GetType() == AvatarType.PNG)
						{
							using (var ms = new System.IO.MemoryStream(avatarBytes))
							{
								// The image is copied into a new Bitmap so it no longer depends on
								// the stream, which is closed when the using block ends.
								using (var streamImage = System.Drawing.Image.FromStream(ms))
									this.mAvatarImage = new Bitmap(streamImage);
								this.AvatarType = AvatarType.PNG;
							}

						}
						else if (avatar.GetType() == AvatarType.SVG)
						{
							// SVG avatars are not rendered; only their initials and colors are
							// taken. Initials apply when there is exactly one match, and colors
							// only when the background and text colors each match exactly once, so
							// a partial set never mixes with the defaults.
							string avatarSVG = Encoding.UTF8.GetString(avatarBytes);
							//Match initials
							var initialsMatch = sRegexUserInitials.Matches(avatarSVG);
							//Match background-color
							var avatarBackColorMatch = sRegexAvatarBackgroundColor.Matches(avatarSVG);
							//Match foreground-color
							var avatarForeColorMatch = sRegexAvatarForegroundColor.Matches(avatarSVG);
							//Assign results to class variables
							if (initialsMatch.Count == 1 && initialsMatch[0].Success)
							{
								this.Initials = initialsMatch[0].Groups[1].Value;
							}
							if (avatarBackColorMatch.Count == 1 && avatarBackColorMatch[0].Success
								&& avatarForeColorMatch.Count == 1 && avatarForeColorMatch[0].Success)
							{
								this.AvatarBackColor = ColorTranslator.FromHtml(avatarBackColorMatch[0].Groups[1].Value);
								this.AvatarForeColor = ColorTranslator.FromHtml(avatarForeColorMatch[0].Groups[1].Value);
							}
						}
					}
					catch
					{
						//NOTE: Swallow silently, it's not critical.
					}
				}
			}

			/// <summary>
			/// Orders newer comments first by comparing the microsecond creation times in reverse;
			/// null entries sort last.
			/// </summary>
			public int Compare(CommentCardData x, CommentCardData y)
			{
				if (x == null && y == null)
				{
					return 0;
				}
				if (y == null)
				{
					return -1;
				}
				if (x == null)
				{
					return 1;
				}
				return y.Comment.GetEpochMicroSecCreatedOn().CompareTo(
					x.Comment.GetEpochMicroSecCreatedOn());
			}

			/// <summary>
			/// Releases the cached images; a disposed card can decode its snapshot again on access.
			/// </summary>
			public void Dispose()
			{
				if (this.mSnapshotImage != null)
				{
					this.mSnapshotImage.Dispose();
					this.mSnapshotImage = null;
				}
				if (this.mAvatarImage != null)
				{
					this.mAvatarImage.Dispose();
					this.mAvatarImage = null;
				}
			}
		}

		#endregion Nested

		#region W32

		//--------------------------------------------------
		//W/A: This is needed to fix tooltips disappearing on high-DPI and screen scaling
		private const int WM_USER = 0x0400;
		/// <summary>
		/// TTM_SETMAXTIPWIDTH is WM_USER + 24; once a maximum width is set, the tooltip wraps its
		/// text instead of showing one long line.
		/// </summary>
		private const int TTM_SETMAXTIPWIDTH = (WM_USER + 24);
		#pragma warning disable IDE1006 // Naming Styles
		#pragma warning disable IDE0060 // Unused parameter
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern IntPtr SendMessage(HandleRef hWnd, int msg, int wParam, int lParam);
		[DllImport("user32.dll", SetLastError = true)]
		internal static extern uint GetDpiForWindow(IntPtr hwnd);
		[DllImport("user32.dll")]
		internal static extern IntPtr MonitorFromWindow(IntPtr hwnd, uint dwFlags);
		/// <summary>
		/// 96 DPI is the base scale and gives mDpiScale 1.
		/// </summary>
		private const int DEFAULT_WIN_DPI = 96;
		private const int MONITOR_DEFAULTTONEAREST = 0x0002;

		//UINT32 GetDpiForMonitor(HMONITOR hmonitor, MONITOR_DPI_TYPE dpiType,UINT* dpiX, UINT* dpiY);
		[DllImport("Shcore.dll")]
		[return: MarshalAs(UnmanagedType.Error)]
		internal static extern int GetDpiForMonitor(
			IntPtr hmonitor,
			int dpiType,
			out uint dpiX,
			out uint dpiY
		);
		private const int MDT_EFFECTIVE_DPI = 0;

		#pragma warning restore IDE1006 // Naming Styles
		#pragma warning restore IDE0060 // Unused parameter
		#endregion W32
	}
}
