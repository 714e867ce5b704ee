/*
 * Sets up the payment grid of the receive form by creating twenty-nine columns one at a time and
 * appending them to gridPayment. Most columns are bound by DataMember to a field of the treasury
 * payment table. Visible widths are integer percentages of the grid's width at the moment of the
 * call. Hidden columns carry identifiers, account codes and descriptions that rows hold but users
 * do not see. Drop-down and lookup columns draw on general-code fields, account-code fields and a
 * treasury account service, while price format and input masks come from App.finAccSysInfo.
 */
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.UI.Messages;
using MGS.Security.Common;
using System.Windows.Forms;

namespace Dalvonor.Treasury.UI
{
    /// <summary>
    /// Treasury Reseive Docs Form
    /// </summary>

    public partial class frmReceive : Form
    {
        /// <summary>
        /// Appends columns in a fixed order, so the //0 to //28 markers match Columns indexes only
        /// when the grid starts with no columns; a second call adds a second full set. Widths are
        /// computed once from gridPayment.Width, so the grid should already have its final size,
        /// because nothing here recomputes widths on resize.
        /// </summary>
        void InitGridPayment()
        {
            //0
            UltraGridColumn uci = new UltraGridColumn();
            // The row-number column has no DataMember or Key, so it is bound to no table field and
            // its text is not stored in the rows.
            uci.Caption = "رديف";
            // Integer arithmetic truncates: with a grid 850 pixels wide, 850 * 6 = 5100 and 5100 /
            // 100 gives 51, while 1000 pixels gives exactly 60.
            uci.Width = gridPayment.Width * 6 / 100;
            uci.EditType = EditType.NoEdit;
            // Row owner-draw mode combined with NoEdit makes the cell display-only, so its content
            // is painted rather than edited or bound.
            uci.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Row;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridPayment.Columns.Add(uci);

            //1
            uci = new UltraGridColumn();
            // Key is set to the same column name as DataMember here and in most bound columns, so
            // each column can be found by its data field name.
            uci.DataMember = TreasuryPaymentTableBase.TreasuryPaymentId.ColumnName;
            uci.Key = TreasuryPaymentTableBase.TreasuryPaymentId.ColumnName;
            uci.Caption = "شناسه";
            // A zero width together with Visible = false keeps the column hidden while it stays
            // bound, so its field still travels with each row.
            uci.Width = 0;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Visible = false;
            // This hidden identifier is marked Required, yet the user cannot type into a hidden
            // cell, so its value has to be present in the row data itself.
            uci.Required = true;
            this.gridPayment.Columns.Add(uci);

            //2
            uci = new UltraGridColumn();
            uci.DataMember = TreasuryPaymentTableBase.PaymentTypeDes.ColumnName;
            uci.Key = TreasuryPaymentTableBase.PaymentTypeDes.ColumnName;
            // Columns 1 to 8 all share one caption; they are told apart only by Key and
            // DataMember, and none of them is shown.
            uci.Caption = "شناسه";
            uci.Width = 0;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Visible = false;
            uci.Required = false;
            this.gridPayment.Columns.Add(uci);

            //3
            uci = new UltraGridColumn();
            uci.DataMember = TreasuryPaymentTableBase.FinAccIdBank.ColumnName;
            uci.Key = TreasuryPaymentTableBase.FinAccIdBank.ColumnName;
            uci.Caption = "شناسه";
            uci.Width = 0;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Visible = false;
            uci.Required = false;
            this.gridPayment.Columns.Add(uci);

            //4
            uci = new UltraGridColumn();
            uci.DataMember = TreasuryPaymentTableBase.FinAccIdPayment.ColumnName;
            uci.Key = TreasuryPaymentTableBase.FinAccIdPayment.ColumnName;
            uci.Caption = "شناسه";
            uci.Width = 0;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Visible = false;
            uci.Required = false;
            this.gridPayment.Columns.Add(uci);

            //5
            uci = new UltraGridColumn();
            uci.DataMember = TreasuryPaymentTableBase.DocTypeDsc.ColumnName;
            uci.Key = TreasuryPaymentTableBase.DocTypeDsc.ColumnName;
            uci.Caption = "شناسه";
            uci.Width = 0;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Visible = false;
            uci.Required = false;
            this.gridPayment.Columns.Add(uci);

            //6
            uci = new UltraGridColumn();
            uci.DataMember = TreasuryPaymentTableBase.TreasuryBankId.ColumnName;
            uci.Key = TreasuryPaymentTableBase.TreasuryBankId.ColumnName;
            uci.Caption = "شناسه";
            uci.Width = 0;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Visible = false;
            uci.Required = false;
            this.gridPayment.Columns.Add(uci);


            //7
            uci = new UltraGridColumn();
            uci.DataMember = TreasuryPaymentTableBase.FinAccCompleteCodeBank.ColumnName;
            uci.Key = TreasuryPaymentTableBase.FinAccCompleteCodeBank.ColumnName;
            uci.Caption = "شناسه";
            uci.Width = 0;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Visible = false;
            uci.Required = false;
            this.gridPayment.Columns.Add(uci);

            //8
            uci = new UltraGridColumn();
            uci.DataMember = TreasuryPaymentTableBase.FinAccCompleteCodePayment.ColumnName;
            uci.Key = TreasuryPaymentTableBase.FinAccCompleteCodePayment.ColumnName;
            uci.Caption = "شناسه";
            uci.Width = 0;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Visible = false;
            uci.Required = false;
            this.gridPayment.Columns.Add(uci);

            //9
            uci = new UltraGridColumn();
            // Financial period, fund and payment type (columns 9 to 11) are hidden but Required,
            // so every row must already carry these values before it is accepted.
            uci.DataMember = TreasuryPaymentTableBase.FinPeriodId.ColumnName;
            uci.Key = TreasuryPaymentTableBase.FinPeriodId.ColumnName;
            uci.Caption = "دوره مالی";
            uci.Width = 0;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Visible = false;
            uci.Required = true;
            this.gridPayment.Columns.Add(uci);

            //10
            uci = new UltraGridColumn();
            uci.DataMember = TreasuryPaymentTableBase.FundId.ColumnName;
            uci.Key = TreasuryPaymentTableBase.FundId.ColumnName;
            uci.Caption = "صندوق مالی";
            uci.Width = 0;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Visible = false;
            uci.Required = true;
            this.gridPayment.Columns.Add(uci);

            //11
            uci = new UltraGridColumn();
            uci.DataMember = TreasuryPaymentTableBase.PaymentType.ColumnName;
            uci.Key = TreasuryPaymentTableBase.PaymentType.ColumnName;
            uci.Caption = "دریافت/پرداخت";
            uci.Width = 0;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Visible = false;
            uci.Required = true;
            this.gridPayment.Columns.Add(uci);

            //12
            uci = new UltraGridColumn();
            uci.DataMember = TreasuryPaymentTableBase.DocTypeId.ColumnName;
            uci.Key = TreasuryPaymentTableBase.DocTypeId.ColumnName;
            uci.Caption = "نوع سند";
            // The document type is chosen from a list rather than typed, with a drop-down filter
            // in the filter row as well.
            uci.EditType = EditType.DropDownList;
            uci.FilterEditType = Janus.Windows.GridEX.FilterEditType.DropDown;
            // A fresh GridEXDropDown is made for this column; this method sets only which field
            // supplies the stored code and which supplies the shown name.
            uci.DropDown = new Janus.Windows.GridEX.GridEXDropDown();
            // The stored value is the general code and the displayed text is the general name, so
            // DocTypeId holds a code while the user reads a name.
            uci.DropDown.DataMember = GeneralTableTableBase.GeneralCode.ColumnName;
            uci.DropDown.DisplayMember = GeneralTableTableBase.GeneralName.ColumnName;
            // Example: on a 1200 pixel grid this column gets 1200 * 8 / 100 = 96 pixels.
            uci.Width = gridPayment.Width * 8 / 100;
            uci.Required = true;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridPayment.Columns.Add(uci);

            //13
            uci = new UltraGridColumn();
            // DocDate is the visible, editable date; the Persian date at column 14 is bound too
            // but hidden.
            uci.EditType = EditType.Date;
            uci.DataMember = TreasuryPaymentTableBase.DocDate.ColumnName;
            uci.Key = TreasuryPaymentTableBase.DocDate.ColumnName;
            uci.Caption = "تاریخ سند";
            uci.Width = gridPayment.Width * 10 / 100;
            uci.Required = true;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridPayment.Columns.Add(uci);

            //14
            uci = new UltraGridColumn();
            // PersianDocDate has the same caption as DocDate but is hidden, so only the
            // date-edited column appears under that header.
            uci.DataMember = TreasuryPaymentTableBase.PersianDocDate.ColumnName;
            uci.Key = TreasuryPaymentTableBase.PersianDocDate.ColumnName;
            uci.Caption = "تاریخ سند";
            uci.Width = gridPayment.Width * 10 / 100;
            // Unlike the other hidden columns this one keeps a nonzero width, which has no effect
            // while it stays invisible.
            uci.Visible = false;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridPayment.Columns.Add(uci);

            //15
            uci = new UltraGridColumn();
            uci.DataMember = TreasuryPaymentTableBase.DocNo.ColumnName;
            uci.Key = TreasuryPaymentTableBase.DocNo.ColumnName;
            uci.Caption = "شماره سند";
            uci.Width = gridPayment.Width * 12 / 100;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Required = true;
            this.gridPayment.Columns.Add(uci);

            //16
            uci = new UltraGridColumn();
            uci.EditType = EditType.Date;
            uci.DataMember = TreasuryPaymentTableBase.CreateDate.ColumnName;
            uci.Key = TreasuryPaymentTableBase.CreateDate.ColumnName;
            uci.Caption = "تاریخ ثبت";
            // The parentheses do not change the result: the product is formed first and then
            // divided, exactly as in the other width lines.
            uci.Width = (gridPayment.Width * 15) / 100;
            uci.Required = false;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridPayment.Columns.Add(uci);

            //17
            uci = new UltraGridColumn();
            uci.DataMember = TreasuryPaymentTableBase.DocSubject.ColumnName;
            uci.Key = TreasuryPaymentTableBase.DocSubject.ColumnName;
            // Document subject uses the same code and name pairing as document type, but without a
            // drop-down filter setting.
            uci.EditType = EditType.DropDownList;
            uci.DropDown = new Janus.Windows.GridEX.GridEXDropDown();
            uci.DropDown.DataMember = GeneralTableTableBase.GeneralCode.ColumnName;
            uci.DropDown.DisplayMember = GeneralTableTableBase.GeneralName.ColumnName;
            uci.Caption = "موضوع سند";
            uci.Width = gridPayment.Width * 15 / 100;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Required = true;
            this.gridPayment.Columns.Add(uci);

            //18
            uci = new UltraGridColumn();
            uci.DataMember = TreasuryPaymentTableBase.DocDesc.ColumnName;
            uci.Key = TreasuryPaymentTableBase.DocDesc.ColumnName;
            uci.Caption = "شرح سند";
            uci.Width = gridPayment.Width * 15 / 100;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Required = false;
            this.gridPayment.Columns.Add(uci);

            //19
            uci = new UltraGridColumn();
            uci.DataMember = TreasuryPaymentTableBase.DocPrice.ColumnName;
            uci.Key = TreasuryPaymentTableBase.DocPrice.ColumnName;
            uci.Caption = "مبلغ";
            uci.Width = gridPayment.Width * 12 / 100;
            // UseSpecifiedFormat makes the grid apply the FormatString below instead of its
            // default number display.
            uci.FormatMode = Janus.Windows.GridEX.FormatMode.UseSpecifiedFormat;
            // The price format is taken from the application-wide financial settings, so every
            // price cell follows that one format string.
            uci.FormatString = App.finAccSysInfo.PriceValFormat;
            uci.EditType = EditType.Number;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Required = true;
            this.gridPayment.Columns.Add(uci);

            //20
            uci = new UltraGridColumn();
            uci.DataMember = TreasuryPaymentTableBase.IsPass.ColumnName;
            uci.Key = TreasuryPaymentTableBase.IsPass.ColumnName;
            uci.Caption = "وصول";
            uci.Width = gridPayment.Width * 12 / 100;
            // Both ColumnType and EditType are set to CheckBox, so the flag is drawn and edited as
            // a check box rather than as text.
            uci.ColumnType = ColumnType.CheckBox;
            uci.EditType = EditType.CheckBox;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Required = false;
            this.gridPayment.Columns.Add(uci);

            //21
            uci = new UltraGridColumn();
            uci.DataMember = TreasuryPaymentTableBase.IsReturn.ColumnName;
            uci.Key = TreasuryPaymentTableBase.IsReturn.ColumnName;
            uci.Caption = "برگشت";
            uci.Width = gridPayment.Width * 12 / 100;
            uci.ColumnType = ColumnType.CheckBox;
            uci.EditType = EditType.CheckBox;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Required = false;
            this.gridPayment.Columns.Add(uci);

            //22
            uci = new UltraGridColumn();
            // One date field serves both the pass and the return flag, as the caption shows; the
            // row stores a single date whichever flag is set.
            uci.DataMember = TreasuryPaymentTableBase.PassDate.ColumnName;
            uci.Key = TreasuryPaymentTableBase.PassDate.ColumnName;
            uci.Caption = "تاریخ وصول/برگشت";
            uci.Width = gridPayment.Width * 12 / 100;
            uci.EditType = EditType.Date;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Required = false;
            this.gridPayment.Columns.Add(uci);


            //23
            uci = new UltraGridColumn();
            // This column has a Key but no DataMember, so it is unbound and its cells hold nothing
            // from the payment table.
            uci.Caption = "اطلاعات سرفصل";
            uci.Width =  0;
            uci.Visible = false;
            // The literal key is the only way to address this unbound column, since no table
            // column name stands behind it.
            uci.Key = "FinAccCodeInfo";
            this.gridPayment.Columns.Add(uci);

            //24
            uci = new UltraGridColumn();
            // The account Id stays hidden next to the visible complete code at column 25, so the
            // row keeps the numeric identifier alongside the typed code.
            uci.Caption = "ID سرفصل";
            uci.Width = 0;
            uci.Visible = false;
            uci.Key = TreasuryPaymentTableBase.FinAccId.ColumnName;
            uci.DataMember = TreasuryPaymentTableBase.FinAccId.ColumnName;
            this.gridPayment.Columns.Add(uci);

            //25
            uci = new UltraGridColumn();
            // AutoComplete matches typed text against account codes, and row owner-draw lets the
            // cell be painted by row-level drawing code.
            uci.EditType = EditType.AutoComplete;
            uci.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Row;
            // Suggestions come from the complete-code field of the account-code table, while the
            // chosen value is stored in the payment row's own complete-code field.
            uci.LookupTextDataMember = FinAccCodesTableBase.FinAccCompleteCode.ColumnName;
            uci.DataMember = TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName;
            uci.Caption = "طرف حساب";

            uci.Width = gridPayment.Width * 15 / 100;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // The mask is built from LevelCount with false as its second argument, so the shape of
            // the accepted code follows the configured number of levels.
            uci.InputMask = App.finAccSysInfo.GetMask(App.finAccSysInfo.LevelCount, false);
            uci.Key = TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName;
            uci.Required = true;
            this.gridPayment.Columns.Add(uci);

            //26
            uci = new UltraGridColumn();
            // AutoCompleteSearch pulls its candidates from the service set below and shows them in
            // a drop-down list.
            uci.EditType = EditType.AutoCompleteSearch;
            // The bank description serves as the lookup code, the account number as the searchable
            // text, and the account Id as the stored value.
            uci.LookupCodeDataMember = TreasuryAccountTableBase.TreasuryBankDesc.ColumnName;
            uci.LookupTextDataMember = TreasuryAccountTableBase.AccountNumber.ColumnName;
            // Because the value member is TreasuryAccountId, AssignmentAccountId receives an
            // account identifier, not the account number the user sees.
            uci.LookupValueDataMember = TreasuryAccountTableBase.TreasuryAccountId.ColumnName;
            uci.LookupViewType = LookupViewTypes.DropDown;
            // A new TreasuryAccountBFL instance is created for this column alone and supplies the
            // list of treasury accounts.
            uci.Service = new TreasuryAccountBFL();
            // The drop-down lists bank name and account number with widths 40 and 30; both search
            // with the Equal operator, so only exact values match.
            uci.LookupColumns.Add(new ColumnDescriptor(TreasuryAccountTableBase.TreasuryBankDesc.ColumnName, "نام بانک", 40, HorizontalAlignment.Center, MGS.Infra.UI.Controls.Enumeration.SearchOperator.Equal));
            uci.LookupColumns.Add(new ColumnDescriptor(TreasuryAccountTableBase.AccountNumber.ColumnName, "شماره حساب", 30, HorizontalAlignment.Center, MGS.Infra.UI.Controls.Enumeration.SearchOperator.Equal));
            uci.DataMember = TreasuryPaymentTableBase.AssignmentAccountId.ColumnName;
            uci.Caption = "واگذاری به حساب";
            uci.Key = TreasuryPaymentTableBase.AssignmentAccountId.ColumnName;
            uci.Width = gridPayment.Width * 15 / 100;
            // This mask is sized by CenterLen, a different length from the LevelCount mask used
            // for the account code column.
            uci.InputMask = App.finAccSysInfo.GetMask(App.finAccSysInfo.CenterLen);
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridPayment.Columns.Add(uci);

            //27
            uci = new UltraGridColumn();
            uci.DataMember = TreasuryPaymentTableBase.AssignmentPayment.ColumnName;
            uci.Key = TreasuryPaymentTableBase.AssignmentPayment.ColumnName;
            uci.Caption = "تحویل گیرنده";
            uci.Width = gridPayment.Width * 12 / 100;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Required = false;
            this.gridPayment.Columns.Add(uci);

            //28
            uci = new UltraGridColumn();
            // The assignment date uses the date editor and, like the recipient at column 27, is
            // optional, so a row may be saved without either.
            uci.EditType = EditType.Date;
            uci.DataMember = TreasuryPaymentTableBase.AssignmentDate.ColumnName;
            uci.Key = TreasuryPaymentTableBase.AssignmentDate.ColumnName;
            uci.Caption = "تاریخ واگذاری";
            uci.Width = gridPayment.Width * 10 / 100;
            uci.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uci.Required = false;
            this.gridPayment.Columns.Add(uci);
        }
  }
}
