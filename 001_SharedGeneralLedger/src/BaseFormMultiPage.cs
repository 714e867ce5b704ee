/*
 * Builds a base form with a header control, a side button bar of detail pages, an optional search
 * strip and a record navigator, all sharing one DataBindManager. On Load, each page in
 * CtrlEntityList gets a button and is chained through DetailsInitialize, then the header control
 * is chained too, before the manager is given the navigator and loads data. Selecting a button
 * swaps the matching page into the details group. Edit-mode changes toggle the search group, and
 * closing while adding or editing asks whether to save. Service, HeaderCtrl, CtrlEntityList and
 * the search settings must be set before Load, since Load reads them once.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Janus.Windows.ButtonBar;

using MGS.Infra.UI.Controls;
using System.Collections.Generic;
using MGS.Infra.UI.Messages;
using MGS.Infra.UI;
using MGS.Infra.Tiers;
using MGS.Infra.Tiers.Interfaces;
using MGS.Infra.UI.Utils;
using SHShared;
using Janus.Windows.GridEX.EditControls;

namespace Dalvonor.QUARERIO.SharedGeneralLedger
{
	public class BaseFormMultiPage : BaseForm
	{
        /// <summary>
        /// Pages to show; each CtrlName must be unique, because SetBindManagerCtrls adds it as a
        /// Hashtable key and a duplicate key throws ArgumentException.
        /// </summary>
        private List<CtrlEntity> _CtrlEntityList = new List<CtrlEntity>();
        private IBusinessFacadeLayerBase _Service;
		private DataBindManager _BindManager;
        private UserControl _HeaderCtrl = null;
        private UserControl _SearchCtrl = null;

        /// <summary>
        /// The page control now shown in grpDetails, taken from DocViewCtrls when a button is
        /// selected.
        /// </summary>
        private object CurrentCtrl;

        #region controls

        protected Janus.Windows.ButtonBar.ButtonBar buttonBar1;
        protected Janus.Windows.EditControls.UIGroupBox grpDetails;
        protected UltraNavigator ultraNavigator1;
        protected Janus.Windows.EditControls.UIGroupBox grpContent;
        protected Janus.Windows.EditControls.UIGroupBox grpHeader;
        protected MGS.Infra.UI.Controls.Label lblSearchCaption;
        protected Janus.Windows.EditControls.UIGroupBox grpSearch;

        #endregion

        public BaseFormMultiPage()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}
        public IBusinessFacadeLayerBase Service
		{
			get{return _Service;}
			set{_Service = value;}
		}
		public DataBindManager BindManager
		{
			get{return _BindManager;}
			set{_BindManager = value;}
		}
        /// <summary>
        /// Reads straight from the bind manager, so it is only usable once Load has created the
        /// manager or one has been assigned.
        /// </summary>
        public EditModeStyle EditMode
        {
            get { return _BindManager.EditMode; }
        }
        public List<CtrlEntity> CtrlEntityList
        {
            get { return _CtrlEntityList; }
            set { _CtrlEntityList = value; }
        }
        public UserControl HeaderCtrl
        {
            get { return _HeaderCtrl; }
            set { _HeaderCtrl = value; }
        }
        public UserControl SearchCtrl
        {
            get { return _SearchCtrl; }
            set { _SearchCtrl = value; }
        }

        private bool m_ShowSearchGroup = false;
        /// <summary>
        /// When true, Load places SearchCtrl in grpSearch, so SearchCtrl must be assigned first;
        /// when false, SetSize shortens the form by the search group's height.
        /// </summary>
        public bool ShowSearchGroup
        {
            get { return m_ShowSearchGroup; }
            set { m_ShowSearchGroup = value; }
        }

        /// <summary>
        /// Fills the single group the designer creates, with one item per CtrlEntity; the entity
        /// goes in Tag for buttonBar1_ItemSelected and CtrlName becomes the item key. An index of
        /// -1, the CtrlEntity default, or a missing image list leaves that image unset.
        /// </summary>
        protected virtual void SetButtenBar()
        {
            buttonBar1.Groups[0].Text = "";
            ButtonBarItem item;

            foreach (CtrlEntity ctrl in _CtrlEntityList)
            {
                item = new ButtonBarItem(ctrl.CtrlText, 0, 0);
                item.Key = ctrl.CtrlName;
                item.Tag = ctrl;
                if (buttonBar1.LargeImageList != null && ctrl.LargeImageIndex > -1)
                    item.LargeImageIndex = ctrl.LargeImageIndex;
                if (buttonBar1.SmallImageList != null && ctrl.SmallImageIndex > -1)
                    item.SmallImageIndex = ctrl.SmallImageIndex;
                buttonBar1.Groups[0].Items.Add(item);
            }
        }

        protected virtual void SetPeroperties()
        {
        }

        protected virtual void setBindManager()
        {
        }

        /// <summary>
        /// Maps each CtrlName to its page control; SetBindManagerCtrls fills it and button
        /// selection reads it.
        /// </summary>
        private System.Collections.Hashtable DocViewCtrls = new System.Collections.Hashtable();
        /// <summary>
        /// Does nothing unless HeaderCtrl is set. Order matters: the buttons and the page map are
        /// built, then every page and lastly the header are chained through DetailsInitialize
        /// before LoadData, so all bindings exist when data arrives; the first button is then
        /// selected to show the first page.
        /// </summary>
        private void BaseForm_Load(object sender, EventArgs e)
        {
            if (_HeaderCtrl != null)
            {
                SetButtenBar();
                _BindManager = new DataBindManager();
                _BindManager.Service = _Service;

                SetBindManagerCtrls();
                _BindManager = ((BaseCtrls)_HeaderCtrl).DetailsInitialize(_BindManager);

                _HeaderCtrl.Dock = DockStyle.Fill;
                grpHeader.Controls.Clear();
                grpHeader.Controls.Add(_HeaderCtrl);
                _BindManager.Navigator = ultraNavigator1;
                _BindManager.LoadData();
                if (buttonBar1.Groups[0].Items.Count > 0)
                {
                    buttonBar1.SelectedItem = buttonBar1.Groups[0].Items[0];
                }
                if (m_ShowSearchGroup)
                {
                    // Centres the search control horizontally with integer division; e.g. a group
                    // 897 wide and a control 300 wide give 448 - 150 = 298.
                    _SearchCtrl.Left = grpSearch.Width / 2 - _SearchCtrl.Width / 2;
                    _SearchCtrl.Top = lblSearchCaption.Top;
                    _SearchCtrl.Anchor = AnchorStyles.Top;

                    grpSearch.Controls.Add(_SearchCtrl);
                }

                SetSize();


                // These handlers are attached only after LoadData, so events raised during the
                // first load do not reach them; the virtual handlers let derived forms react.
                _BindManager.EditModeChanged += new EditModeChangedEventHandler(_BindManager_EditModeChanged);
                _BindManager.BeforeValidateData += new ValidateDataEventHandler(_BindManager_BeforeValidateData);
                _BindManager.BeforeCommandExec += new CommandExecEventHandler(_BindManager_BeforeCommandExec);
                _BindManager.AfterCommandExec += new CommandExecEventHandler(_BindManager_AfterCommandExec);
            }
        }

        /// <summary>
        /// With the search group hidden, its height (47 in the designer) is subtracted from the
        /// form height, e.g. 660 becomes 613; when shown, the size is reassigned unchanged.
        /// </summary>
        private void SetSize()
        {
            if (m_ShowSearchGroup)
                this.Size = new System.Drawing.Size(this.Width, this.Height);
            else
                this.Size = new System.Drawing.Size(this.Width, this.Height - grpSearch.Height);
        }

        protected virtual void _BindManager_BeforeValidateData(object sender, ValidateDataEventArgs e)
        {
        }

        protected virtual void _BindManager_AfterCommandExec(object sender, CommandExecEventArgs e)
        {
        }

        protected virtual void _BindManager_BeforeCommandExec(object sender, CommandExecEventArgs e)
        {
        }

        /// <summary>
        /// The search group is enabled only in Normal mode, so a search cannot be started while a
        /// record is being added or edited.
        /// </summary>
        protected virtual void _BindManager_EditModeChanged(object sender, EditModeChangedEventArgs e)
        {
            if (_BindManager.EditMode == EditModeStyle.Normal)
                grpSearch.Enabled = true;
            else
                grpSearch.Enabled = false;           
        }

        /// <summary>
        /// Each page is cast to BaseCtrls, so a page of another type throws InvalidCastException;
        /// each DetailsInitialize call receives the manager returned by the previous one.
        /// </summary>
        private void SetBindManagerCtrls()
        {
            foreach (CtrlEntity ctrl in _CtrlEntityList)
            {
                UserControl ucDoc = ctrl.CtrlType;
                UserControl ucDocCtrl = (UserControl)ucDoc;
                DocViewCtrls.Add(ctrl.CtrlName, ucDocCtrl);
                this._BindManager = ((BaseCtrls)ucDocCtrl).DetailsInitialize(this._BindManager);
            }
        }

        /// <summary>
        /// A selected item without a Tag is ignored; otherwise the page under the tag's CtrlName
        /// replaces whatever grpDetails held and fills it.
        /// </summary>
        private void buttonBar1_ItemSelected(object sender, EventArgs e)
        {
            if (buttonBar1.SelectedItem.Tag != null)
            {
                CtrlEntity tag = (CtrlEntity)buttonBar1.SelectedItem.Tag;
                CurrentCtrl = DocViewCtrls[tag.CtrlName];
                ((UserControl)CurrentCtrl).Dock = DockStyle.Fill;
                this.grpDetails.Controls.Clear();
                this.grpDetails.Controls.Add((UserControl)CurrentCtrl);
            }
        }

        private void grpHeader_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Starts a new record through the navigator's own binding manager rather than through
        /// _BindManager.
        /// </summary>
        protected virtual void NewMode()
        {
            ultraNavigator1.BindingManager.AddNew();
        }

        /// <summary>
        /// Only in AddNew or EditMode is the user asked: Yes saves and lets the form close, No
        /// closes without saving, Cancel keeps it open. It reads BindManager, so a manager must
        /// exist by the time the form closes.
        /// </summary>
        private void BaseFormMultiPage_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (BindManager.EditMode == EditModeStyle.AddNew 
                || BindManager.EditMode == EditModeStyle.EditMode)
            {
                System.Windows.Forms.DialogResult result = MGS.Infra.UI.Messages.MessageBox.ShowMessage("آیا مایل به ذخیره تغییرات هستید؟",
                    "اخطار", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);

                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    BindManager.SaveChanges();
                }
                else if (result == System.Windows.Forms.DialogResult.Cancel)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Delegates positioning on a record key to the bind manager.
        /// </summary>
        protected virtual void MoveByID(MGS.Data.Identity ID)
        {
            _BindManager.MoveByID(ID);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Janus.Windows.ButtonBar.ButtonBarGroup buttonBarGroup3 = new Janus.Windows.ButtonBar.ButtonBarGroup();
            this.grpContent = new Janus.Windows.EditControls.UIGroupBox();
            this.grpDetails = new Janus.Windows.EditControls.UIGroupBox();
            this.buttonBar1 = new Janus.Windows.ButtonBar.ButtonBar();
            this.grpHeader = new Janus.Windows.EditControls.UIGroupBox();
            this.ultraNavigator1 = new MGS.Infra.UI.Controls.UltraNavigator();
            this.grpSearch = new Janus.Windows.EditControls.UIGroupBox();
            this.lblSearchCaption = new MGS.Infra.UI.Controls.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
            this.grpContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSearch)).BeginInit();
            this.grpSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpContent
            // 
            this.grpContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.grpContent.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.grpContent.Controls.Add(this.grpDetails);
            this.grpContent.Controls.Add(this.buttonBar1);
            this.grpContent.Location = new System.Drawing.Point(3, 198);
            this.grpContent.Name = "grpContent";
            this.grpContent.Size = new System.Drawing.Size(897, 393);
            this.grpContent.TabIndex = 0;
            // 
            // grpDetails
            // 
            this.grpDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDetails.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.grpDetails.Location = new System.Drawing.Point(0, 3);
            this.grpDetails.Name = "grpDetails";
            this.grpDetails.Size = new System.Drawing.Size(762, 386);
            this.grpDetails.TabIndex = 1;
            this.grpDetails.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // buttonBar1
            // 
            this.buttonBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            buttonBarGroup3.Key = "Group1";
            buttonBarGroup3.Text = "New Group";
            this.buttonBar1.Groups.AddRange(new Janus.Windows.ButtonBar.ButtonBarGroup[] {
            buttonBarGroup3});
            this.buttonBar1.Location = new System.Drawing.Point(768, 3);
            this.buttonBar1.Name = "buttonBar1";
            this.buttonBar1.Size = new System.Drawing.Size(129, 386);
            this.buttonBar1.TabIndex = 0;
            this.buttonBar1.Text = "buttonBar1";
            this.buttonBar1.VisualStyle = Janus.Windows.ButtonBar.VisualStyle.Office2003;
            this.buttonBar1.ItemSelected += new System.EventHandler(this.buttonBar1_ItemSelected);
            // 
            // grpHeader
            // 
            this.grpHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpHeader.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.grpHeader.Location = new System.Drawing.Point(3, 57);
            this.grpHeader.Name = "grpHeader";
            this.grpHeader.Size = new System.Drawing.Size(898, 138);
            this.grpHeader.TabIndex = 1;
            this.grpHeader.Click += new System.EventHandler(this.grpHeader_Click);
            // 
            // ultraNavigator1
            // 
            this.ultraNavigator1.AddPermissionName = "";
            this.ultraNavigator1.AllowAdd = true;
            this.ultraNavigator1.AllowDelete = true;
            this.ultraNavigator1.AllowEdit = true;
            this.ultraNavigator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraNavigator1.BackColor = System.Drawing.Color.Transparent;
            this.ultraNavigator1.BindingManager = null;
            this.ultraNavigator1.DeletePermissionName = "";
            this.ultraNavigator1.ExtendedNavigator = null;
            this.ultraNavigator1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ultraNavigator1.Location = new System.Drawing.Point(431, 597);
            this.ultraNavigator1.Name = "ultraNavigator1";
            this.ultraNavigator1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ultraNavigator1.SelfSecuritySupport = true;
            this.ultraNavigator1.ShowEditor = true;
            this.ultraNavigator1.ShowNavigation = true;
            this.ultraNavigator1.Size = new System.Drawing.Size(469, 27);
            this.ultraNavigator1.TabIndex = 2;
            this.ultraNavigator1.UpdatePermissionName = "";
            // 
            // grpSearch
            // 
            this.grpSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSearch.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.grpSearch.BackgroundStyle = Janus.Windows.EditControls.BackgroundStyle.TextBoxLabelItemGroup;
            this.grpSearch.Controls.Add(this.lblSearchCaption);
            this.grpSearch.Location = new System.Drawing.Point(3, 4);
            this.grpSearch.Name = "grpSearch";
            this.grpSearch.Size = new System.Drawing.Size(897, 47);
            this.grpSearch.TabIndex = 3;
            this.grpSearch.Text = "جستجو";
            // 
            // lblSearchCaption
            // 
            this.lblSearchCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSearchCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblSearchCaption.DataMember = "";
            this.lblSearchCaption.DefaultValue = "";
            this.lblSearchCaption.FarsiName = "";
            this.lblSearchCaption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSearchCaption.Location = new System.Drawing.Point(725, 20);
            this.lblSearchCaption.Name = "lblSearchCaption";
            this.lblSearchCaption.Resetable = false;
            this.lblSearchCaption.Size = new System.Drawing.Size(161, 17);
            this.lblSearchCaption.TabIndex = 33;
            // 
            // BaseFormMultiPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(902, 628);
            this.Controls.Add(this.grpSearch);
            this.Controls.Add(this.ultraNavigator1);
            this.Controls.Add(this.grpHeader);
            this.Controls.Add(this.grpContent);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "BaseFormMultiPage";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Load += new System.EventHandler(this.BaseForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BaseFormMultiPage_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
            this.grpContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSearch)).EndInit();
            this.grpSearch.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Describes one detail page: its UserControl instance, held in CtrlType, the button caption in
    /// CtrlText and the lookup key in CtrlName.
    /// </summary>
    public class CtrlEntity
    {
        private UserControl _CtrlType;
        private string _CtrlText;
        private string _CtrlName;
        /// <summary>
        /// -1 means no image, and SetButtenBar then leaves that index unset.
        /// </summary>
        private int _LargeImageIndex = -1;
        private int _SmallImageIndex = -1;

        /// <summary>
        /// The overloads differ only in which image indexes they set; any index that is left out
        /// stays -1.
        /// </summary>
        public CtrlEntity(UserControl  m_CtrlType, string CtrlName, string CtrlText)
        {
            _CtrlType = m_CtrlType;
            _CtrlText = CtrlText;
            _CtrlName = CtrlName;
        }

        public CtrlEntity(UserControl m_CtrlType, string CtrlName, string CtrlText, int largeImageIndex)
        {
            _CtrlType = m_CtrlType;
            _CtrlText = CtrlText;
            _CtrlName = CtrlName;
            _LargeImageIndex = largeImageIndex;

        }

        public CtrlEntity(UserControl m_CtrlType, string CtrlName, string CtrlText, int largeImageIndex, int smallImageIndex)
        {
            _CtrlType = m_CtrlType;
            _CtrlText = CtrlText;
            _CtrlName = CtrlName;
            _LargeImageIndex = largeImageIndex;
            _SmallImageIndex = smallImageIndex;

        }

        public UserControl  CtrlType
        {
            get { return _CtrlType; }
            set { _CtrlType = value; }
        }

        public string CtrlText
        {
            get { return _CtrlText; }
            set { _CtrlText = value; }
        }

        public string CtrlName
        {
            get { return _CtrlName; }
            set { _CtrlName = value; }
        }

        public int LargeImageIndex
        {
            get { return _LargeImageIndex; }
            set { _LargeImageIndex = value; }
        }

        public int SmallImageIndex
        {
            get { return _SmallImageIndex; }
            set { _SmallImageIndex = value; }
        }

    }
}
