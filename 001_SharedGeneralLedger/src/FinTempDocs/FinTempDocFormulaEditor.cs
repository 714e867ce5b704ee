/*
 * A Windows Forms control that shows a stored formula in readable form and lets the user replace
 * it through a dialog. The raw formula lives in FormulaValue, and each assignment re-renders
 * txtMain by swapping every @Param_ token for its field description in brackets, looked up in
 * DtAllFields. DtAllFields is loaded from FinEntityInfoFieldsBFL, filtered by FinEntityID,
 * FinEntityItemID and FormulaType, and reloaded whenever any of those three is set. The IControl
 * members forward to the inner text box, so a host form can bind, validate and reset this control
 * like a plain field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Dalvonor.QUARERIO.SharedGeneralLedger.FinTempDocs
{
    public class FinTempDocFormulaEditor : UserControl, MGS.Infra.UI.IControl
    {
        #region Properties and Variables

        /// <summary>
        /// Field rows for the current entity, item and formula type; null until the first fetch and
        /// replaced wholesale by each later fetch.
        /// </summary>
        private DataTable DtAllFields = null;
        private string _FormulaValue = string.Empty;
        private FormulaTypes _FormulaType = FormulaTypes.Desc;
        private long _FinEntityID = 0;
        private long _FinEntityItemID = 0;
        MGS.Infra.UI.Controls.TextBox txtMain;
        private Button btnEdit;

        /// <summary>
        /// Only Desc (3) and Price (4) get a field-type filter in FetchFormulaFields and a decoder
        /// in SetTxtMain; the literals 3 and 4 used there must stay equal to these values.
        /// </summary>
        public enum FormulaTypes { Price = 4, Desc = 3, GroupField = 1, CriteriaField = 2, Acc = 5, Center = 6 }

        #region Infra IControl Properties and Methods

        [System.ComponentModel.DefaultValue(false)]
        public bool Required
        {
            get { return txtMain.Required; }
            set { txtMain.Required = value; }
        }

        public string FarsiName
        {
            get { return txtMain.FarsiName; }
            set { txtMain.FarsiName = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool Resetable
        {
            get { return txtMain.Resetable; }
            set { txtMain.Resetable = value; }
        }

        public string DataMember
        {
            get { return txtMain.DataMember; }
            set { txtMain.DataMember = value; }
        }

        void MGS.Infra.UI.IControl.SetValue(object value)
        {
            if (value != null && value != DBNull.Value)
                FormulaValue = value.ToString();
            else
                FormulaValue = string.Empty;
        }

        object MGS.Infra.UI.IControl.GetValue()
        {
            return FormulaValue;
        }

        void MGS.Infra.UI.IControl.Reset()
        {
            FormulaValue = string.Empty;
        }

        public MGS.Infra.UI.ControlFocusStyle FocusStyle
        {
            get { return txtMain.FocusStyle; }
            set { txtMain.FocusStyle = value; }
        }

        public void ClearError()
        {
            txtMain.ClearError();
        }

        public void SetError(string message)
        {
            txtMain.SetError(message);
        }

        /// <summary>
        /// Locking disables only btnEdit, so an edit-locked control cannot open the dialog; the
        /// inner text box is locked separately in the constructor.
        /// </summary>
        bool MGS.Infra.UI.IControl.EditLock
        {
            get { return !btnEdit.Enabled; }
            set { btnEdit.Enabled = !value; }
        }

        /// <summary>
        /// Calls the inherited Control.Select rather than this explicit member, so it does not
        /// recurse.
        /// </summary>
        void MGS.Infra.UI.IControl.Select()
        {
            this.Select();
        }

        [System.ComponentModel.DefaultValue(MGS.Infra.UI.KeyboardLanguages.FarsiOnRightToLeft)]
        public MGS.Infra.UI.KeyboardLanguages Language
        {
            get { return txtMain.Language; }
            set { txtMain.Language = value; }
        }

        public void Focus()
        {
            txtMain.Focus();
        }

        #endregion

        #region FinTempDocFormulaEditor Properties and Methods

        public string FormulaValue
        {
            get
            {
                return _FormulaValue;
            }
            set
            {
                // Set FormulaType, FinEntityID and FinEntityItemID before this, because SetTxtMain
                // fetches only while DtAllFields is null and otherwise decodes against the table
                // loaded last.
                _FormulaValue = value;
                SetTxtMain();
            }
        }

        public FormulaTypes FormulaType
        {
            get
            {
                return _FormulaType;
            }
            set
            {
                _FormulaType = value;
                // Each of the three setters runs its own query, so setting all three costs three
                // fetches; txtMain is not re-rendered until FormulaValue is set again.
                FetchFormulaFields();
            }
        }

        public long FinEntityID
        {
            get
            {
                return _FinEntityID;
            }
            set
            {
                _FinEntityID = value;
                FetchFormulaFields();
            }
        }

        public long FinEntityItemID
        {
            get
            {
                return _FinEntityItemID;
            }
            set
            {
                _FinEntityItemID = value;
                FetchFormulaFields();
            }
        }

        public string FormulaText
        {
            get
            {
                return this.txtMain.Text;
            }
        }

        private void SetTxtMain()
        {
            if (DtAllFields == null)
                FetchFormulaFields();
            // Other formula types leave txtMain.Text unchanged.
            if (FormulaType == FormulaTypes.Desc)
                txtMain.Text = DecodeDescFormula(FormulaValue);
            else if (FormulaType == FormulaTypes.Price)
                txtMain.Text = DecodePriceFormula(FormulaValue);
        }

        private string DecodeDescFormula(string descFormula)
        {
            // N'Total ' + @Param_12 reduces to Total, a few spaces and @Param_12 before the tokens
            // are replaced.
            descFormula = descFormula.Replace("N'", "");
            descFormula = descFormula.Replace("n'", "");
            descFormula = descFormula.Replace("'", "");
            descFormula = descFormula.Replace("+", "");

            List<string> lstParams = GetFormulaFieldParams(descFormula);
            for (int cnt = 0; cnt < lstParams.Count; cnt++)
            {
                // The id keeps any trailing space from the token, which Convert.ToInt64 accepts as
                // surrounding white space.
                string id = lstParams[cnt].Replace("@Param_", "");
                string replaceStr = string.Format("[{0}]", GetFieldDesc(id));
                // Replace swaps every occurrence, so a repeated token is fully handled on its
                // first pass and later duplicates find nothing left.
                descFormula = descFormula.Replace(lstParams[cnt], replaceStr);
            }

            return descFormula;
        }

        /// <summary>
        /// Same steps as DecodeDescFormula except that + signs stay in the displayed price formula.
        /// </summary>
        private string DecodePriceFormula(string priceFormula)
        {
            priceFormula = priceFormula.Replace("N'", "");
            priceFormula = priceFormula.Replace("n'", "");
            priceFormula = priceFormula.Replace("'", "");

            List<string> lstParams = GetFormulaFieldParams(priceFormula);
            for (int cnt = 0; cnt < lstParams.Count; cnt++)
            {
                string id = lstParams[cnt].Replace("@Param_", "");
                string replaceStr = string.Format("[{0}]", GetFieldDesc(id));
                priceFormula = priceFormula.Replace(lstParams[cnt], replaceStr);
            }

            return priceFormula;
        }

        private List<string> GetFormulaFieldParams(string formula)
        {
            List<string> retList = new List<string>();

            int start = 0;
            int pos = 0;
            int space = 0;

            if (formula.Length > 0)
            {
                while (start >= 0 && start < formula.Length && pos >= 0)
                {
                    pos = formula.IndexOf("@Param_", start);
                    if (pos >= 0)
                    {
                        space = formula.IndexOf(" ", pos);
                        if (space < 0)
                            space = formula.Length - 1;
                        retList.Add(formula.Substring(pos, space - pos + 1));
                        start = space + 1;
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// Linear search on the numeric FinEntityFieldID; an unmatched id returns an empty string,
        /// which shows as [].
        /// </summary>
        private string GetFieldDesc(object fieldID)
        {
            for (int cnt = 0; cnt < DtAllFields.Rows.Count; cnt++)
            {
                if (Convert.ToInt64(DtAllFields.Rows[cnt][Dalvonor.QUARERIO.CLRCommon.FinEntityInfo.Common.FinEntityInfoFieldsColumns.FinEntityFieldID.ToString()]) == Convert.ToInt64(fieldID))
                    return DtAllFields.Rows[cnt][Dalvonor.QUARERIO.CLRCommon.FinEntityInfo.Common.FinEntityInfoFieldsColumns.FinEntityFieldDesc.ToString()].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// A positive FinEntityItemID adds an equality filter, while zero or less matches rows
        /// whose item ID is NULL; types other than Desc and Price load every field type. For
        /// example, entity 7, item 0 and Price give ID = 7 AND item IS NULL AND type = 4.
        /// </summary>
        private void FetchFormulaFields()
        {
            Dalvonor.Treasury.BizFacadeLayer.FinEntityInfoFieldsBFL fieldsBFL = new Treasury.BizFacadeLayer.FinEntityInfoFieldsBFL();

            MGS.Data.Criteria cri = MGS.Data.Criteria.EqualCriteria(Dalvonor.Treasury.Data.Base.FinEntityInfoFieldsTableBase.FinEntityID.ColumnName, FinEntityID);
            if (FinEntityItemID > 0)
            {
                cri = MGS.Data.Criteria.AndCriteria(cri, MGS.Data.Criteria.EqualCriteria(Dalvonor.Treasury.Data.Base.FinEntityInfoFieldsTableBase.FinEntityItemID.ColumnName, FinEntityItemID));
            }
            else
            {
                cri = MGS.Data.Criteria.AndCriteria(cri, MGS.Data.Criteria.IsNullCriteria(Dalvonor.Treasury.Data.Base.FinEntityInfoFieldsTableBase.FinEntityItemID.ColumnName));
            }
            if (FormulaType == FormulaTypes.Desc)
            {
                cri = MGS.Data.Criteria.AndCriteria(cri, MGS.Data.Criteria.EqualCriteria(Dalvonor.Treasury.Data.Base.FinEntityInfoFieldsTableBase.FinEntityFieldType.ColumnName, 3));
            }
            else if (FormulaType == FormulaTypes.Price)
            {
                cri = MGS.Data.Criteria.AndCriteria(cri, MGS.Data.Criteria.EqualCriteria(Dalvonor.Treasury.Data.Base.FinEntityInfoFieldsTableBase.FinEntityFieldType.ColumnName, 4));
            }
            DtAllFields = (DataTable)fieldsBFL.GetByCriteria(cri);
        }

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// The dialog receives the field table and both the raw and the displayed formula; only OK
        /// writes back, and that write re-renders txtMain through the FormulaValue setter.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (DtAllFields == null)
                FetchFormulaFields();
            FinTempDocFormulaEditorForm a = new FinTempDocFormulaEditorForm(DtAllFields, FormulaType, FormulaValue, FormulaText);
            a.Location = GeneralModules.CalculateFormPosition(this, a, 0, 20);
            if (a.ShowDialog() == DialogResult.OK)
            {
                this.FormulaValue = a.FormulaValue;
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The inner text box is edit-locked here, while the control's own EditLock governs
        /// btnEdit.
        /// </summary>
        public FinTempDocFormulaEditor()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            ((MGS.Infra.UI.IControl)this.txtMain).EditLock = true;
        }

        /// <summary> 
        /// Clean up any resources being used.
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

        private void InitializeComponent()
        {
            this.txtMain = new MGS.Infra.UI.Controls.TextBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtMain
            // 
            this.txtMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtMain.BackColor = System.Drawing.SystemColors.Control;
            this.txtMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMain.DataFormat = null;
            this.txtMain.DataMember = "";
            this.txtMain.DefaultValue = "";
            this.txtMain.FarsiName = "";
            this.txtMain.FocusStyle = MGS.Infra.UI.ControlFocusStyle.SingleRow;
            this.txtMain.Location = new System.Drawing.Point(24, 1);
            this.txtMain.MaxLength = 20;
            this.txtMain.Name = "txtMain";
            this.txtMain.Resetable = true;
            this.txtMain.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMain.Size = new System.Drawing.Size(218, 20);
            this.txtMain.TabIndex = 8;
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEdit.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Location = new System.Drawing.Point(0, 1);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(23, 21);
            this.btnEdit.TabIndex = 9;
            this.btnEdit.Text = "...";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // FinTempDocFormulaEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.txtMain);
            this.Name = "FinTempDocFormulaEditor";
            this.Size = new System.Drawing.Size(254, 22);
            this.ResumeLayout(false);

        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region IControl Members


        /// <summary>
        /// Forwards to the control's own Visible rather than to txtMain, so it shows or hides both
        /// the text box and the button.
        /// </summary>
        bool MGS.Infra.UI.IControl.Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        #endregion
        #endregion
    }
}
