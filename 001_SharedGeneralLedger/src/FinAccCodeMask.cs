/*
 * Wraps a masked text box and a "..." button into one control for entering a financial account
 * code, and implements IControl so forms can bind it by account ID. Typing, the button or F7/F8/F9
 * fills the box, either directly or from a FinAccSelectAcc dialog. The finAccItem field caches the
 * account record for the current text. The text-changed handler drops that cache when the text
 * stops matching it, and FinAccItem reloads it on the next read. IControl.SetValue and the
 * CompleteCode setter both reset the cache and the text first, then fill them from a database
 * lookup.
 */
#region UsingDirectives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.EditControls;
using MGS.Infra.UI.Controls;
using MGS.Data;
using MGS.Infra.UI;
using System.Drawing;
using System.Data;

using Dalvonor.Treasury.Data.Base;
using Dalvonor.Treasury.BizFacadeLayer;

#endregion

namespace Dalvonor.QUARERIO.SharedGeneralLedger
{
    public class FinAccCodeMask : UserControl , IControl
    {
        /// <summary>
        /// Supplies the level count and mask for SetControlMask; while it is null, SetControlMask
        /// leaves the mask as it is.
        /// </summary>
        FinAccSystemInfo finAccSysInfo;

        /// <summary>
        /// Zero means use every level the account system defines; any other value is taken as the
        /// level count to mask and select to.
        /// </summary>
        private int maskType = 0;

        public FinAccCodeMask()
        {
            InitializeComponent();
            _promptProvider = new PromptProvider(this);
        }

        public int MaskType
        {
            get { return maskType; }
            set { maskType = value; }
        }
        
        private bool hasLastLevelSearchOption=true;

        public bool HasLastLevelSearchOption
        {
            get { return hasLastLevelSearchOption; }
            set { hasLastLevelSearchOption = value; }
        }

        /// <summary>
        /// One shared instance, so callers holding it see its CompleteCode updated on every read of
        /// Levels.
        /// </summary>
        FinAccCodePartInfos levels = new FinAccCodePartInfos();
        public FinAccCodePartInfos Levels
        {
            get 
            {
                // Refreshed from the box on each read, so the returned parts always reflect the
                // current normalized text.
                levels.CompleteCode = this.TextWithMask;
                return levels; 
            }
        }
        
        public void SetControlMask()
        {
            MakeAccSysInfo();

            if (finAccSysInfo == null)
                return;

            int accLevel = 0;
            // Example: with five levels defined, maskType 0 asks GetMask for 5 levels, while
            // maskType 2 asks for 2.
            if (maskType == 0)
                accLevel = finAccSysInfo.LevelCount;
            else
                accLevel = maskType;

            this.maskedEditBox.Mask = finAccSysInfo.GetMask(accLevel, false);
        }

        
        private void btnShowFinAccCodes_Click(object sender, EventArgs e)
        {
            FinAccSelectAcc.PageName pageViewType = FinAccSelectAcc.PageName.TreeView;

            ShowDialog(pageViewType);
        }

        private void maskedEditBox_KeyUp(object sender, KeyEventArgs e)
        {
            // The dialog opens on the page matching the key: F7 the tree, F8 search by
            // description, F9 search by code.
            if (e.KeyCode == Keys.F7 || e.KeyCode == Keys.F8 || e.KeyCode == Keys.F9)
            {
                FinAccSelectAcc.PageName pageViewType = FinAccSelectAcc.PageName.TreeView;
                switch (e.KeyCode)
                {
                    case Keys.F9:
                        pageViewType = FinAccSelectAcc.PageName.SearchCode;
                        break;
                    case Keys.F8:
                        pageViewType = FinAccSelectAcc.PageName.SearchDesc;
                        break;
                    case Keys.F7:
                        pageViewType = FinAccSelectAcc.PageName.TreeView;
                        break;
                }

                ShowDialog(pageViewType);
            }

            // Runs after any dialog too. When the mask has dashes but the typed text has none, the
            // text is re-fed through MaskedTextProvider so the literals are placed between the
            // characters; with a mask "00-000", typing 12345 becomes 12-345.
            if (!maskedEditBox.Text.Contains("-") && maskedEditBox.Mask.Contains("-") && maskedEditBox.Text.Trim() != "")
            {
                string plainTxt = maskedEditBox.Text;
                MaskedTextProvider mskProvider = new MaskedTextProvider(maskedEditBox.Mask);
                mskProvider.Set(plainTxt);
                maskedEditBox.Text = mskProvider.ToString();
                // The caret is moved to index 1 after the rewrite.
                maskedEditBox.SelectionStart = 1;
            }
        }

        private void ShowDialog(FinAccSelectAcc.PageName pageViewType)
        {
            FinAccSelectAcc finAccSelectAcc = new FinAccSelectAcc();
            
            // The dialog gets the same level limit, current code and last-level option as this
            // control, so it opens positioned on what is typed.
            finAccSelectAcc.LevelType = maskType;
            finAccSelectAcc.CompleteCode = this.TextWithMask;

            finAccSelectAcc.ActivePage = pageViewType;
            finAccSelectAcc.HasLastLevelSearchOption = hasLastLevelSearchOption;
            if (finAccSelectAcc.ShowDialog() == DialogResult.OK)
            {
                // The cache is set before the text. The text-changed handler then compares against
                // the new item, finds a match and keeps it.
                finAccItem = finAccSelectAcc.returnCode;
                this.maskedEditBox.Text = finAccSelectAcc.returnCode.CompleteCode;
            }
        }

        public string TextWithMask
        {
            get
            {
                string ret = "";
                ret = maskedEditBox.Text;

                // Spaces left by unfilled mask positions are removed, and the loop below collapses
                // runs of dashes. For example, "12- 3--45" becomes "12-3--45" and then "12-3-45".
                ret = ret.Replace(" ", "");

                while (ret.Contains("--"))
                    ret = ret.Replace("--", "-");

                return ret;
            }
            set
            {
                if (IsValidCode(value))
                    maskedEditBox.Text = value;
            }
        }

        public string TextWithOutMask
        {
            get 
            {
                string ret = maskedEditBox.Text;
                // Only dashes are removed here, so any spaces from unfilled positions stay in the
                // returned string.
                ret = ret.Replace("-", "");

                return ret;
            }
            set
            {
                if (IsValidCodeWithOutMask(value))
                {
                    MaskedTextProvider mskProvider = new MaskedTextProvider(maskedEditBox.Mask);
                    mskProvider.Set(value);
                    maskedEditBox.Text = mskProvider.ToString();
                }
            }
        }

        FinAccCodeInfo finAccItem;
        public FinAccCodeInfo FinAccItem
        {
            get 
            {
                // Lazy load: the record is looked up by the trimmed text only when nothing is
                // cached. An empty box returns null without a query.
                if (finAccItem == null && maskedEditBox.Text.Trim() != "")
                    finAccItem = GetAccItemInfo(maskedEditBox.Text.Trim());

                return finAccItem; 
            }
            set 
            { 
                finAccItem = value;
                UpdateUI();
            }
        }

        public bool IsValidCode(string FinCode)
        {
            return true;
        }

        public bool IsValidCodeWithOutMask(string FinCode)
        {
            return true;
        }

        public void UpdateUI()
        {
            if (finAccItem != null)
                this.maskedEditBox.Text = finAccItem.CompleteCode;
        }

        private void finAccItem_FinAccChange(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void maskedEditBox_TextChanged(object sender, EventArgs e)
        {
            // Clears the cache whenever the text no longer equals the cached item's code.
            // FinAccItem then re-reads the record for the new text.
            if (finAccItem != null && maskedEditBox.Text.Trim() != finAccItem.CompleteCode.Trim())
            {
                finAccItem = null;
            }
        }

        private FinAccCodeInfo GetAccItemInfo(string strAccCompleteCode)
        {
			
			FinAccCodesBFL fBFL = new FinAccCodesBFL();
            // The returned row is attached even when the lookup finds nothing. Callers check
            // FinAccDataRow, as GetValue and CompleteCode do.
            DataRow drAccItem = fBFL.GetFinAccInfoByCompleteCode(strAccCompleteCode);

            FinAccCodeInfo finCodeItem = new FinAccCodeInfo();
            finCodeItem.FinAccDataRow = drAccItem;

            return finCodeItem;
        }

        private void FinAccCodeMask_GotFocus(object sender, EventArgs e)
        {
            this.maskedEditBox.Focus();
        }

        private void MakeAccSysInfo()
        {
            if (finAccSysInfo == null)
            {
                // مقدار دهی ماسک های حسابداری در هر صفحه که از این کنترل استفاده شده انجام می شود
            }
        }

        #region Required Members

        /// <summary>
        /// Created in the constructor right after InitializeComponent, so the Required setter can
        /// use it.
        /// </summary>
        PromptProvider _promptProvider;

        protected bool _Required = false;
        [System.ComponentModel.DefaultValue(false)]
        public bool Required
        {
            get { return _Required; }
            set 
            { 
                _Required = value;
                _promptProvider.MandatorySign = _promptProvider.MandatorySign;
            }
        }

        protected string _FarsiName = "";
        public string FarsiName
        {
            get { return _FarsiName; }
            set { _FarsiName = value; }
        }

        protected bool _Resetable = false;
        [System.ComponentModel.DefaultValue(false)]
        public bool Resetable
        {
            get { return _Resetable; }
            set { _Resetable = value; }
        }

        protected string _DataMember = "";
        public string DataMember
        {
            get { return _DataMember; }
            set { _DataMember = value; }
        }

        void IControl.SetValue(object value)
        {
            // The cache and box are reset before the lookup. A null, DBNull or unknown ID leaves
            // an empty item and the default text.
            this.finAccItem = new FinAccCodeInfo();
            
            this.maskedEditBox.Text = _DefaultValue;

            if (value != null && value != System.DBNull.Value)
            {
				
				FinAccCodesBFL fBFL = new FinAccCodesBFL();
				// Looks the account up by its ID column and uses the first matching row only.
				DataTable dt = (DataTable)fBFL.GetByCriteria(Criteria.EqualCriteria(FinAccCodesTableBase.FinAccID.ColumnName , value));
                if (dt.Rows.Count > 0)
                {
                    this.finAccItem.FinAccDataRow = dt.Rows[0];
                    this.maskedEditBox.Text = this.finAccItem.CompleteCode;
                }
            }
        }

        object IControl.GetValue()
        {
            // Returns the account ID only when a data row is attached; otherwise it returns
            // DBNull, as after Reset or a failed lookup.
            if (finAccItem != null && this.finAccItem.FinAccDataRow != null)
                return this.finAccItem.FinID;
            else
                return System.DBNull.Value;
        }

        void IControl.Reset()
        {
            this.finAccItem = new FinAccCodeInfo();
            this.maskedEditBox.Text = _DefaultValue;
        }

        protected ControlFocusStyle _FocusStyle = ControlFocusStyle.None;

        public ControlFocusStyle FocusStyle
        {
            get { return _FocusStyle; }
            set { _FocusStyle = value; }
        }

        ErrorProvider _errProvider;
        public void ClearError()
        {
        }

        public void SetError(string message)
        {
        }

        bool IControl.EditLock
        {
            get
            {
                return this.maskedEditBox.ReadOnly;
            }
            set
            {
                // The back color is saved and put back so that toggling ReadOnly keeps the box's
                // color. The browse button is disabled while editing is locked.
                Color oldBackColor = maskedEditBox.BackColor;
                this.maskedEditBox.ReadOnly = value;
                this.maskedEditBox.BackColor = oldBackColor;
                this.btnShowFinAccCodes.Enabled = !value;
            }
        }

        void IControl.Select()
        {
            base.Select();
        }

        KeyboardLanguages _language = KeyboardLanguages.EN;
        [System.ComponentModel.DefaultValue(KeyboardLanguages.EN)]
        public KeyboardLanguages Language
        {
            get
            {
                return _language;
            }
            set
            {
                _language = value;
            }
        }

        #endregion

        private string _SelfSecuritySection = "";
        private bool _SelfSecuritySupport = false;

        public bool SelfSecutiySupport
        {
            get { return _SelfSecuritySupport; }
            set { _SelfSecuritySupport = value; }
        }

        public string SelfSecutiySection
        {
            get { return _SelfSecuritySection; }
            set { _SelfSecuritySection = value; }
        }

        private void FinAccCodeMask_Load(object sender, EventArgs e)
        {
            // The permission check is skipped in the designer. At run time it applies only when
            // self-security is on, and it can hide the whole control.
            if (!this.DesignMode)
                if (_SelfSecuritySupport)
                    this.Visible = GeneralLedgerMain.HaveUserPermition(_SelfSecuritySection, false);
        }

        public string CompleteCode
        {
            get
            {
                // Goes through the FinAccItem property so a code typed but not yet looked up is
                // resolved first. An unmatched code yields an empty string.
                if (FinAccItem != null && FinAccItem.FinAccDataRow != null)
                    return finAccItem.CompleteCode;
                else
                    return string.Empty;
            }
            set
            {
                this.finAccItem = new FinAccCodeInfo();

                this.maskedEditBox.Text = _DefaultValue;

                if (!string.IsNullOrEmpty(value))
                {
                    
                    // Unlike SetValue, this looks the account up by its trimmed complete code.
                    // Only the first row is used, and the box then shows the stored code rather
                    // than the value passed in.
                    DataTable dt = (DataTable)(new FinAccCodesBFL().GetByCriteria(Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, value.Trim())));
                    if (dt.Rows.Count > 0)
                    {
                        this.finAccItem.FinAccDataRow = dt.Rows[0];
                        this.maskedEditBox.Text = this.finAccItem.CompleteCode;
                    }
                }
            }
        }

        bool IControl.Visible { get => this.Visible; set => this.Visible = value; }

        /// <summary>
        /// Text put into the box by Reset, SetValue and the CompleteCode setter before any lookup
        /// result.
        /// </summary>
        protected string _DefaultValue = "";

        /// <summary>
        /// Moves focus to the inner box, which is where keyboard entry happens.
        /// </summary>
        public void Focus()
        {
            maskedEditBox.Focus();
        }

        private void maskedEditBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes keys from the inner box to this control's KeyDown, so handlers attached to
            // the composite control see them.
            OnKeyDown(e);
        }

        #region Component Designer generated code

        private IContainer components = null;
        private MGS.Infra.UI.Controls.MaskedEditBox maskedEditBox;
        private UIButton btnShowFinAccCodes;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 18-pixel button at x 0 and the 100-pixel box at x 18 together fill the 118-pixel
        /// control width. The box's mask starts as a single space until SetControlMask runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.maskedEditBox = new MGS.Infra.UI.Controls.MaskedEditBox(this.components);
            this.btnShowFinAccCodes = new UIButton();
            this.SuspendLayout();
            // 
            // maskedEditBox
            // 
            this.maskedEditBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.maskedEditBox.AutoScrollMargin = new Size(0, 0);
            this.maskedEditBox.AutoScrollMinSize = new Size(0, 0);
            this.maskedEditBox.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.maskedEditBox.DataMember = "";
            this.maskedEditBox.DefaultValue = "";
            this.maskedEditBox.FarsiName = "";
            this.maskedEditBox.FocusStyle = ControlFocusStyle.None;
            this.maskedEditBox.Language = KeyboardLanguages.FA;
            this.maskedEditBox.Location = new Point(18, 0);
            this.maskedEditBox.Mask = " ";
            this.maskedEditBox.Name = "maskedEditBox";
            this.maskedEditBox.Resetable = true;
            this.maskedEditBox.RightToLeft = RightToLeft.No;
            this.maskedEditBox.Size = new Size(100, 21);
            this.maskedEditBox.TabIndex = 2;
            this.maskedEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.maskedEditBox.TextChanged += new EventHandler(this.maskedEditBox_TextChanged);
            this.maskedEditBox.KeyUp += new KeyEventHandler(this.maskedEditBox_KeyUp);
            this.maskedEditBox.KeyDown += new KeyEventHandler(this.maskedEditBox_KeyDown);
            // 
            // btnShowFinAccCodes
            // 
            this.btnShowFinAccCodes.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.btnShowFinAccCodes.Location = new Point(0, 0);
            this.btnShowFinAccCodes.Name = "btnShowFinAccCodes";
            this.btnShowFinAccCodes.Size = new Size(18, 21);
            this.btnShowFinAccCodes.TabIndex = 3;
            this.btnShowFinAccCodes.Text = "...";
            this.btnShowFinAccCodes.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnShowFinAccCodes.Click += new EventHandler(this.btnShowFinAccCodes_Click);
            // 
            // FinAccCodeMask
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.maskedEditBox);
            this.Controls.Add(this.btnShowFinAccCodes);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.Name = "FinAccCodeMask";
            this.Size = new Size(118, 22);
            this.Load += new EventHandler(this.FinAccCodeMask_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
