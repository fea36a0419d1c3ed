// Stand-in for the grid and toolbar control suite, written for this program: the tree, a
// TreeView whose nodes carry keys, data keys, check states, images and hidden state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    #region Node

    /// <summary>Per-node display settings.</summary>
    public class NodeOverride
    {
        private readonly UltraTreeNode _node;
        private Appearance _nodeAppearance;

        internal NodeOverride(UltraTreeNode p_Node)
        {
            _node = p_Node;
        }

        /// <summary>Highlight under the mouse (kept).</summary>
        public DefaultableBoolean HotTracking { get; set; }

        /// <summary>Extra space above the node (kept).</summary>
        public int NodeSpacingBefore { get; set; }

        /// <summary>Colours and image of the node.</summary>
        public Appearance NodeAppearance
        {
            get
            {
                if (_nodeAppearance == null)
                {
                    NodeAppearance = new Appearance();
                }
                return _nodeAppearance;
            }
            set
            {
                if (_nodeAppearance != null)
                {
                    _nodeAppearance.Changed -= Appearance_Changed;
                }
                _nodeAppearance = value;
                if (_nodeAppearance != null)
                {
                    _nodeAppearance.Changed += Appearance_Changed;
                }
                _node.ShowImage();
            }
        }

        internal Appearance NodeAppearanceOrNull { get { return _nodeAppearance; } }

        private void Appearance_Changed(object sender, EventArgs e)
        {
            _node.ShowImage();
        }
    }

    /// <summary>The images shown left of a node's text (the first one is shown).</summary>
    public class NodeImagesCollection : IEnumerable
    {
        private readonly List<object> _list = new List<object>();
        private readonly UltraTreeNode _node;

        internal NodeImagesCollection(UltraTreeNode p_Node)
        {
            _node = p_Node;
        }

        /// <summary>The number of images.</summary>
        public int Count { get { return _list.Count; } }

        /// <summary>Adds an image (an Image, or an index or key into the tree's image list).</summary>
        public void Add(object p_Image)
        {
            _list.Add(p_Image);
            _node.ShowImage();
        }

        /// <summary>Removes every image.</summary>
        public void Clear()
        {
            _list.Clear();
            _node.ShowImage();
        }

        /// <summary>Enumerates the images.</summary>
        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        internal object First { get { return _list.Count > 0 ? _list[0] : null; } }
    }

    /// <summary>
    /// A node of the tree: a key, a text, child nodes, a check state and images.
    /// </summary>
    public class UltraTreeNode
    {
        private readonly TreeNode _treeNode;
        private bool _visible = true;
        private CheckState _checkedState;

        /// <summary>Creates a node.</summary>
        public UltraTreeNode()
        {
            _treeNode = new TreeNode { Tag = this };
            Nodes = new TreeNodesCollection(this, null);
            LeftImages = new NodeImagesCollection(this);
            Override = new NodeOverride(this);
        }

        /// <summary>Creates a node with a key and a text.</summary>
        public UltraTreeNode(string p_Key, string p_Text) : this()
        {
            Key = p_Key;
            Text = p_Text;
        }

        /// <summary>The key the node is found by.</summary>
        public string Key { get; set; }

        /// <summary>A value the form keeps with the node.</summary>
        public object DataKey { get; set; }

        /// <summary>Any value the form keeps with the node.</summary>
        public object Tag { get; set; }

        /// <summary>Text of the node.</summary>
        public string Text { get { return _treeNode.Text; } set { _treeNode.Text = value; } }

        /// <summary>Shown or not.</summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value)
                {
                    return;
                }
                _visible = value;
                if (Collection != null)
                {
                    Collection.ShowNodes();
                }
            }
        }

        /// <summary>Whether the children show.</summary>
        public bool Expanded
        {
            get { return _treeNode.IsExpanded; }
            set
            {
                if (value)
                {
                    _treeNode.Expand();
                }
                else
                {
                    _treeNode.Collapse();
                }
            }
        }

        /// <summary>The check state of the node's check box.</summary>
        public CheckState CheckedState
        {
            get { return _checkedState; }
            set
            {
                _checkedState = value;
                if (_treeNode.Checked != (value == CheckState.Checked))
                {
                    _treeNode.Checked = value == CheckState.Checked;
                }
            }
        }

        /// <summary>The child nodes.</summary>
        public TreeNodesCollection Nodes { get; private set; }

        /// <summary>The images left of the text.</summary>
        public NodeImagesCollection LeftImages { get; private set; }

        /// <summary>Display settings of this node.</summary>
        public NodeOverride Override { get; private set; }

        /// <summary>The parent node, or null at the root.</summary>
        public UltraTreeNode Parent { get { return Collection != null ? Collection.ParentNode : null; } }

        internal TreeNode TreeNode { get { return _treeNode; } }

        internal TreeNodesCollection Collection { get; set; }

        internal UltraTree Tree { get { return Collection != null ? Collection.Tree : null; } }

        /// <summary>Takes the check state from the TreeView's check box.</summary>
        internal void SyncChecked()
        {
            _checkedState = _treeNode.Checked ? CheckState.Checked : CheckState.Unchecked;
        }

        /// <summary>Shows the node's image (its appearance image, else its first left image).</summary>
        internal void ShowImage()
        {
            UltraTree l_Tree = Tree;
            if (l_Tree == null)
            {
                return;
            }
            object l_Image = Override.NodeAppearanceOrNull != null && Override.NodeAppearanceOrNull.Image != null ? Override.NodeAppearanceOrNull.Image : LeftImages.First;
            string l_Key = l_Tree.ImageKeyOf(l_Image);
            _treeNode.ImageKey = l_Key;
            _treeNode.SelectedImageKey = l_Key;
        }
    }

    #endregion

    #region Nodes collection

    /// <summary>
    /// The nodes at the root of a tree or under a node.
    /// </summary>
    public class TreeNodesCollection : IEnumerable
    {
        private readonly List<UltraTreeNode> _list = new List<UltraTreeNode>();
        private readonly UltraTreeNode _parentNode;
        private readonly UltraTree _tree;

        internal TreeNodesCollection(UltraTreeNode p_ParentNode, UltraTree p_Tree)
        {
            _parentNode = p_ParentNode;
            _tree = p_Tree;
        }

        internal UltraTreeNode ParentNode { get { return _parentNode; } }

        internal UltraTree Tree { get { return _tree ?? (_parentNode != null ? _parentNode.Tree : null); } }

        /// <summary>The number of nodes.</summary>
        public int Count { get { return _list.Count; } }

        /// <summary>The node at an index.</summary>
        public UltraTreeNode this[int p_Index] { get { return _list[p_Index]; } }

        /// <summary>The node with a key; throws when there is none.</summary>
        public UltraTreeNode this[string p_Key]
        {
            get
            {
                UltraTreeNode l_Node = _list.Find(n => n.Key == p_Key);
                if (l_Node == null)
                {
                    throw new KeyNotFoundException("No node with the key '" + p_Key + "'.");
                }
                return l_Node;
            }
        }

        /// <summary>True when a node here has the key.</summary>
        public bool Exists(string p_Key)
        {
            return _list.Exists(n => n.Key == p_Key);
        }

        /// <summary>Adds a node.</summary>
        public UltraTreeNode Add(UltraTreeNode p_Node)
        {
            p_Node.Collection = this;
            _list.Add(p_Node);
            ShowNodes();
            return p_Node;
        }

        /// <summary>Adds a new node with a key and a text.</summary>
        public UltraTreeNode Add(string p_Key, string p_Text)
        {
            return Add(new UltraTreeNode(p_Key, p_Text));
        }

        /// <summary>Adds a new node with a key.</summary>
        public UltraTreeNode Add(string p_Key)
        {
            return Add(new UltraTreeNode(p_Key, p_Key));
        }

        /// <summary>Adds nodes.</summary>
        public void AddRange(UltraTreeNode[] p_Nodes)
        {
            foreach (UltraTreeNode l_Node in p_Nodes)
            {
                l_Node.Collection = this;
                _list.Add(l_Node);
            }
            ShowNodes();
        }

        /// <summary>Removes a node.</summary>
        public void Remove(UltraTreeNode p_Node)
        {
            _list.Remove(p_Node);
            ShowNodes();
        }

        /// <summary>Removes every node.</summary>
        public void Clear()
        {
            _list.Clear();
            ShowNodes();
        }

        /// <summary>Enumerates the nodes.</summary>
        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        internal List<UltraTreeNode> List { get { return _list; } }

        /// <summary>Puts the visible nodes into the TreeView (for this level and the levels below).</summary>
        internal void ShowNodes()
        {
            TreeNodeCollection l_Target = _parentNode != null ? _parentNode.TreeNode.Nodes : (_tree != null ? _tree.BaseNodes : null);
            if (l_Target == null)
            {
                return;
            }
            List<TreeNode> l_Visible = new List<TreeNode>();
            foreach (UltraTreeNode l_Node in _list)
            {
                if (l_Node.Visible)
                {
                    l_Visible.Add(l_Node.TreeNode);
                }
            }
            bool l_Same = l_Target.Count == l_Visible.Count;
            for (int i = 0; l_Same && i < l_Visible.Count; i++)
            {
                l_Same = l_Target[i] == l_Visible[i];
            }
            if (!l_Same)
            {
                l_Target.Clear();
                foreach (TreeNode l_TreeNode in l_Visible)
                {
                    if (l_TreeNode.Parent != null || l_TreeNode.TreeView != null)
                    {
                        l_TreeNode.Remove();
                    }
                    l_Target.Add(l_TreeNode);
                }
            }
            foreach (UltraTreeNode l_Node in _list)
            {
                l_Node.ShowImage();
                l_Node.Nodes.ShowNodes();
            }
        }
    }

    #endregion

    #region Tree

    /// <summary>The node an event is about.</summary>
    public class NodeEventArgs : EventArgs
    {
        /// <summary>Creates the arguments.</summary>
        public NodeEventArgs(UltraTreeNode p_Node)
        {
            TreeNode = p_Node;
        }

        /// <summary>The node.</summary>
        public UltraTreeNode TreeNode { get; private set; }
    }

    /// <summary>Handles a node event.</summary>
    public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);

    /// <summary>The element of the whole tree; its children are the shown nodes.</summary>
    public class UltraTreeUIElement : UIElement
    {
        internal UltraTreeUIElement(Rectangle p_Rect) : base(null, p_Rect)
        {
        }
    }

    /// <summary>The element of a node's expand/collapse glyph.</summary>
    public class ExpansionIndicatorUIElement : UIElement
    {
        internal ExpansionIndicatorUIElement(UIElement p_Parent, Rectangle p_Rect, UltraTreeNode p_Node) : base(p_Parent, p_Rect, p_Node)
        {
        }
    }

    /// <summary>
    /// A tree of keyed nodes, on a TreeView.
    /// </summary>
    public class UltraTree : TreeView, ISupportInitialize
    {
        private readonly TreeNodesCollection _nodes;
        private readonly ImageList _images = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
        private readonly Dictionary<Image, string> _imageKeys = new Dictionary<Image, string>();
        private ImageList _userImageList;

        /// <summary>Raised after a node expanded.</summary>
        public new event AfterNodeChangedEventHandler AfterExpand;

        /// <summary>Raised after a node collapsed.</summary>
        public new event AfterNodeChangedEventHandler AfterCollapse;

        /// <summary>Creates the tree.</summary>
        public UltraTree()
        {
            _nodes = new TreeNodesCollection(null, this);
            _images.Images.Add("_blank", new Bitmap(16, 16));
            base.ImageList = _images;
            ImageKey = "_blank";
            SelectedImageKey = "_blank";
            HideSelection = false;
        }

        /// <summary>The nodes at the root.</summary>
        public new TreeNodesCollection Nodes { get { return _nodes; } }

        internal TreeNodeCollection BaseNodes { get { return base.Nodes; } }

        /// <summary>The selected node, or null.</summary>
        public UltraTreeNode ActiveNode
        {
            get { return SelectedNode != null ? SelectedNode.Tag as UltraTreeNode : null; }
            set { SelectedNode = value != null ? value.TreeNode : null; }
        }

        /// <summary>Images the nodes' image indexes and keys refer to.</summary>
        public new ImageList ImageList
        {
            get { return _userImageList; }
            set
            {
                _userImageList = value;
                _imageKeys.Clear();
                _nodes.ShowNodes();
            }
        }

        /// <summary>Border style.</summary>
        public new UIElementBorderStyle BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? UIElementBorderStyle.None : UIElementBorderStyle.Default; }
            set { base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        /// <summary>Transparent colour of the images (kept).</summary>
        public Color ImageTransparentColor { get; set; }

        /// <summary>Colour of the lines between nodes.</summary>
        public Color NodeConnectorColor { get { return LineColor; } set { LineColor = value; } }

        /// <summary>Whether the suite's styling applies (kept).</summary>
        public bool UseAppStyling { get; set; }

        /// <summary>The element tree of the shown nodes (nodes and expansion glyphs).</summary>
        public UltraTreeUIElement UIElement
        {
            get
            {
                UltraTreeUIElement l_Root = new UltraTreeUIElement(ClientRectangle);
                AddElements(l_Root, base.Nodes);
                return l_Root;
            }
        }

        /// <summary>The node with a key anywhere in the tree, or null.</summary>
        public UltraTreeNode GetNodeByKey(string p_Key)
        {
            return Find(_nodes, p_Key);
        }

        /// <summary>The node at a point of the client area, or null.</summary>
        public UltraTreeNode GetNodeFromPoint(Point p_Point)
        {
            TreeNode l_Node = GetNodeAt(p_Point);
            return l_Node != null ? l_Node.Tag as UltraTreeNode : null;
        }

        /// <summary>The node at client coordinates, or null.</summary>
        public UltraTreeNode GetNodeFromPoint(int p_X, int p_Y)
        {
            return GetNodeFromPoint(new Point(p_X, p_Y));
        }

        /// <summary>Starts the designer's initialisation.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Ends the designer's initialisation.</summary>
        public void EndInit()
        {
            _nodes.ShowNodes();
        }

        /// <summary>The key in the tree's own image list of an image (an Image, index or key).</summary>
        internal string ImageKeyOf(object p_Image)
        {
            Image l_Image = p_Image as Image;
            if (l_Image == null && p_Image is Icon)
            {
                l_Image = ((Icon)p_Image).ToBitmap();
            }
            if (l_Image == null && _userImageList != null)
            {
                if (p_Image is int && (int)p_Image >= 0 && (int)p_Image < _userImageList.Images.Count)
                {
                    l_Image = _userImageList.Images[(int)p_Image];
                }
                else if (p_Image is string && _userImageList.Images.ContainsKey((string)p_Image))
                {
                    l_Image = _userImageList.Images[(string)p_Image];
                }
            }
            if (l_Image == null)
            {
                return "_blank";
            }
            string l_Key;
            if (!_imageKeys.TryGetValue(l_Image, out l_Key))
            {
                l_Key = "img" + _imageKeys.Count;
                _images.Images.Add(l_Key, l_Image);
                _imageKeys[l_Image] = l_Key;
            }
            return l_Key;
        }

        /// <inheritdoc/>
        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            UltraTreeNode l_Node = e.Node != null ? e.Node.Tag as UltraTreeNode : null;
            if (l_Node != null)
            {
                l_Node.SyncChecked();
            }
            base.OnAfterCheck(e);
        }

        /// <inheritdoc/>
        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            UltraTreeNode l_Node = e.Node != null ? e.Node.Tag as UltraTreeNode : null;
            if (l_Node != null)
            {
                AfterExpand?.Invoke(this, new NodeEventArgs(l_Node));
            }
        }

        /// <inheritdoc/>
        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            UltraTreeNode l_Node = e.Node != null ? e.Node.Tag as UltraTreeNode : null;
            if (l_Node != null)
            {
                AfterCollapse?.Invoke(this, new NodeEventArgs(l_Node));
            }
        }

        private static UltraTreeNode Find(TreeNodesCollection p_Nodes, string p_Key)
        {
            foreach (UltraTreeNode l_Node in p_Nodes.List)
            {
                if (l_Node.Key == p_Key)
                {
                    return l_Node;
                }
                UltraTreeNode l_Found = Find(l_Node.Nodes, p_Key);
                if (l_Found != null)
                {
                    return l_Found;
                }
            }
            return null;
        }

        private void AddElements(UIElement p_Parent, TreeNodeCollection p_Nodes)
        {
            foreach (TreeNode l_TreeNode in p_Nodes)
            {
                UltraTreeNode l_Node = l_TreeNode.Tag as UltraTreeNode;
                Rectangle l_Bounds = l_TreeNode.Bounds;
                if (l_Node == null || l_Bounds.IsEmpty)
                {
                    continue;
                }
                UIElement l_Row = new UIElement(p_Parent, new Rectangle(0, l_Bounds.Y, ClientSize.Width, l_Bounds.Height), l_Node);
                if (l_TreeNode.Nodes.Count > 0)
                {
                    int l_Left = Math.Max(0, l_Bounds.X - (ImageList != null || base.ImageList != null ? 16 : 0) - Indent);
                    new ExpansionIndicatorUIElement(l_Row, new Rectangle(l_Left, l_Bounds.Y, Indent, l_Bounds.Height), l_Node);
                }
                if (l_TreeNode.IsExpanded)
                {
                    AddElements(p_Parent, l_TreeNode.Nodes);
                }
            }
        }
    }

    #endregion
}
