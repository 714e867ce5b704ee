/*
 * A Windows Forms user control that shows a hierarchy of account codes in a TreeView. It loads
 * rows through the FinAccCodesBFL facade and stores each row in a FinAccEventArgs object held in
 * the node's Tag. A caption node with a null Tag sits at index 0, and account nodes hang below it.
 * Children are fetched lazily when a node is selected, searched or walked, or all at once by
 * CreateAllTreeNodes. A selection restarts a 500 ms timer whose tick loads children and raises
 * FinAccChange, while SelectFinAccNode and SearchTree locate nodes by complete code or by text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
     

namespace Dalvonor.Treasury.UI
{
	public class FinAccCodesTree : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Facade that supplies the root and child tables. It stays null until CreateRootTreeNode,
        /// CreateAllTreeNodes or CreateTreeNode creates it; SearchOnRootTreeNodes, AddAllChilds and
        /// GetFinCodesOnlyTerminalNodes use it without creating it.
        /// </summary>
        private Dalvonor.Treasury.BizFacadeLayer.FinAccCodesBFL fl;
        private System.Windows.Forms.TreeView tvwFinAccCodes;
        /// <summary>
        /// Debounce timer with a 500 ms interval. Each AfterSelect restarts it, so only a selection
        /// that stays put for 500 ms loads children and raises FinAccChange.
        /// </summary>
        private System.Windows.Forms.Timer timerFetchData;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// One-shot flag set by SelectFinAccNode; LoadNodeInfo expands the selected node once and
        /// then clears it.
        /// </summary>
        bool _ExpandSelectedNode = false;
        /// <summary>
        /// When false, the next timer tick skips focusing the tree and resets this to true, so the
        /// suppression lasts for a single tick.
        /// </summary>
        bool _Focus = true;
        /// <summary>
        /// Passed with level 3 to App.finAccSysInfo.GetCompleteLevelLen in LoadNodeInfo to decide
        /// when a node is deep enough that no child lookup is made.
        /// </summary>
        int levelType = 0;
        #region Events
         /// <summary>
         /// Serves both as the event payload and as the node Tag. The instance stored in a Tag is
         /// the same one handed to handlers, and FinParentAccID is written onto it just before
         /// raising.
         /// </summary>
         public class FinAccEventArgs : System.EventArgs
        {
            public string FinParentAccID;
            public string CompleteCodeDesc;
            public DataRow FinAccRow;
           
        }
        #endregion
        #region Event Handlers
         public delegate void FinAccChangeHandler(object sender, FinAccEventArgs e);
        public delegate void FinAccDoubleClickHandler(object sender, FinAccEventArgs e);
        /// <summary>
        /// Raised from the timer tick with the node's Tag object, or with null when the caption
        /// node is selected, so handlers must accept a null e.
        /// </summary>
        public event FinAccChangeHandler FinAccChange;
        /// <summary>
        /// Raised only when a double-clicked node still has no children after LoadNodeInfo has run.
        /// </summary>
        public event FinAccDoubleClickHandler FinAccDoubleClick;

        protected void OnFinAccChange(FinAccEventArgs e)

        {
            if (FinAccChange != null)
            {
                FinAccChange(this, e);
            }
        }
        protected void OnFinAccDoubleClick(FinAccEventArgs e)
        {
            if (FinAccDoubleClick != null)
            {
                FinAccDoubleClick(this, e);
            }
        }
        #endregion
    #region Constructors
        /// <summary>
        /// RightToLeftLayout forwards to the inner TreeView, so it can only be set after
        /// InitializeComponent has created that control.
        /// </summary>
        public FinAccCodesTree()
		{
			InitializeComponent();
            RightToLeftLayout = true;
		}
        #endregion

        #region construct
        /// <summary>
        /// The components container owns the timer, because the timer was constructed with it, so
        /// disposing the container also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tvwFinAccCodes = new System.Windows.Forms.TreeView();
			this.timerFetchData = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// tvwFinAccCodes
			// 
			this.tvwFinAccCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tvwFinAccCodes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tvwFinAccCodes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.tvwFinAccCodes.ItemHeight = 16;
			this.tvwFinAccCodes.Location = new System.Drawing.Point(0, 0);
			this.tvwFinAccCodes.Name = "tvwFinAccCodes";
			this.tvwFinAccCodes.PathSeparator = "->";
			this.tvwFinAccCodes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tvwFinAccCodes.Size = new System.Drawing.Size(240, 280);
			this.tvwFinAccCodes.TabIndex = 1;
			this.tvwFinAccCodes.DoubleClick += new System.EventHandler(this.tvwFinAccCodes_DoubleClick);
			this.tvwFinAccCodes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwFinAccCodes_AfterSelect);
			this.tvwFinAccCodes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvwFinAccCodes_KeyDown);
			// 
			// timerFetchData
			// 
			this.timerFetchData.Interval = 500;
			this.timerFetchData.Tick += new System.EventHandler(this.timerFetchData_Tick);
			// 
			// FinAccCodesTree
			// 
			this.Controls.Add(this.tvwFinAccCodes);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.Name = "FinAccCodesTree";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.Size = new System.Drawing.Size(240, 280);
			this.ResumeLayout(false);

		}
		#endregion

        #region SearchTree
        /// <summary>
        /// this method Search Account code On Root trees , if exists select it,in another case is return null
        /// </summary>
        public TreeNode SearchOnRootTreeNodes(string AccCodeLevelOne)
        {
            // The root table is fetched on every call. The scan compares each row's FinAccCode
            // string for exact equality with AccCodeLevelOne.
            DataTable rootTable = fl.GetFinAccCodesRoot();
            TreeNode tmpTreenode=new TreeNode();
            TreeNode selectNode=new TreeNode();
            DataRow tmprow;
            int i = 0;
            Boolean continueLoop = true;
            while (i < rootTable.Rows.Count & continueLoop)
            {
                tmprow = rootTable.Rows[i];
                if (tmprow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCode.ColumnName].ToString() == AccCodeLevelOne)
                {
                    FinAccEventArgs finAccEventArg1 = new FinAccEventArgs();
                    finAccEventArg1.FinAccRow = tmprow;
                    tmpTreenode.Tag = finAccEventArg1;
                    tmpTreenode.Text = tmprow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCode.ColumnName].ToString() + " - " + tmprow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccPersianName.ColumnName].ToString();
                    // FindTreeNode searches only the direct children of the caption node. It
                    // returns null if they have not been built, because CreateTreeNode does
                    // nothing for RootNode.
                    selectNode = FindTreeNode(RootNode, Convert.ToInt64(tmprow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccID.ColumnName]));
                    this.tvwFinAccCodes.SelectedNode = selectNode;
                    continueLoop = false;
                    // A match returns immediately with whatever FindTreeNode found, which may be
                    // null.
                    return selectNode;
                }
                i = i + 1;
            }
            if (continueLoop) return null; else return tmpTreenode;

        }
        /// <summary>
        /// Rebuilds the tree as the caption node plus one child per root row, then expands
        /// everything. Deeper levels are loaded later, node by node, through CreateTreeNode.
        /// </summary>
        public void CreateRootTreeNode()
        {
            this.tvwFinAccCodes.Nodes.Clear();
            FinAccEventArgs finAccEventArg;
          
            DataTable finAccCodes = new DataTable();
      
            TreeNode rootNode = new TreeNode();
            TreeNode myNewNode = new TreeNode();

            rootNode.Tag = null;
            // A null Tag marks the caption node. Other members test Tag for null or compare
            // against RootNode to skip it.
            rootNode.Text = "نمودار درختي سرفصل ها";
            this.tvwFinAccCodes.Nodes.Add(rootNode);

            if (fl == null) fl = new Dalvonor.Treasury.BizFacadeLayer.FinAccCodesBFL();
            finAccCodes=fl.GetFinAccCodesRoot();
            foreach (DataRow row in finAccCodes.Rows)
            {
                finAccEventArg = new FinAccEventArgs();
                myNewNode = new TreeNode();
                finAccEventArg.FinAccRow = row;
                myNewNode.Tag = finAccEventArg;
                myNewNode.Text = row[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCode.ColumnName].ToString() + " - " + row[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccPersianName.ColumnName].ToString();
                // Nodes[0] is the caption node added just above, because Clear emptied the
                // collection first.
                this.tvwFinAccCodes.Nodes[0].Nodes.Add(myNewNode);
            }
            this.ExpandAll();
        }

        /// <summary>
        /// Builds the whole hierarchy eagerly. AddAllChilds issues one child query per account, so
        /// a tree of N accounts costs N child queries, and unlike CreateRootTreeNode it does not
        /// expand the tree.
        /// </summary>
        public void CreateAllTreeNodes()
        {
            this.tvwFinAccCodes.Nodes.Clear();
            FinAccEventArgs finAccEventArg;
     
            DataTable finAccCodes = new DataTable();

            DataTable finAccCodesChild = new DataTable();
            TreeNode rootNode = new TreeNode();
            TreeNode myNewNode = new TreeNode();

            rootNode.Tag = null;
            rootNode.Text = "نمودار درختي سرفصل ها";
            this.tvwFinAccCodes.Nodes.Add(rootNode);

            if (fl == null) fl = new Dalvonor.Treasury.BizFacadeLayer.FinAccCodesBFL();
            finAccCodes = fl.GetFinAccCodesRoot();


            foreach (DataRow rootRow in finAccCodes.Rows )
            {
                finAccEventArg = new FinAccEventArgs();
                myNewNode = new TreeNode();
                finAccEventArg.FinAccRow = rootRow;
                myNewNode.Tag = finAccEventArg;
                myNewNode.Text = rootRow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCode.ColumnName].ToString() + " - " + rootRow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccPersianName.ColumnName].ToString();
                this.tvwFinAccCodes.Nodes[0].Nodes.Add(myNewNode);
                AddAllChilds(myNewNode);

            }
        }

        /// <summary>
        /// Depth-first recursion that stops at rows whose child table is empty. It relies on fl
        /// having been set by CreateAllTreeNodes.
        /// </summary>
        private void AddAllChilds(TreeNode node)
        {
            DataTable finAccCodesChild = new DataTable();
            FinAccEventArgs finAccEventArg;
            FinAccEventArgs finAccEventArg1 = (FinAccEventArgs)node.Tag;
          
           
            finAccCodesChild = fl.GetFinAccCodesChild(finAccEventArg1.FinAccRow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccID.ColumnName]);
            TreeNode myNewNode;
            foreach (DataRow row in finAccCodesChild.Rows)
            {
                finAccEventArg = new FinAccEventArgs();
                myNewNode = new TreeNode();
                finAccEventArg.FinAccRow = row;
                myNewNode.Tag = finAccEventArg;
                myNewNode.Text = row[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCode.ColumnName].ToString() + " _ " + row[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccPersianName.ColumnName].ToString();
                node.Nodes.Add(myNewNode);
                AddAllChilds(myNewNode);
            }
        }
      
        /// <summary>
        /// Appends children without clearing existing ones, so callers check Nodes.Count == 0
        /// first; calling it twice on a node would add every child twice.
        /// </summary>
        public void CreateTreeNode(TreeNode parentNode)
        {
            // The caption node's Tag is null, so reading FinAccRow below would throw. Its children
            // come from the root table instead.
            if (parentNode == RootNode) return;

            FinAccEventArgs finAccEventArg;
            DataTable finAccCodes = new DataTable();
            TreeNode myNewNode = new TreeNode();
            DataRow finAccRow = ((FinAccEventArgs)parentNode.Tag).FinAccRow;

            if (fl == null) fl = new Dalvonor.Treasury.BizFacadeLayer.FinAccCodesBFL();
            finAccCodes = fl.GetFinAccCodesChild(finAccRow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccID.ColumnName]);
            foreach (DataRow row in finAccCodes.Rows)
            {
                myNewNode = new TreeNode();
                finAccEventArg = new FinAccEventArgs();
                myNewNode = new TreeNode();

                finAccEventArg.FinAccRow = row;
                myNewNode.Tag = finAccEventArg;
                myNewNode.Text =row[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCode.ColumnName].ToString()+" - " + row[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccPersianName.ColumnName].ToString();
                parentNode.Nodes.Add(myNewNode);
            }
        }

        /// <summary>
        /// With a null parent, the search starts at the caption node and the tree is built first if
        /// it is empty. Otherwise the parent's children are loaded on demand. Only direct children
        /// are scanned, matched on FinAccID as Int64. A match becomes the selected node, which
        /// fires AfterSelect and restarts the timer.
        /// </summary>
        public TreeNode FindTreeNode(TreeNode parentNode,long  finAccID  )
        {
            if (parentNode == null)
            {
                if (!(this.tvwFinAccCodes.Nodes.Count > 0 )) CreateRootTreeNode();
                if (this.tvwFinAccCodes.Nodes.Count > 0) parentNode = this.tvwFinAccCodes.Nodes[0]; else return null;
            }
            else
            {
                // For RootNode, CreateTreeNode adds nothing, so a caption node without children
                // yields null here.
                if (!(parentNode.Nodes.Count > 0)) CreateTreeNode(parentNode);

                if (!(parentNode.Nodes.Count > 0)) return null;
            }
            DataRow finAccRow;
            foreach(TreeNode myNewNode in parentNode.Nodes )
            {
                finAccRow = ((FinAccEventArgs)myNewNode.Tag).FinAccRow;
                if (Convert.ToInt64(finAccRow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccID.ColumnName]) == finAccID)
                {
                    this.tvwFinAccCodes.SelectedNode = myNewNode;
                    return myNewNode;
                }
            }
            return null;
    
        }
        #endregion
        /// <summary>
        /// Disabling the timer first makes each tick run this once per selection, and it also
        /// cancels a tick still pending when called from a double-click.
        /// </summary>
        private void LoadNodeInfo()
        {
            timerFetchData.Enabled = false;

            if (this.tvwFinAccCodes.SelectedNode == null) return;

            if (this.tvwFinAccCodes.SelectedNode.Tag != null)
            {
               
                DataRow finCode = ((FinAccEventArgs)this.tvwFinAccCodes.SelectedNode.Tag).FinAccRow;

                // Nodes at terminal depth skip the child query. For example, if the level length
                // is 9, then the code "1-23-4567" (9 characters) returns here. The caption node
                // has no row, so it bypasses this test.
                if (finCode[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCompleteCodeWithDash.ColumnName].ToString().Length >= App.finAccSysInfo.GetCompleteLevelLen(levelType, 3)) return ;
            }

            if (this.tvwFinAccCodes.SelectedNode.Nodes.Count == 0) CreateTreeNode( this.tvwFinAccCodes.SelectedNode );

            if (this._ExpandSelectedNode)
            {
                this.tvwFinAccCodes.SelectedNode.Expand();
                _ExpandSelectedNode = false;
            }
        }

        #region TreeView Events
        /// <summary>
        /// Used by the search walk. Unlike LoadNodeInfo it applies no depth check, so leaf accounts
        /// are queried too. A null Tag means the caption node, for which CreateTreeNode returns at
        /// once.
        /// </summary>
        private void LoadNodeInfoDirect(TreeNode parentNode)
        {
            if ( parentNode.Tag == null || parentNode.Nodes.Count == 0 ) CreateTreeNode(parentNode);          
        }
        private void tvwFinAccCodes_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Stop followed by Enabled = true restarts the full 500 ms interval, so rapid keyboard
            // moves only process the final node.
            this.timerFetchData.Stop();
            this.timerFetchData.Enabled = true;
        }

        private void timerFetchData_Tick(object sender, System.EventArgs e)
        {
            // LoadNodeInfo also switches the timer off, so this handler does not repeat.
            LoadNodeInfo();
            FinAccEventArgs args = new FinAccEventArgs();
           
            if (this.tvwFinAccCodes.SelectedNode == null) return;
            if (this.tvwFinAccCodes.SelectedNode.Tag != null)
            {
                args = (FinAccEventArgs)this.tvwFinAccCodes.SelectedNode.Tag;

                // The parent ID is written onto the shared Tag object as a string. A DBNull parent
                // becomes an empty string through ToString.
                args.FinParentAccID = args.FinAccRow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccParentID.ColumnName].ToString();
                OnFinAccChange(args);
            }
            else
            {
                OnFinAccChange( null );
            }
            // Focus is returned to the tree unless SelectFinAccNode asked for no focus, and in
            // that case the flag is reset for the next tick.
            if (_Focus) this.tvwFinAccCodes.Focus(); else _Focus = true;
        }

        private void tvwFinAccCodes_DoubleClick(object sender, System.EventArgs e)
        {
            // Loading first lets a node whose children were never fetched expand on this
            // double-click instead of raising FinAccDoubleClick. Nodes at terminal depth stay
            // childless and so raise the event.
            LoadNodeInfo();

            if (this.tvwFinAccCodes.SelectedNode == null) return;

            if (this.tvwFinAccCodes.SelectedNode.Nodes.Count != 0)
                this.tvwFinAccCodes.SelectedNode.Expand();
            else
            {
                FinAccEventArgs args = new FinAccEventArgs();
                if (this.tvwFinAccCodes.SelectedNode.Tag != null)
                {
                    args = (FinAccEventArgs )this.tvwFinAccCodes.SelectedNode.Tag;
                    args.FinParentAccID = args.FinAccRow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccParentID.ColumnName].ToString();
                    OnFinAccDoubleClick(args);
                }
            }
        }
        #endregion

        #region propreties
        public int LevelType
        {
          get { return levelType ; }
          set {levelType=value ; }
        }
        /// <summary>
        /// Setting a different node fires AfterSelect, which restarts the timer just as a user
        /// click would.
        /// </summary>
        public TreeNode SelectedNode
        {
            get { return this.tvwFinAccCodes.SelectedNode; }
            set { this.tvwFinAccCodes.SelectedNode=value; }
        }
        /// <summary>
        /// FullPath joins node texts with the "-&gt;" separator. Replace swaps the caption text for
        /// the account's complete code, turning "Caption-&gt;1 - Cash-&gt;101 - Box" into
        /// "&lt;code&gt;-&gt;1 - Cash-&gt;101 - Box". It returns an empty string with no selection
        /// or with the caption node selected.
        /// </summary>
        public string SelectedFullPath()
        {
            string selectedFullPath;

            FinAccEventArgs args = new FinAccEventArgs();
            if (this.tvwFinAccCodes.SelectedNode == null) return string.Empty;
            args = (FinAccEventArgs)this.tvwFinAccCodes.SelectedNode.Tag;
            if (args == null) return string.Empty;
            selectedFullPath = this.tvwFinAccCodes.SelectedNode.FullPath.Replace(tvwFinAccCodes.Nodes[0].Text, args.FinAccRow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString());
            return selectedFullPath;
        }
        
        /// <summary>
        /// Throws ArgumentOutOfRangeException while the tree is empty, so a Create method must run
        /// before any member that reads it.
        /// </summary>
        public TreeNode RootNode
        {
            get { return tvwFinAccCodes.Nodes[0]; }
        }
        public bool RightToLeftLayout
        {
            get { return this.tvwFinAccCodes.RightToLeftLayout; }
            set { this.tvwFinAccCodes.RightToLeftLayout=value; }
        }
        #endregion
        #region SelectFinCodeNode
        /// <summary>
        /// The flags are stored before the lookup because FindTreeNode changes the selection and
        /// the later timer tick reads them. After CompleteCode is assigned, each part's DataLevel
        /// row supplies a FinAccID. The first ID is searched at the top level, and each later ID
        /// under the node found before it.
        /// </summary>
        public bool SelectFinAccNode( string CompleteCode, bool expandSelectedNod,bool focus)
        {
            this._ExpandSelectedNode = expandSelectedNod;
            this._Focus = focus;
            TreeNode finAccNode = new TreeNode();
            FinAccCodePartInfos finAccCodePartInfos = new FinAccCodePartInfos();
            finAccCodePartInfos.Clear();
            finAccCodePartInfos.CompleteCode = CompleteCode;
            // An empty part collection means nothing to locate, so the method reports failure
            // without touching the tree.
            if (!(finAccCodePartInfos.Count > 0)) return false;
            FinAccCodePartInfo finCodePartInfo = new FinAccCodePartInfo();
            DataRow finCodeRow;

            int counter = 0;
            finCodePartInfo = finAccCodePartInfos[counter++];
            finCodeRow = finCodePartInfo.DataLevel;
            Int64 finCodeID = Convert.ToInt64(finCodeRow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccID.ColumnName]);
            finAccNode = FindTreeNode(null, finCodeID);
            // The walk stops at the first level that has no matching child. The method returns
            // true only if every part was found, and the deepest found node stays selected.
            while (finAccNode != null && counter < finAccCodePartInfos.Count)
            {
                finCodePartInfo = finAccCodePartInfos[counter++];
                finCodeRow = finCodePartInfo.DataLevel;
                finCodeID = Convert.ToInt64(finCodeRow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccID.ColumnName]);
                finAccNode = FindTreeNode(finAccNode, finCodeID);
            }
            if (finAccNode == null) return false;
            return true;

        }
        /// <summary>
        /// Defaults to no expansion and focus returned to the tree.
        /// </summary>
        public bool  SelectFinAccNode(string CompleteCode)
        {
             return SelectFinAccNode(  CompleteCode, false);
        }
        public bool SelectFinAccNode(string CompleteCode, bool expandSelectedNod)
        {
            return SelectFinAccNode(CompleteCode, expandSelectedNod,true);
        }
        #endregion
        private void tvwFinAccCodes_KeyDown(object sender, KeyEventArgs e)
        {
            // Re-raises tree key presses as the user control's own KeyDown event, so a form
            // subscribing to the control sees them.
            this.OnKeyDown(e);
        }
        /// <summary>
        /// Redirects focus requests for the user control to the inner tree.
        /// </summary>
        protected override void Select(bool directed, bool forward)
        {
            this.tvwFinAccCodes.Select();
        }
        /// <summary>
        /// Returns null both when nothing is selected and when the caption node is selected.
        /// </summary>
        public DataRow SelectedFinCode
        {
            get
            {
                if (this.tvwFinAccCodes.SelectedNode != null && this.tvwFinAccCodes.SelectedNode.Tag !=null)
                    return ((FinAccEventArgs)this.tvwFinAccCodes.SelectedNode.Tag).FinAccRow;
                else
                    return null;
            }
        }

        /// <summary>
        /// Returns the text before the first dash, so "12-345-6" gives "12" and "12" gives "12". A
        /// null argument throws.
        /// </summary>
        public string GetCodeLevelOneFromCompleteCode(string CompleteCode)
        {
            int i =-1;
            i = CompleteCode.IndexOf("-");
          
            if (i != -1)
                return CompleteCode.Substring(0, i);
            else
                return CompleteCode;
        }

        /// <summary>
        /// Passes the selected account's complete code, or null when there is no account selection,
        /// together with the level length to the facade. fl must already exist.
        /// </summary>
        public DataTable GetFinCodesOnlyTerminalNodes(int FinAccLevelLen) 
        {
            DataTable res=new DataTable () ;
            if (this.tvwFinAccCodes.SelectedNode != null && this.tvwFinAccCodes.SelectedNode.Tag != null)
            {
                res = this.fl.GetFinAccCodesThisLevel(((FinAccEventArgs)this.tvwFinAccCodes.SelectedNode.Tag).FinAccRow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCompleteCode.ColumnName], FinAccLevelLen);
                return res;
            }
            else
            {
                res = this.fl.GetFinAccCodesThisLevel(null, FinAccLevelLen);
                return res;
            }
        }

        #region Find Tree
        public TreeNode SearchTree(string SearchString, TreeNode SearchNode, bool WholeTextSearch, FrmQuickSearch.Direct direction, out bool SearchJobEnd)
        {
            SearchJobEnd = false;
            return SearchOnTree(SearchString, SearchNode, WholeTextSearch,direction, out SearchJobEnd);
           
        }
        /// <summary>
        /// The start node itself is tested first and is returned if it matches. Partial search
        /// looks for a substring in the complete code or the Persian name; whole-text search needs
        /// exact equality with either.
        /// </summary>
        private TreeNode SearchOnTree(string SearchString, TreeNode SearchNode, bool WholeTextSearch,  FrmQuickSearch.Direct direction, out bool SearchJobEnd)
        {
            TreeNode nextIneernode = new TreeNode();

            TreeNode anode = new TreeNode();
            if (SearchNode == null) anode = RootNode; else { 
                anode = SearchNode;
                LoadNodeInfoDirect(anode);
            }
 
            DataRow acodeRow;
            if (anode == RootNode) acodeRow = null; else acodeRow = ((FinAccEventArgs)anode.Tag).FinAccRow;

            if (acodeRow != null && !WholeTextSearch && (acodeRow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString().IndexOf(SearchString) != -1 
                        || (acodeRow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccPersianName.ColumnName].ToString().IndexOf(SearchString)!= -1)))
            {
                tvwFinAccCodes.SelectedNode = anode;
                SearchJobEnd = false;
                return anode;
            }
            else if (acodeRow != null & WholeTextSearch && ((acodeRow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString() == SearchString)
                        || (acodeRow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccPersianName.ColumnName].ToString() == SearchString)))
            {
                tvwFinAccCodes.SelectedNode = anode;
                SearchJobEnd = false;
                return anode;
            }
            else 
            {
              
                nextIneernode = new TreeNode();

                // After the start node, nodes are visited in tree order via GetNextIneerNode,
                // loading children as it goes. SearchJobEnd becomes true when the walk runs past
                // either end of the tree.
                nextIneernode = GetNextIneerNode(anode, direction);
                SearchJobEnd = nextIneernode == null;
                while (nextIneernode != null)
                {
                    anode = MatchNode(SearchString, nextIneernode, WholeTextSearch);
                    if (anode != null)
                    {
                        SearchJobEnd = false;
                        return anode;
                    }
                    if (SearchJobEnd) return null;
                    
                    nextIneernode = GetNextIneerNode(nextIneernode, direction);
                    if (nextIneernode == null) SearchJobEnd = true;
                }
                SearchJobEnd = true;
                return null;
            }
        }
        /// <summary>
        /// Loads the node's children before testing it, so the next step of the walk can descend
        /// into them. The caption node never matches.
        /// </summary>
        private TreeNode MatchNode(string SearchString, TreeNode node, bool WholeTextSearch)
        {
            LoadNodeInfoDirect(node);
            DataRow row = (node == RootNode) ? null : ((FinAccEventArgs)node.Tag).FinAccRow;
            if (row == null) return null;
            string code = row[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString();
            string name = row[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccPersianName.ColumnName].ToString();
            bool found = WholeTextSearch ? (code == SearchString || name == SearchString)
                                         : (code.IndexOf(SearchString) != -1 || name.IndexOf(SearchString) != -1);
            if (!found) return null;
            tvwFinAccCodes.SelectedNode = node;
            return node;
        }
        #region Search MemberFunctions
        /// <summary>
        /// One step of a pre-order walk. Going Down, it moves to the first child, or else to the
        /// next sibling of the node or of its nearest ancestor that has one. Going UP, it moves to
        /// the previous sibling's deepest last descendant, or else to the parent. Going Down from a
        /// leaf "A2" that is the last child of "A" gives A's next sibling "B".
        /// </summary>
        public TreeNode GetNextIneerNode(TreeNode thisNode, FrmQuickSearch.Direct direction)
        {
            TreeNode res = new TreeNode();

            // Children are loaded before the count test so Down can enter nodes never expanded. A
            // full Down walk therefore fetches the whole tree level by level.
            if (thisNode != RootNode) LoadNodeInfoDirect(thisNode);
            if (thisNode.GetNodeCount(false) > 0 && direction == FrmQuickSearch.Direct.Down) return thisNode.FirstNode;
            else if (thisNode.PrevNode != null && direction == FrmQuickSearch.Direct.UP) return RightLastestNode(thisNode.PrevNode);
            else if (thisNode.PrevNode == null && direction == FrmQuickSearch.Direct.UP) return thisNode.Parent;
            else return GetNextSiblingNode(thisNode, direction);
        }
        /// <summary>
        /// Climbs through GetParent until a node with a next sibling is found. At the caption node
        /// GetParent yields null, which ends the walk.
        /// </summary>
        private TreeNode GetNextSiblingNode(TreeNode node, FrmQuickSearch.Direct direction)
        {
               if (node == null) return null;
            if (direction == FrmQuickSearch.Direct.Down && node.NextNode != null) return node.NextNode; 
            else if (direction == FrmQuickSearch.Direct.UP  && node.PrevNode != null) return RightLastestNode(node.PrevNode);
            else if (direction == FrmQuickSearch.Direct.UP && node.PrevNode == null) return node.Parent; 
            else
            return GetNextSiblingNode(GetParent(node), direction);
        }

        /// <summary>
        /// Follows LastNode down to the deepest last descendant, counting only children already
        /// loaded. Nothing is fetched here.
        /// </summary>
        private TreeNode RightLastestNode(TreeNode node)
        {
            if (node.LastNode != null) return RightLastestNode(node.LastNode);
            else return node;
        }

        /// <summary>
        /// Returning null at the caption node stops the upward climb in GetNextSiblingNode.
        /// </summary>
        private TreeNode GetParent(TreeNode thisNode) 
        {
            if (thisNode == RootNode) return null;
            return thisNode.Parent;
        }
        #endregion
        #endregion
        public bool HideSelection 
        {
            get { return tvwFinAccCodes.HideSelection; }
            set { tvwFinAccCodes.HideSelection = value; }
        }
        /// <summary>
        /// TreeView.ExpandAll expands only nodes already present, so lazily loaded levels remain
        /// absent until fetched.
        /// </summary>
        public void ExpandAll()
        {
            tvwFinAccCodes.ExpandAll();
        }


    }
}
