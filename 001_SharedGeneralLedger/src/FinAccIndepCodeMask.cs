/*
 * A Windows Forms user control for entering an independent financial code in a masked edit box,
 * with a "..." button or the F7 key opening a selection dialog. The currently chosen record is
 * kept as a DataRow in drIndepInfo. The Text setter, SetValue and the dialog all replace that row,
 * and IndepCode, IndepName and GetValue read from it. Data binding goes through IControl: SetValue
 * takes a record ID and looks the row up through the business facade layer, GetValue hands that ID
 * back, and Reset clears both the box and the row. The text getters read the box, while IndepCode
 * reads the held row, so the two can differ after the user edits the box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using MGS.Infra.UI;
using MGS.Infra.UI.Controls;
using Dalvonor.Treasury.Data.Base;
using MGS.Infra.Tiers;
using MGS.Data;
using Dalvonor.Treasury.BizFacadeLayer;
using MGS.Infra.UI.Messages;

namespace Dalvonor.QUARERIO.SharedGeneralLedger
{
    /// <summary>
    /// Summary description for FinAccIndepCodeMask.
    /// </summary>
    public class FinAccIndepCodeMask : System.Windows.Forms.UserControl, IControl
    {
        /// <summary>
        /// The designer gives this box the placeholder mask " ", and only SetControlMask replaces
        /// it with a mask derived from the account system's level count.
        /// </summary>
        private MGS.Infra.UI.Controls.MaskedEditBox maskedEditBox;

        private System.ComponentModel.IContainer components = null;


        #region Private Members

        private FinAccSystemInfo finAccSysInfo;

        private bool _Required;
        private string _FarsiName;
        private bool _Resetable;
        private string _DataMember;
        private ControlFocusStyle _FocusStyle;
        private ErrorProvider _errProvider;
        private KeyboardLanguages _language;
        private PromptProvider _promptProvider;
        private string _DefaultValue;
        /// <summary>
        /// The selected independent-code record. Null means nothing is selected, and then GetValue
        /// returns DBNull while IndepCode and IndepName return an empty string.
        /// </summary>
        private DataRow drIndepInfo = null;

        private bool _SelfSecuritySupport;
        private string _SelfSecuritySection;

        #endregion

        /// <summary>
        /// Sits 18 pixels wide at the left edge, and the edit box fills the rest of the control's
        /// width.
        /// </summary>
        private Janus.Windows.EditControls.UIButton btnShowFinAccCodes;

        #region  Constructor

        public FinAccIndepCodeMask()
        {
            _Required = false;
            _FarsiName = "";
            _Resetable = false;
            _DataMember = "";
            _DefaultValue = "";
            drIndepInfo = null;

            _language = KeyboardLanguages.Farsi;
            _FocusStyle = ControlFocusStyle.Colored;
            InitializeComponent();
            _promptProvider = new PromptProvider(this);

        }

        /// <summary>
        /// Re-raises keys typed into the inner box as this control's own KeyDown, so forms handling
        /// keys on this control also see them.
        /// </summary>
        private void maskedEditBox_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        /// <summary>
        /// Leaves the current mask unchanged when no account system info is held.
        /// </summary>
        public void SetControlMask()
{
            MakeAccSysInfo();
            if (finAccSysInfo == null) return;
            this.maskedEditBox.Mask = finAccSysInfo.GetMask(finAccSysInfo.LevelCount, true);

}

        /// <summary>
        /// F7 is checked on key up and opens the same selection dialog as the button.
        /// </summary>
        private void maskedEditBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F7)
                ShowDialog();
        }

        private void btnShowFinAccCodes_Click(object sender, System.EventArgs e)
        {
            ShowDialog();

        }
        /// <summary>
        /// Passes the held row into the dialog as its current selection. Only an OK result replaces
        /// the row, so cancelling leaves both the row and the box text as they were, and an OK with
        /// no row clears the box.
        /// </summary>
        private void ShowDialog()
        {
            FinAccSelectIndepAcc frmSelectAccCode = new FinAccSelectIndepAcc();

            frmSelectAccCode.SelectedRow = drIndepInfo;
            if (frmSelectAccCode.ShowDialog() == DialogResult.OK)
            {
                drIndepInfo = frmSelectAccCode.SelectedRow;
                if (drIndepInfo == null)
                {
                    maskedEditBox.Text = "";
                }
                else
                {
                    // Lays the raw code into the mask's editable positions, so mask "00-000" with
                    // code "12345" displays as "12-345". Unfilled positions show as '_' and are
                    // turned into spaces.
                    MaskedTextProvider oMaskedTextProvider = new MaskedTextProvider(this.maskedEditBox.Mask);
                    string strIndepCode = drIndepInfo[FinAccIndependentCodesTableBase.FinInDepCode.ColumnName].ToString();
                    oMaskedTextProvider.Set(strIndepCode);
                    string AccCode = oMaskedTextProvider.ToDisplayString();
                    AccCode = AccCode.Replace('_', ' ');
                    maskedEditBox.Text = AccCode;
                    maskedEditBox.Text = strIndepCode;
                    maskedEditBox.Focus();
                }

            }
        }

        private void MakeAccSysInfo()
        {
            if (this.finAccSysInfo == null)
            {
            }
        }


        /// <summary>
        /// Assigns the lookup result to drIndepInfo even when it is null, so a failed lookup also
        /// drops any previously held record. Returns true only when a row was found.
        /// </summary>
        private bool LoadThisCodeInfo(string strCode)
        {
            FinAccIndependentCodesBFL finInDepCodeBFL = new FinAccIndependentCodesBFL();
            DataRow dr = finInDepCodeBFL.GetByIndepCode(strCode);
            this.drIndepInfo = dr;
            if (dr != null)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Public Methods And Properties

        #region "Code Method And Properties"
        /// <summary>
        /// The getter returns whatever is in the box. The setter writes the box only when the code
        /// exists, and otherwise shows a prompt message while the box keeps its old text and the
        /// held row becomes null.
        /// </summary>
        public string Text
        {
            get { return this.maskedEditBox.Text; }
            set
            {
                if (LoadThisCodeInfo(value))
                    this.maskedEditBox.Text = value;
                else
                    this._promptProvider.Prompt = "نامعتبر";

            }
        }
        /// <summary>
        /// کد حساب همراه با خطوط تیره
        /// </summary>
        public string TextWithMask
        {
            // Removes spaces left by unfilled mask positions, then collapses runs of dashes. For
            // example, "12 - -345" becomes "12--345" and then "12-345". A loop is needed because a
            // single Replace turns "---" into "--".
            get
            {
                string strRes = "";
                strRes = this.maskedEditBox.Text;

                strRes = strRes.Replace(" ", "");
                while (strRes.Contains("--"))
                    strRes = strRes.Replace("--", "-");

                return strRes;
            }
            set
            {
                if (IsValidCode(value))
                    this.maskedEditBox.Text = value;
            }
        }
        
        /// <summary>
        /// کد حساب همراه بدون خطوط تیره
        /// </summary>
        public string TextWithOutMask
        {
            // Strips only dashes, so "12-345" gives "12345", but spaces from unfilled positions
            // stay in the result.
            get
            {
                string strFinCode = this.maskedEditBox.Text;
                strFinCode = strFinCode.Replace("-", "");
                return strFinCode;
            }
            set
            {
                if (IsValidCodeWithOutMask(value))
                {
                    // Fits the undashed code into the current mask. ToString keeps the literal
                    // characters, so the box gets the dashed form.
                    MaskedTextProvider oMaskedTextProvider = new MaskedTextProvider(this.maskedEditBox.Mask);
                    oMaskedTextProvider.Set(value);
                    this.maskedEditBox.Text = oMaskedTextProvider.ToString();
                }
            }
        }
        public bool IsValidCodeWithOutMask(string FinCode)
        {
            bool bCode = true;
            return bCode;
        }
        public bool IsValidCode(string FinCode)
        {
            bool bCode = true;
            return bCode;
        }
        /// <summary>
        /// Comes from the held record, not from the box text.
        /// </summary>
        public string IndepCode
        {
            get
            {
                if (drIndepInfo != null)
                    return drIndepInfo[FinAccIndependentCodesTableBase.FinInDepCode.ColumnName].ToString();
                else
                    return "";
            }
        }//IndepCode

        public string IndepName
        {
            get
            {
                if (drIndepInfo != null)
                    return drIndepInfo[FinAccIndependentCodesTableBase.FinInDepFarsiName.ColumnName].ToString();
                else
                    return "";
            }
        }//IndepName

        /// <summary>
        /// Together with SelfSecutiySection, read once in the Load handler to decide whether the
        /// control is shown.
        /// </summary>
        public bool SelfSecutiySupport
        {
            get { return this._SelfSecuritySupport; }
            set { this._SelfSecuritySupport = value; }
        }

        public string SelfSecutiySection
        {
            get { return this._SelfSecuritySection; }
            set { this._SelfSecuritySection = value; }
        }

        #endregion

        /// <summary>
        /// If is true the control is mandatory</summary>
        [DefaultValue(false)]
        public bool Required
        {
            get
            {
                return _Required;
            }
            set
            {
                _Required = value;
                this._promptProvider.MandatorySign = _promptProvider.MandatorySign;
            }
        }

        /// <summary>
        /// The name of this control in message box </summary>
        public string FarsiName
        {
            get
            {
                return _FarsiName;
            }
            set
            {
                _FarsiName = value;
            }
        }

        /// <summary>
        /// If it's true the control will get focus after saving the record</summary>
        [DefaultValue(false)]
        public bool Resetable
        {
            get
            {
                return _Resetable;
            }
            set
            {
                _Resetable = value;
            }
        }

        /// <summary>
        /// The name of the data field binded to the control </summary>
        public string DataMember
        {
            get
            {
                return _DataMember;
            }
            set { _DataMember = value; }

        }

        #region IControl Members

        /// <summary>
        /// Give value to the control</summary>
        /// <param name="value">A value which contain by the data field</param>
        void IControl.SetValue(object value)
        {
            // Null or DBNull puts the default value in the box and drops the held record.
            if (value == null || value == System.DBNull.Value)
            {
                this.maskedEditBox.Text = this._DefaultValue;
                this.drIndepInfo = null;
                return;
            }
            FinAccIndependentCodesBFL oFinAccIndependentCode = new FinAccIndependentCodesBFL();
            // The value is the record's ID, not its code, and it goes into the first column of an
            // identity built on the ID column.
            Identity oIdntity = new Identity(FinAccIndependentCodesTableBase.FinAccIndependentID);
            oIdntity.Columns[0].Value = value;
            DataRow dr = (DataRow)oFinAccIndependentCode.GetByID(oIdntity);
            this.drIndepInfo = dr;
            // When no record matches, the row becomes null but the box keeps its previous text.
            if (dr != null)
                this.maskedEditBox.Text = this.IndepCode;

        }

        /// <summary>
        /// Get the value from the control</summary>
        /// <returns>The value which contain by the data field</returns>
        object IControl.GetValue()
        {
            // Returns the ID column of the held row, which is the same kind of value SetValue
            // takes, so a bound field round-trips through the row rather than through the box
            // text.
            if (drIndepInfo != null)
                return drIndepInfo[FinAccIndependentCodesTableBase.FinAccIndependentID.ColumnName];
            else
                return System.DBNull.Value;
        }

        /// <summary>
        /// Clear the value in the control</summary>
        void IControl.Reset()
        {
            // Same result as SetValue with null: default text and no held record.
            this.maskedEditBox.Text = this._DefaultValue;
            this.drIndepInfo = null;
        }

        /// <summary>
        /// Show style of control focus.</summary>
        public ControlFocusStyle FocusStyle
        {
            get
            {
                return _FocusStyle;
            }
            set { _FocusStyle = value; }
        }

        /// <summary>
        /// Clear error icon from control</summary>
        public void ClearError()
        {
        }

        /// <summary>
        /// Put error icon to screen</summary>
        /// <param name="message">message that will show with error provider</param>
        public void SetError(string message)
        {
        }

        /// <summary>
        /// Lock or unlock the control for editting.</summary>
        bool IControl.EditLock
        {
            get
            {
                return this.maskedEditBox.ReadOnly;
            }
            set
            {
                // Saves the back color before changing ReadOnly and restores it afterwards, so
                // locking keeps the color from before the change. The button is disabled while
                // locked.
                Color cl = this.maskedEditBox.BackColor;
                this.maskedEditBox.ReadOnly = value;
                this.maskedEditBox.BackColor = cl;
                this.btnShowFinAccCodes.Enabled = !value;
            }
        }

        /// <summary>
        /// Select next control of this.</summary>
        void IControl.Select()
        {
            base.Select();
        }

        /// <summary>
        /// Language which is automaticly set when control get focus.</summary>
        [DefaultValue(KeyboardLanguages.Farsi)]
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

        #endregion


        /// <summary>
        /// Runs only at run time. When self security is on, visibility follows the user's
        /// permission for the configured section, so the designer never hides the control.
        /// </summary>
        private void FinAccIndepCodeMask_Load(object sender, System.EventArgs e)
        {
            if (!base.DesignMode)
                if (_SelfSecuritySupport)
                {
                    this.Visible = GeneralLedgerMain.HaveUserPermition(this._SelfSecuritySection, false);
                }
        }
        /// <summary>
        /// Sends focus into the inner edit box rather than the container control, so typing goes
        /// straight to the code.
        /// </summary>
        public void Focus()
        {
            this.maskedEditBox.Focus();
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components created in InitializeComponent, such as the edit box, are disposed
            // through the container only when disposing is true.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
           
            this.maskedEditBox = new MGS.Infra.UI.Controls.MaskedEditBox(this.components);
            this.btnShowFinAccCodes = new Janus.Windows.EditControls.UIButton();
            this.SuspendLayout();
            // 
            // maskedEditBox
            // 
            this.maskedEditBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.maskedEditBox.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.maskedEditBox.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.maskedEditBox.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.maskedEditBox.DataMember = "";
            this.maskedEditBox.DefaultValue = "";
            this.maskedEditBox.FarsiName = "";
            this.maskedEditBox.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Colored;
            this.maskedEditBox.Language = MGS.Infra.UI.KeyboardLanguages.English;
            this.maskedEditBox.Location = new System.Drawing.Point(18, 0);
            this.maskedEditBox.Mask = " ";
            this.maskedEditBox.Name = "maskedEditBox";
            this.maskedEditBox.Resetable = true;
            this.maskedEditBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.maskedEditBox.Size = new System.Drawing.Size(100, 21);
            this.maskedEditBox.TabIndex = 0;
            this.maskedEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.maskedEditBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.maskedEditBox_KeyUp);
            this.maskedEditBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.maskedEditBox_KeyDown);
            // 
            // btnShowFinAccCodes
            // 
            this.btnShowFinAccCodes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShowFinAccCodes.Location = new System.Drawing.Point(0, 0);
            this.btnShowFinAccCodes.Name = "btnShowFinAccCodes";
            this.btnShowFinAccCodes.Size = new System.Drawing.Size(18, 21);
            this.btnShowFinAccCodes.TabIndex = 1;
            this.btnShowFinAccCodes.Text = "...";
            btnShowFinAccCodes.VisualStyle = Janus.Windows.UI.VisualStyle.ExtendOffice2007;
            this.btnShowFinAccCodes.Click += new System.EventHandler(this.btnShowFinAccCodes_Click);
            // 
            // FinAccIndepCodeMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.maskedEditBox);
            
            this.Controls.Add(this.btnShowFinAccCodes);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
            this.Name = "FinAccIndepCodeMask";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(118, 21);
            this.Load += new System.EventHandler(this.FinAccIndepCodeMask_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Maps the interface's Visible straight onto the control's own visibility, the same
        /// property the Load handler sets from the permission check.
        /// </summary>
        bool IControl.Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }
    }
}
