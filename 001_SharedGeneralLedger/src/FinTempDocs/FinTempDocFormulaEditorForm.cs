/*
 * The form shows the entity's fields by description and the formula in readable text. Fields are
 * inserted as [description] at the caret, and price formulas also get operator buttons. On OK,
 * Encode matches each bracket against the field list and builds the stored value. For a price
 * formula it also checks the result as arithmetic. FormulaValue changes only when Encode succeeds,
 * so a cancelled dialog returns the value it was given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MGS.Infra.UI.Messages;
using MessageBox = MGS.Infra.UI.Messages.MessageBox;
using Common = Dalvonor.QUARERIO.CLRCommon.FinEntityInfo.Common;

namespace Dalvonor.QUARERIO.SharedGeneralLedger.FinTempDocs
{
    // Edits a price or description formula of a voucher template. The user writes the formula with the entity's
    // fields in brackets ([field description]); OK turns it into the stored form that FinTempDocFormulaEditor decodes:
    // each field becomes "@Param_<field ID> ", and a description's texts become N'…' parts joined by +.
    public partial class FinTempDocFormulaEditorForm : Form
    {
        private readonly DataTable _AllFields;
        private readonly FinTempDocFormulaEditor.FormulaTypes _FormulaType;
        private string _FormulaValue;

        public FinTempDocFormulaEditorForm(DataTable allFields, FinTempDocFormulaEditor.FormulaTypes formulaType, string formulaValue, string formulaText)
        {
            InitializeComponent();
            // Null inputs become empty, so the list binds to nothing and every bracketed field is
            // reported as unknown.
            _AllFields = allFields ?? new DataTable();
            _FormulaType = formulaType;
            _FormulaValue = formulaValue ?? string.Empty;

            lstFields.DisplayMember = Common.FinEntityInfoFieldsColumns.FinEntityFieldDesc.ToString();
            lstFields.ValueMember = Common.FinEntityInfoFieldsColumns.FinEntityFieldID.ToString();
            lstFields.DataSource = _AllFields;
            txtFormula.Text = (formulaText ?? string.Empty).Trim();
            // Only price formulas take arithmetic operators; description formulas join text and
            // fields.
            pnlOperators.Visible = formulaType == FinTempDocFormulaEditor.FormulaTypes.Price;
            Text = formulaType == FinTempDocFormulaEditor.FormulaTypes.Price ? "فرمول مبلغ" : "فرمول شرح";
        }

        public string FormulaValue
        {
            get { return _FormulaValue; }
        }

        private void InsertText(string text)
        {
            int start = txtFormula.SelectionStart;
            // Replaces the selection with the text and puts the caret after it. For example, "ab"
            // with the caret at 1 and "[x]" inserted gives "a[x]b" with the caret at 4.
            txtFormula.Text = txtFormula.Text.Remove(start, txtFormula.SelectionLength).Insert(start, text);
            txtFormula.SelectionStart = start + text.Length;
            txtFormula.Focus();
        }

        private void InsertSelectedField()
        {
            DataRowView field = lstFields.SelectedItem as DataRowView;
            if (field != null)
                InsertText(string.Format("[{0}]", field[Common.FinEntityInfoFieldsColumns.FinEntityFieldDesc.ToString()]));
        }

        /// <summary>
        /// Matches the description exactly and case-sensitively, and the first matching row wins;
        /// null means no field has that description.
        /// </summary>
        private string FieldID(string fieldDesc)
        {
            foreach (DataRow field in _AllFields.Rows)
            {
                if (GeneralModules.ConvertObjectToString(field[Common.FinEntityInfoFieldsColumns.FinEntityFieldDesc.ToString()]) == fieldDesc)
                    return GeneralModules.ConvertObjectToString(field[Common.FinEntityInfoFieldsColumns.FinEntityFieldID.ToString()]);
            }
            return null;
        }

        // The stored form of the text, or null (after a message) when the text names an unknown field, leaves a field's
        // bracket open, or is a price formula that is not an arithmetic expression of fields, numbers and brackets.
        private string Encode(string text)
        {
            bool price = _FormulaType == FinTempDocFormulaEditor.FormulaTypes.Price;
            List<string> parts = new List<string>();
            StringBuilder value = new StringBuilder();
            int last = 0;
            // Each bracket without a ']' inside is one field; the text between brackets goes
            // through AddLiteral.
            foreach (Match match in Regex.Matches(text, @"\[([^\]]*)\]"))
            {
                string id = FieldID(match.Groups[1].Value);
                if (id == null)
                {
                    MessageBox.ShowMessage(string.Format("فیلد «{0}» در این فرمول تعریف نشده است", match.Groups[1].Value));
                    return null;
                }
                AddLiteral(text.Substring(last, match.Index - last), price, parts, value);
                // In a price formula fields stay inline with the arithmetic; in a description each
                // field is its own part.
                if (price)
                    value.Append("@Param_").Append(id).Append(' ');
                else
                    parts.Add("@Param_" + id + " ");
                last = match.Index + match.Length;
            }
            AddLiteral(text.Substring(last), price, parts, value);
            // Once the complete brackets are removed, any leftover '[' or ']' is unmatched, as in
            // "[Amount". This check runs after the unknown-field check.
            if (Regex.Replace(text, @"\[[^\]]*\]", "").IndexOfAny(new[] { '[', ']' }) >= 0)
            {
                MessageBox.ShowMessage("کروشه فیلدهای این فرمول کامل نیست");
                return null;
            }
            if (!price)
                return string.Join("+ ", parts.ToArray());
            string result = value.ToString().Trim();
            // Each field is replaced by 1, so only the expression's form is tested. An empty
            // formula skips Compute and is accepted.
            string expression = Regex.Replace(result, @"@Param_\d+", "1");
            if (!Regex.IsMatch(expression, @"^[\d\s.+\-*/()]*$") || (expression.Trim().Length > 0 && !Computes(expression)))
            {
                MessageBox.ShowMessage("فرمول مبلغ باید عبارت محاسبه ای از فیلدها، اعداد، عملگرها و پرانتز باشد");
                return null;
            }
            // A non-empty price value ends with a space. For example, "[A] * 2" with A's ID 3
            // gives "@Param_3  * 2 ".
            return result.Length > 0 ? result + " " : result;
        }

        private static bool Computes(string expression)
        {
            try
            {
                // The value is discarded; only whether DataTable.Compute can parse and evaluate it
                // matters, and any exception counts as invalid.
                new DataTable().Compute(expression, null);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void AddLiteral(string literal, bool price, List<string> parts, StringBuilder value)
        {
            // Price text is copied as is, and the pattern check in Encode rejects anything that is
            // not arithmetic.
            if (price)
                value.Append(literal);
            else if (literal.Length > 0)
                parts.Add("N'" + literal.Replace("'", "''") + "' ");
        }

        private void lstFields_DoubleClick(object sender, EventArgs e)
        {
            InsertSelectedField();
        }

        private void btnInsertField_Click(object sender, EventArgs e)
        {
            InsertSelectedField();
        }

        private void btnOperator_Click(object sender, EventArgs e)
        {
            // Spaces around the operator keep it apart from neighbouring fields and numbers.
            InsertText(" " + ((Button)sender).Text + " ");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string value = Encode(txtFormula.Text.Trim());
            // On failure Encode has already shown its message; the dialog stays open and
            // FormulaValue is unchanged.
            if (value == null)
                return;
            _FormulaValue = value;
            DialogResult = DialogResult.OK;
        }
    }
}
