// Stand-in for Telerik UI for WinForms (not served by any registry): plain WinForms work only.
// The tree view: real nodes in collections, events raised when the code or the user changes them,
// and each visible node drawn as a line of text after NodeFormatting has run on its element.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public enum DropPosition { None, BeforeNode, AsChildNode, AfterNode }

    public class RadTreeViewEventArgs : EventArgs
    {
        public RadTreeViewEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; }
    }

    public class RadTreeViewCancelEventArgs : CancelEventArgs
    {
        public RadTreeViewCancelEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; }
    }

    public class TreeNodeCheckedEventArgs : RadTreeViewEventArgs
    {
        public TreeNodeCheckedEventArgs(RadTreeNode node) : base(node) { }
    }

    public class RadTreeNodeEventArgs : RadTreeViewEventArgs
    {
        public RadTreeNodeEventArgs(RadTreeNode node) : base(node) { }
    }

    public class RadTreeViewMouseEventArgs : RadTreeViewEventArgs
    {
        public RadTreeViewMouseEventArgs(RadTreeNode node, MouseEventArgs original) : base(node) { OriginalEventArgs = original; }
        public MouseEventArgs OriginalEventArgs { get; }
    }

    public class RadTreeViewDragEventArgs : RadTreeViewEventArgs
    {
        public RadTreeViewDragEventArgs(RadTreeNode node) : base(node) { }
    }

    public class RadTreeViewDragCancelEventArgs : RadTreeViewCancelEventArgs
    {
        public RadTreeViewDragCancelEventArgs(RadTreeNode node, RadTreeNode targetNode) : base(node) { TargetNode = targetNode; }
        public RadTreeNode TargetNode { get; }
        public DropPosition DropPosition { get; set; }
    }

    public class TreeNodeFormattingEventArgs : EventArgs
    {
        public TreeNodeFormattingEventArgs(TreeNodeElement nodeElement) { NodeElement = nodeElement; }
        public TreeNodeElement NodeElement { get; }
        public RadTreeNode Node => NodeElement.Data;
    }

    public delegate void TreeNodeFormattingEventHandler(object sender, TreeNodeFormattingEventArgs e);

    public class CreateTreeNodeElementEventArgs : EventArgs
    {
        public CreateTreeNodeElementEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; }
        public TreeNodeElement NodeElement { get; set; }
    }

    public class TreeNodeEditingEventArgs : RadTreeViewCancelEventArgs
    {
        public TreeNodeEditingEventArgs(RadTreeNode node) : base(node) { }
    }

    public class TreeNodeEditorInitializedEventArgs : RadTreeViewEventArgs
    {
        public TreeNodeEditorInitializedEventArgs(RadTreeNode node, BaseInputEditor editor, RadTreeView treeView) : base(node) { Editor = editor; TreeView = treeView; }
        public BaseInputEditor Editor { get; }
        public RadTreeView TreeView { get; }
    }

    public class TreeNodeEditedEventArgs : RadTreeViewEventArgs
    {
        public TreeNodeEditedEventArgs(RadTreeNode node) : base(node) { }
    }

    /// <summary>A node: text, tag, children and the states the tree shows.</summary>
    public class RadTreeNode
    {
        private bool _expanded;
        private ToggleState _checkState;
        private string _text = string.Empty;

        public RadTreeNode() { Nodes = new RadTreeNodeCollection(this, null); }
        public RadTreeNode(string text) : this() { _text = text ?? string.Empty; }

        public RadTreeNodeCollection Nodes { get; }
        public RadTreeNode Parent { get; internal set; }
        internal RadTreeView OwnerTree { get; set; }
        public RadTreeView TreeView => Parent != null ? Parent.TreeView : OwnerTree;
        public RadTreeViewElement TreeViewElement => TreeView?.TreeViewElement;
        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Value reads and writes the node's Text in this stub, whereas Telerik keeps a node's
        /// value apart from its text.
        /// </summary>
        public object Value { get => Text; set => Text = value?.ToString(); }
        public Image Image { get; set; }
        private Font _font;
        /// <summary>The node's font; the tree's unless one is set.</summary>
        public Font Font { get => _font ?? TreeView?.Font; set => _font = value; }
        public Color ForeColor { get; set; } = Color.Empty;
        public string ToolTipText { get; set; }
        public bool Visible { get; set; } = true;

        public string Text
        {
            get => _text;
            set { _text = value ?? string.Empty; TreeView?.Invalidate(); }
        }

        public int Level => Parent == null ? 0 : Parent.Level + 1;
        public RadTreeNode RootNode => Parent == null ? this : Parent.RootNode;
        public int Index => Siblings?.IndexOf(this) ?? -1;
        private RadTreeNodeCollection Siblings => Parent != null ? Parent.Nodes : TreeView?.Nodes;
        public RadTreeNode FirstNode => Nodes.Count > 0 ? Nodes[0] : null;
        public RadTreeNode LastNode => Nodes.Count > 0 ? Nodes[Nodes.Count - 1] : null;
        public RadTreeNode NextNode { get { var s = Siblings; int i = Index; return s != null && i >= 0 && i + 1 < s.Count ? s[i + 1] : null; } }

        public bool Expanded
        {
            get => _expanded;
            set
            {
                if (_expanded == value) return;
                RadTreeView tree = TreeView;
                if (tree != null && !tree.OnNodeExpandedChanging(this)) return;
                _expanded = value;
                tree?.OnNodeExpandedChanged(this);
            }
        }

        public ToggleState CheckState
        {
            get => _checkState;
            set
            {
                if (_checkState == value) return;
                RadTreeView tree = TreeView;
                if (tree != null && !tree.OnNodeCheckedChanging(this)) return;
                _checkState = value;
                tree?.OnNodeCheckedChanged(this);
            }
        }

        public bool Checked
        {
            get => CheckState == ToggleState.On;
            set => CheckState = value ? ToggleState.On : ToggleState.Off;
        }

        public bool Selected
        {
            get => TreeView != null && TreeView.SelectedNodes.Contains(this);
            set
            {
                RadTreeView tree = TreeView;
                if (tree != null) tree.SetSelected(this, value);
            }
        }

        public bool Current => TreeView?.SelectedNode == this;

        public void Expand() => Expanded = true;

        /// <summary>Expands every parent so the node is on a shown line.</summary>
        public void EnsureVisible()
        {
            // Only the parents are expanded before the repaint. Nothing here scrolls, so a node
            // below the bottom edge is not brought into view, as Telerik's EnsureVisible does.
            for (RadTreeNode p = Parent; p != null; p = p.Parent) p.Expanded = true;
            TreeView?.Invalidate();
        }

        public void Remove() => Siblings?.Remove(this);

        public bool BeginEdit() => TreeView != null && TreeView.BeginEdit(this);

        public override string ToString() => Text;
    }

    /// <summary>The children of a node or the roots of a tree.</summary>
    public class RadTreeNodeCollection : Collection<RadTreeNode>
    {
        private readonly RadTreeNode _owner;
        private readonly RadTreeView _tree;

        internal RadTreeNodeCollection(RadTreeNode owner, RadTreeView tree) { _owner = owner; _tree = tree; }

        public RadTreeNode Add(string text)
        {
            var node = new RadTreeNode(text);
            Add(node);
            return node;
        }

        private RadTreeView Tree => _tree ?? _owner?.TreeView;

        protected override void InsertItem(int index, RadTreeNode item)
        {
            item.Parent = _owner;
            item.OwnerTree = _tree;
            base.InsertItem(index, item);
            Tree?.Invalidate();
        }

        protected override void SetItem(int index, RadTreeNode item)
        {
            Detach(this[index]);
            item.Parent = _owner;
            item.OwnerTree = _tree;
            base.SetItem(index, item);
            Tree?.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            RadTreeView tree = Tree;
            Detach(this[index]);
            base.RemoveItem(index);
            tree?.Invalidate();
        }

        protected override void ClearItems()
        {
            RadTreeView tree = Tree;
            foreach (RadTreeNode node in this) Detach(node);
            base.ClearItems();
            tree?.Invalidate();
        }

        private void Detach(RadTreeNode node)
        {
            node.TreeView?.ForgetSelection(node);
            node.Parent = null;
            node.OwnerTree = null;
        }
    }

    public class SelectedTreeNodeCollection : ReadOnlyCollection<RadTreeNode>
    {
        private readonly RadTreeView _tree;
        internal SelectedTreeNodeCollection(IList<RadTreeNode> list, RadTreeView tree) : base(list) { _tree = tree; }
        public void Clear() => _tree.ClearSelection();
    }

    public class RadScrollBarElement : RadItem
    {
        public int Value { get; set; }
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int LargeChange { get; set; } = 10;
    }

    /// <summary>The scroll bar kind the code names by alias.</summary>
    public class Scrollbar : RadScrollBarElement { }

    public class TreeNodeExpanderElement : LightVisualElement { }
    public class TreeNodeLinesContainer : LightVisualElement { }
    public class TreeNodeCheckBoxElement : LightVisualElement { }
    public class TreeNodeImageElement : LightVisualElement { }

    /// <summary>The content of a node line: its text and image.</summary>
    public class TreeNodeContentElement : LightVisualElement
    {
        public TreeNodeElement NodeElement => Parent as TreeNodeElement;

        public virtual void Synchronize()
        {
            TreeNodeElement nodeElement = NodeElement;
            if (nodeElement?.Data == null) return;
            Text = nodeElement.Data.Text;
            Image = nodeElement.Data.Image;
        }
    }

    /// <summary>The element that shows one node; the tree formats it before the line is drawn.</summary>
    public class TreeNodeElement : LightVisualElement
    {
        public TreeNodeExpanderElement ExpanderElement { get; private set; }
        public TreeNodeCheckBoxElement ToggleElement { get; private set; }
        public TreeNodeImageElement ImageElement { get; private set; }
        public TreeNodeContentElement ContentElement { get; private set; }
        public RadTreeNode Data { get; private set; }
        public RadTreeViewElement TreeViewElement => Data?.TreeViewElement;

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            ExpanderElement = new TreeNodeExpanderElement();
            ToggleElement = new TreeNodeCheckBoxElement();
            ImageElement = new TreeNodeImageElement();
            ContentElement = CreateContentElement();
            Children.Add(ExpanderElement);
            Children.Add(new TreeNodeLinesContainer());
            Children.Add(ToggleElement);
            Children.Add(ImageElement);
            Children.Add(ContentElement);
        }

        protected virtual TreeNodeContentElement CreateContentElement() => new TreeNodeContentElement();

        /// <summary>Shows the node: its text, image and check state.</summary>
        public virtual void Attach(RadTreeNode data)
        {
            Data = data;
            Synchronize();
        }

        public virtual void Synchronize()
        {
            if (Data == null) return;
            ForeColor = Data.ForeColor;
            Image = Data.Image;
            ToggleElement.Visibility = Data.TreeView != null && Data.TreeView.CheckBoxes ? ElementVisibility.Visible : ElementVisibility.Collapsed;
            ContentElement.Synchronize();
        }
    }

    public class RadDragDropService
    {
        public event EventHandler Stopped;
        internal void OnStopped() => Stopped?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>The element behind a tree view: selection, search, redraw.</summary>
    public class RadTreeViewElement : LightVisualElement
    {
        public enum UpdateActions { Reset, Resume, ExpandedChanged, StateChanged, ItemAdded, ItemRemoved }

        private readonly RadTreeView _tree;
        internal RadTreeViewElement(RadTreeView tree) { _tree = tree; }

        public RadTreeViewElement TreeViewElement => this;
        public RadDragDropService DragDropService { get; } = new RadDragDropService();
        public RadTreeNode SelectedNode { get => _tree.SelectedNode; set => _tree.SelectedNode = value; }
        public SelectedTreeNodeCollection SelectedNodes => _tree.SelectedNodes;
        public RadTreeNode Find(string text) => _tree.Find(text);
        /// <summary>
        /// The action is ignored and the tree only repaints, whereas Telerik's element updates its
        /// node elements according to the action given.
        /// </summary>
        public void Update(UpdateActions action) => _tree.Invalidate();
    }

    /// <summary>A tree of RadTreeNodes drawn one line per shown node.</summary>
    public class RadTreeView : Control, ISupportInitialize
    {
        private readonly List<RadTreeNode> _selected = new List<RadTreeNode>();
        private RadTreeNode _selectedNode;
        private RadTreeNode _dragNode;
        private int _updateCount;

        public RadTreeView()
        {
            Nodes = new RadTreeNodeCollection(null, this);
            SelectedNodes = new SelectedTreeNodeCollection(_selected, this);
            TreeViewElement = new RadTreeViewElement(this);
            RootElement = new RootRadElement();
            RootElement.Children.Add(TreeViewElement);
            // Both scroll bars stay collapsed and nothing moves them. OnPaint draws from the top
            // with no offset, so lines below the bottom edge cannot be reached, unlike Telerik,
            // which scrolls a tree taller than the control.
            HScrollBar = new RadScrollBarElement { Visibility = ElementVisibility.Collapsed };
            VScrollBar = new RadScrollBarElement { Visibility = ElementVisibility.Collapsed };
            TreeViewElement.Children.Add(HScrollBar);
            TreeViewElement.Children.Add(VScrollBar);
            ElementTree = new ComponentThemableElementTree(RootElement);
            DoubleBuffered = true;
            BackColor = SystemColors.Window;
        }

        public RadTreeNodeCollection Nodes { get; }
        public SelectedTreeNodeCollection SelectedNodes { get; }
        public RadTreeViewElement TreeViewElement { get; }
        public RootRadElement RootElement { get; }
        public ComponentThemableElementTree ElementTree { get; }
        public RadScrollBarElement HScrollBar { get; }
        public RadScrollBarElement VScrollBar { get; }
        /// <summary>
        /// ThemeName, LazyMode and HotTracking are only stored, and nothing in this stub reads
        /// them. Telerik applies the named theme, loads child nodes on demand in lazy mode and
        /// highlights the hovered node.
        /// </summary>
        public string ThemeName { get; set; }
        public bool MultiSelect { get; set; }
        public bool CheckBoxes { get; set; }
        public bool LazyMode { get; set; }
        public bool HotTracking { get; set; }
        public bool AllowEdit { get; set; }
        public bool AllowDragDrop { get; set; }
        public bool FullRowSelect { get; set; } = true;
        public bool TriStateMode { get; set; }
        public int ItemHeight { get; set; } = 20;
        public int SpacingBetweenNodes { get; set; }
        public Color LineColor { get; set; } = Color.Gray;
        /// <summary>Images a node element names by its ImageIndex.</summary>
        public ImageList ImageList { get; set; }
        private int LineHeight => Math.Max(1, ItemHeight + SpacingBetweenNodes);

        public event RadTreeViewCancelEventHandler SelectedNodeChanging;
        public event RadTreeViewEventHandler SelectedNodeChanged;
        public event RadTreeViewCancelEventHandler NodeExpandedChanging;
        public event RadTreeViewEventHandler NodeExpandedChanged;
        public event RadTreeViewCancelEventHandler NodeCheckedChanging;
        public event TreeNodeCheckedEventHandler NodeCheckedChanged;
        public event TreeNodeFormattingEventHandler NodeFormatting;
        public event CreateTreeNodeElementEventHandler CreateNodeElement;
        public event RadTreeViewMouseEventHandler NodeMouseDown;
        public event RadTreeViewMouseEventHandler NodeMouseUp;
        public event RadTreeViewEventHandler NodeMouseDoubleClick;
        public event RadTreeViewEventHandler NodeMouseClick;
        public event RadTreeViewEventHandler SelectedNodesChanged;
        public event RadTreeViewEventHandler ItemDrag;
        public event RadTreeViewDragEventHandler DragStarted;
        public event RadTreeViewDragCancelEventHandler DragStarting;
        public event RadTreeViewDragCancelEventHandler DragOverNode;
        public event RadTreeViewDragCancelEventHandler DragEnding;
        public event TreeNodeEditingEventHandler Editing;
        public event TreeNodeEditorInitializedEventHandler EditorInitialized;
        public event TreeNodeEditedEventHandler Edited;
        public event ToolTipTextNeededEventHandler ToolTipTextNeeded;
        /// <summary>A node expanding or collapsing, as a WinForms tree reports it (no WinForms node: the node is null).</summary>
        public event TreeViewCancelEventHandler BeforeExpand, BeforeCollapse;
        public event TreeViewEventHandler AfterExpand, AfterCollapse;
        public bool ShowNodeToolTips { get; set; }
        private readonly ToolTip _toolTip = new ToolTip();
        private RadTreeNode _toolTipNode;

        public RadTreeNode SelectedNode
        {
            get => _selectedNode;
            set
            {
                if (_selectedNode == value) return;
                var changing = new RadTreeViewCancelEventArgs(value);
                SelectedNodeChanging?.Invoke(this, changing);
                if (changing.Cancel) return;
                _selectedNode = value;
                if (!MultiSelect || !(ModifierKeys.HasFlag(Keys.Control))) _selected.Clear();
                if (value != null && !_selected.Contains(value)) _selected.Add(value);
                Invalidate();
                SelectedNodeChanged?.Invoke(this, new RadTreeViewEventArgs(value));
                SelectedNodesChanged?.Invoke(this, new RadTreeViewEventArgs(value));
            }
        }

        /// <summary>With MultiSelect a node joins or leaves the selection; otherwise selecting a
        /// node makes it the only selected one.</summary>
        internal void SetSelected(RadTreeNode node, bool selected)
        {
            if (!MultiSelect)
            {
                if (selected) SelectedNode = node;
                else if (_selectedNode == node) SelectedNode = null;
                return;
            }
            if (selected == _selected.Contains(node)) return;
            if (selected)
            {
                _selected.Add(node);
                if (_selectedNode == null) _selectedNode = node;
            }
            else
            {
                _selected.Remove(node);
                if (_selectedNode == node) _selectedNode = _selected.Count > 0 ? _selected[0] : null;
            }
            Invalidate();
            SelectedNodesChanged?.Invoke(this, new RadTreeViewEventArgs(node));
        }

        internal bool OnNodeExpandedChanging(RadTreeNode node)
        {
            var e = new RadTreeViewCancelEventArgs(node);
            NodeExpandedChanging?.Invoke(this, e);
            var before = new TreeViewCancelEventArgs(null, e.Cancel, node.Expanded ? TreeViewAction.Collapse : TreeViewAction.Expand);
            (node.Expanded ? BeforeCollapse : BeforeExpand)?.Invoke(this, before);
            return !before.Cancel;
        }

        internal void OnNodeExpandedChanged(RadTreeNode node)
        {
            Invalidate();
            NodeExpandedChanged?.Invoke(this, new RadTreeViewEventArgs(node));
            (node.Expanded ? AfterExpand : AfterCollapse)?.Invoke(this, new TreeViewEventArgs(null, node.Expanded ? TreeViewAction.Expand : TreeViewAction.Collapse));
        }

        internal bool OnNodeCheckedChanging(RadTreeNode node)
        {
            var e = new RadTreeViewCancelEventArgs(node);
            NodeCheckedChanging?.Invoke(this, e);
            return !e.Cancel;
        }

        private bool _propagating;

        /// <summary>In tri-state mode a node's state goes down to its children, and a parent is
        /// on, off or indeterminate after its children.</summary>
        internal void OnNodeCheckedChanged(RadTreeNode node)
        {
            Invalidate();
            NodeCheckedChanged?.Invoke(this, new TreeNodeCheckedEventArgs(node));
            if (!TriStateMode || _propagating) return;
            _propagating = true;
            try
            {
                if (node.CheckState != ToggleState.Indeterminate)
                    foreach (RadTreeNode child in node.Nodes.GetAll()) child.CheckState = node.CheckState;
                for (RadTreeNode p = node.Parent; p != null; p = p.Parent)
                {
                    bool allOn = p.Nodes.All(n => n.CheckState == ToggleState.On);
                    bool allOff = p.Nodes.All(n => n.CheckState == ToggleState.Off);
                    p.CheckState = allOn ? ToggleState.On : allOff ? ToggleState.Off : ToggleState.Indeterminate;
                }
            }
            finally { _propagating = false; }
        }

        internal void ForgetSelection(RadTreeNode node)
        {
            foreach (RadTreeNode n in new[] { node }.Concat(node.Nodes.GetAll()))
            {
                _selected.Remove(n);
                if (_selectedNode == n) _selectedNode = null;
            }
        }

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (_updateCount > 0) _updateCount--;
            if (_updateCount == 0) Invalidate();
        }

        public void ClearSelection()
        {
            _selected.Clear();
            SelectedNode = null;
            Invalidate();
            SelectedNodesChanged?.Invoke(this, new RadTreeViewEventArgs(null));
        }

        /// <summary>Selects every node (with MultiSelect).</summary>
        public void SelectAll()
        {
            if (!MultiSelect) return;
            _selected.Clear();
            _selected.AddRange(Nodes.GetAll());
            Invalidate();
            SelectedNodesChanged?.Invoke(this, new RadTreeViewEventArgs(_selectedNode));
        }

        public void CollapseAll()
        {
            foreach (RadTreeNode node in Nodes.GetAll()) node.Expanded = false;
        }

        /// <summary>First node, depth first, whose text is the one given.</summary>
        public RadTreeNode Find(string text) => Nodes.GetAll().FirstOrDefault(n => n.Text == text);

        /// <summary>First node of the whole tree, depth first, that matches.</summary>
        public RadTreeNode Find(Predicate<RadTreeNode> match) => Nodes.GetAll().FirstOrDefault(n => match(n));

        void ISupportInitialize.BeginInit() => SuspendLayout();
        void ISupportInitialize.EndInit() => ResumeLayout();

        /// <summary>The node on the line under the point, or null.</summary>
        public RadTreeNode GetNodeAt(int x, int y)
        {
            if (y < 0) return null;
            List<RadTreeNode> lines = ShownNodes();
            int index = y / LineHeight;
            return index < lines.Count ? lines[index] : null;
        }

        public RadTreeNode GetNodeAt(Point point) => GetNodeAt(point.X, point.Y);

        private List<RadTreeNode> ShownNodes()
        {
            var lines = new List<RadTreeNode>();
            void Walk(RadTreeNodeCollection nodes)
            {
                foreach (RadTreeNode node in nodes)
                {
                    if (!node.Visible) continue;
                    lines.Add(node);
                    if (node.Expanded) Walk(node.Nodes);
                }
            }
            Walk(Nodes);
            return lines;
        }

        private TreeNodeElement FormatNode(RadTreeNode node)
        {
            var create = new CreateTreeNodeElementEventArgs(node);
            CreateNodeElement?.Invoke(this, create);
            TreeNodeElement element = create.NodeElement ?? new TreeNodeElement();
            element.Attach(node);
            NodeFormatting?.Invoke(this, new TreeNodeFormattingEventArgs(element));
            return element;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_updateCount > 0) return;
            int y = 0;
            foreach (RadTreeNode node in ShownNodes())
            {
                TreeNodeElement element = FormatNode(node);
                if (element.Visibility == ElementVisibility.Visible)
                {
                    var line = new Rectangle(node.Level * 16, y, Math.Max(0, Width - node.Level * 16), ItemHeight);
                    bool selected = _selected.Contains(node);
                    if (selected) e.Graphics.FillRectangle(SystemBrushes.Highlight, line);
                    string prefix = node.Nodes.Count > 0 ? (node.Expanded ? "- " : "+ ") : "  ";
                    if (CheckBoxes) prefix += node.CheckState == ToggleState.On ? "[x] " : node.CheckState == ToggleState.Indeterminate ? "[-] " : "[ ] ";
                    Color color = selected ? SystemColors.HighlightText : element.ForeColor.IsEmpty ? ForeColor : element.ForeColor;
                    Image image = element.Image ?? (ImageList != null && element.ImageIndex >= 0 && element.ImageIndex < ImageList.Images.Count ? ImageList.Images[element.ImageIndex] : null);
                    if (image != null)
                    {
                        int size = Math.Min(ItemHeight, 16);
                        e.Graphics.DrawImage(image, line.X, line.Y + (ItemHeight - size) / 2, size, size);
                        line = new Rectangle(line.X + size + 2, line.Y, Math.Max(0, line.Width - size - 2), line.Height);
                    }
                    TextRenderer.DrawText(e.Graphics, prefix + element.ContentElement.Text, node.Font ?? Font, line, color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
                y += LineHeight;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            RadTreeNode node = GetNodeAt(e.X, e.Y);
            if (node != null)
            {
                int x = node.Level * 16;
                if (e.X < x + 16 && node.Nodes.Count > 0) node.Expanded = !node.Expanded;
                else if (CheckBoxes && e.X < x + 40) node.Checked = !node.Checked;
                else SelectedNode = node;
                _dragNode = AllowDragDrop && e.Button == MouseButtons.Left ? node : null;
            }
            NodeMouseDown?.Invoke(this, new RadTreeViewMouseEventArgs(node, e));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (ShowNodeToolTips)
            {
                RadTreeNode hovered = GetNodeAt(e.X, e.Y);
                if (hovered != _toolTipNode)
                {
                    _toolTipNode = hovered;
                    var args = new ToolTipTextNeededEventArgs(hovered?.ToolTipText);
                    if (hovered != null) ToolTipTextNeeded?.Invoke(this, args);
                    _toolTip.SetToolTip(this, hovered == null ? null : args.ToolTipText);
                }
            }
            if (_dragNode == null || e.Button != MouseButtons.Left) return;
            RadTreeNode node = _dragNode;
            _dragNode = null;
            var starting = new RadTreeViewDragCancelEventArgs(node, null);
            DragStarting?.Invoke(this, starting);
            if (starting.Cancel) return;
            ItemDrag?.Invoke(this, new RadTreeViewEventArgs(node));
            DragStarted?.Invoke(this, new RadTreeViewDragEventArgs(node));
            AllowDrop = true;
            DoDragDrop(node, DragDropEffects.Move);
            TreeViewElement.DragDropService.OnStopped();
        }

        private RadTreeViewDragCancelEventArgs DragArgs(DragEventArgs e)
        {
            var node = e.Data.GetData(typeof(RadTreeNode)) as RadTreeNode;
            Point p = PointToClient(new Point(e.X, e.Y));
            RadTreeNode target = GetNodeAt(p.X, p.Y);
            if (node == null) return null;
            var args = new RadTreeViewDragCancelEventArgs(node, target);
            if (target != null)
            {
                int top = (p.Y / LineHeight) * LineHeight;
                args.DropPosition = p.Y < top + ItemHeight / 4 ? DropPosition.BeforeNode : p.Y > top + ItemHeight * 3 / 4 ? DropPosition.AfterNode : DropPosition.AsChildNode;
            }
            return args;
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            RadTreeViewDragCancelEventArgs args = DragArgs(e);
            if (args == null || args.TargetNode == null) { e.Effect = DragDropEffects.None; return; }
            DragOverNode?.Invoke(this, args);
            e.Effect = args.Cancel ? DragDropEffects.None : DragDropEffects.Move;
        }

        /// <summary>Moves the dragged node before, into or after the node it is dropped on.</summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            RadTreeViewDragCancelEventArgs args = DragArgs(e);
            if (args == null || args.TargetNode == null || args.TargetNode == args.Node) return;
            for (RadTreeNode p = args.TargetNode.Parent; p != null; p = p.Parent) if (p == args.Node) return;
            DragEnding?.Invoke(this, args);
            if (args.Cancel) return;
            RadTreeNode node = args.Node, target = args.TargetNode;
            node.Remove();
            if (args.DropPosition == DropPosition.AsChildNode) target.Nodes.Add(node);
            else
            {
                RadTreeNodeCollection siblings = target.Parent != null ? target.Parent.Nodes : Nodes;
                siblings.Insert(target.Index + (args.DropPosition == DropPosition.AfterNode ? 1 : 0), node);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragNode = null;
            NodeMouseUp?.Invoke(this, new RadTreeViewMouseEventArgs(GetNodeAt(e.X, e.Y), e));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            RadTreeNode node = GetNodeAt(e.X, e.Y);
            if (node != null) NodeMouseClick?.Invoke(this, new RadTreeViewEventArgs(node));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            RadTreeNode node = GetNodeAt(e.X, e.Y);
            if (node != null) NodeMouseDoubleClick?.Invoke(this, new RadTreeViewEventArgs(node));
        }

        private TextBox _editor;

        /// <summary>Opens a text box on the node's line; Enter keeps the text, Escape drops it.</summary>
        public bool BeginEdit(RadTreeNode node)
        {
            if (_editor != null || node.TreeView != this) return false;
            var editing = new TreeNodeEditingEventArgs(node);
            Editing?.Invoke(this, editing);
            if (editing.Cancel) return false;
            node.EnsureVisible();
            int line = ShownNodes().IndexOf(node);
            _editor = new TextBox { Text = node.Text, Bounds = new Rectangle(node.Level * 16, line * LineHeight, Math.Max(50, Width - node.Level * 16), ItemHeight) };
            Controls.Add(_editor);
            EditorInitialized?.Invoke(this, new TreeNodeEditorInitializedEventArgs(node, new BaseTextBoxEditor(_editor), this));
            _editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) EndEdit(node, false);
                else if (e.KeyCode == Keys.Escape) EndEdit(node, true);
            };
            _editor.Leave += (s, e) => EndEdit(node, false);
            _editor.Focus();
            return true;
        }

        private void EndEdit(RadTreeNode node, bool cancel)
        {
            TextBox editor = _editor;
            if (editor == null) return;
            _editor = null;
            if (!cancel) node.Text = editor.Text;
            Controls.Remove(editor);
            editor.Dispose();
            Edited?.Invoke(this, new TreeNodeEditedEventArgs(node));
        }
    }

    public delegate void RadTreeViewEventHandler(object sender, RadTreeViewEventArgs e);
    public delegate void RadTreeViewCancelEventHandler(object sender, RadTreeViewCancelEventArgs e);
    public delegate void TreeNodeCheckedEventHandler(object sender, TreeNodeCheckedEventArgs e);
    public delegate void CreateTreeNodeElementEventHandler(object sender, CreateTreeNodeElementEventArgs e);
    public delegate void RadTreeViewMouseEventHandler(object sender, RadTreeViewMouseEventArgs e);
    public delegate void RadTreeViewDragCancelEventHandler(object sender, RadTreeViewDragCancelEventArgs e);
    public delegate void RadTreeViewDragEventHandler(object sender, RadTreeViewDragEventArgs e);
    public delegate void TreeNodeEditingEventHandler(object sender, TreeNodeEditingEventArgs e);
    public delegate void TreeNodeEditorInitializedEventHandler(object sender, TreeNodeEditorInitializedEventArgs e);
    public delegate void TreeNodeEditedEventHandler(object sender, TreeNodeEditedEventArgs e);

    internal static class TreeNodeWalk
    {
        /// <summary>Every node below the collection, depth first, parents first.</summary>
        internal static IEnumerable<RadTreeNode> GetAll(this RadTreeNodeCollection nodes)
        {
            foreach (RadTreeNode node in nodes)
            {
                yield return node;
                foreach (RadTreeNode child in node.Nodes.GetAll()) yield return child;
            }
        }
    }
}
