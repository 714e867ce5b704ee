/*
 * Searches treasury temp document headers by optional number and date ranges, shows the matches in
 * grdHeader, and shows the items of the current header in grdDetails. btnSearch_Click builds a
 * filter with GetCriteria and a sort with GetOrderBy, then loads the headers through
 * TreasuryTempDocsBFL. Each selection change in grdHeader reloads grdDetails through
 * TreasuryTempDocItemsBFL. btnOK_Click collects the IDs of the selected headers, passes them with
 * the current financial period to FinTransactionsHBFL.InsertToTempDoc, and on success runs the
 * search again. The header ID is read from grid cells by column Key, so the Keys set in
 * InitHeaderGrid must match the names used in those lookups.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using MGS.Infra.UI;
using Dalvonor.QUARERIO.SharedGeneralLedger;
using MGS.Infra.UI.Controls;
using System.Data;
using MGS.Data;
using MGS.Infra.Tiers;
using Janus.Windows.GridEX;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.UI.Messages;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
namespace Dalvonor.Treasury.UI
{
  public partial class FrmSearchDocs : BaseForm
  {
    private object _SelectedDocID;
    public object SelectedDocID
    {
      get { return _SelectedDocID; }
      set { _SelectedDocID = value; }
    }


    /// <summary>
    /// InitializeComponent must run first, because grdDetails is null until it creates the controls
    /// that HasGrid and FormsGrid then refer to.
    /// </summary>
    public FrmSearchDocs()
    {
      InitializeComponent();
      this.HasGrid = true;
      this.FormsGrid.Add(grdDetails);
      FormsGrid.Add(grdDetails);
      InitcmbInvoiceType();
      FillcmbInvoiceType();
    }

    private void InitcmbInvoiceType()
    {
    }

    private void FillcmbInvoiceType()
    {
    }

    /// <summary>
    /// Details are cleared first so items from an earlier selection do not stay beside a new header
    /// list. Focus then moves to grdHeader, so Enter and double-click can act on the results at
    /// once.
    /// </summary>
    private void btnSearch_Click(object sender, EventArgs e)
    {
      grdDetails.SetDataSource(new DataTable());
      OrderBy order = GetOrderBy();
      Criteria ctr = GetCriteria();
      BusinessFacadeLayerBase service = null;
      service = new TreasuryTempDocsBFL();
      DataTable dt = (DataTable)service.GetByCriteria(ctr, order);
      grdHeader.DataSource = dt;
      grdHeader.Focus();
    }

    /// <summary>
    /// Header columns are cleared before they are rebuilt, so calling this again does not add a
    /// second copy of each column.
    /// </summary>
    protected override void InitGrid()
    {
      grdHeader.Columns.Clear();
      InitHeaderGrid();
      InitDetailsGrid();
    }

    private void InitHeaderGrid()
    {
      // Multiple selection lets GetIDs and GetCriteriaForSelectedDocs gather several documents for
      // one btnOK_Click.
      grdHeader.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
      UltraGridColumn col;
      col = new UltraGridColumn();
      col.Caption = "رديف";
      // Integer arithmetic truncates the width; for example a 666-pixel grid gives 666 * 7 / 100 =
      // 46.
      col.Width = grdHeader.Width * 7 / 100;
      col.EditType = EditType.NoEdit;
      col.HeaderAlignment = TextAlignment.Center;
      col.OwnerDrawnMode=ColumnOwnerDrawnMode.Cells ;
      // Has a Key but no DataMember, so it takes no value from the data table.
      col.Key = "GRIDROW";
      col.Selectable = false;
      grdHeader.Columns.Add(col);

      // A hidden zero-width ID column keeps each header's ID in the row, so code can read it by
      // Key even though the user never sees it.
      col = new UltraGridColumn();
      col.Caption = "مشخصه سند";
      col.DataMember = TreasuryTempDocsTableBase.TreasuryTempDocID.ColumnName;
      col.Visible = false;
      col.Width = 0;
      col.Key = TreasuryTempDocsTableBase.TreasuryTempDocID.ColumnName;
      grdHeader.Columns.Add(col);


      col = new UltraGridColumn();
      col.Caption = "شماره سند";
      col.DataMember = TreasuryTempDocsTableBase.TreasuryTempDocNo.ColumnName;
      col.Key = TreasuryTempDocsTableBase.TreasuryTempDocNo.ColumnName;
      grdHeader.Columns.Add(col);

      col = new UltraGridColumn();
      col.EditType = EditType.Date;
      col.Caption = "تاریخ سند";
      col.DataMember = TreasuryTempDocsTableBase.TreasuryTempDocDate.ColumnName;
      col.Key = TreasuryTempDocsTableBase.TreasuryTempDocDate.ColumnName;
      grdHeader.Columns.Add(col);

    }

    private void InitDetailsGrid()
    {
      // SelectionMode None makes the details grid view-only; the selection that matters is the one
      // in grdHeader.
      grdDetails.SelectionMode = Janus.Windows.GridEX.SelectionMode.None;
      UltraGridColumn col;
      col = new UltraGridColumn();
      col.Caption = "رديف";
      col.Width = grdDetails.Width * 6 / 100;
      col.EditType = EditType.NoEdit;
      col.OwnerDrawnMode = ColumnOwnerDrawnMode.Cells;
      col.HeaderAlignment = TextAlignment.Center;
      grdDetails.Columns.Add(col);
      //---------------------------
      col = new UltraGridColumn();
      col.DataMember = TreasuryTempDocItemsTableBase.TreasuryTempDocItemID.ColumnName;
      col.Key = TreasuryTempDocItemsTableBase.TreasuryTempDocItemID.ColumnName;
      col.Caption = "شناسه";
      col.Width = 0;
      col.HeaderAlignment = TextAlignment.Center;
      col.Visible = false;
      col.Required = true;
      grdDetails.Columns.Add(col);
      //---------------------------
      col = new UltraGridColumn();
      col.DataMember = TreasuryTempDocItemsTableBase.TreasuryTempDocID.ColumnName;
      col.Key = TreasuryTempDocItemsTableBase.TreasuryTempDocID.ColumnName;
      col.Caption = "شناسه هدر";
      col.Width = 0;
      col.HeaderAlignment = TextAlignment.Center;
      col.Visible = false;
      col.Required = false;
      grdDetails.Columns.Add(col);
      //--------------------------
      col = new UltraGridColumn();
      // Stores the code and shows the name, both looked up from GeneralTableBFL rows whose
      // GeneralType equals TreasuryOprationType.
      col.DataMember = TreasuryTempDocItemsTableBase.TreasuryTempDocItemType.ColumnName;
      col.Key = TreasuryTempDocItemsTableBase.TreasuryTempDocItemType.ColumnName;
      col.Caption = "نوع سند";
      col.Width = grdDetails.Width * 12 / 100;
      col.Required = true;
      col.EditType = EditType.DropDownList;
      col.LookupViewType = LookupViewTypes.Master;
      col.Selectable = false;
      col.LookupCodeDataMember = GeneralTableTableBase.GeneralCode.ColumnName;
      col.LookupTextDataMember = GeneralTableTableBase.GeneralName.ColumnName;
      col.LookupValueDataMember = GeneralTableTableBase.GeneralCode.ColumnName;
      GeneralTableBFL service = new GeneralTableBFL();
      service.Criteria = Criteria.EqualCriteria(GeneralTableTableBase.GeneralType.ColumnName
        , (int)Common.GeneralEnum.TreasuryGeneralType.TreasuryOprationType);
      col.Service = service;
      col.HeaderAlignment = TextAlignment.Center;
      grdDetails.Columns.Add(col);
      //---------------------------
      col = new UltraGridColumn();
      // Has a Key and no DataMember, so it holds no value from the loaded table.
      col.Caption = "اطلاعات سرفصل";
      col.Width = 0;
      col.Visible = false;
      col.Key = "FinAccCodeInfo";
      grdDetails.Columns.Add(col);
      //--------------------------
      col = new UltraGridColumn();
      col.Caption = "ID سرفصل";
      col.Width = 0;
      col.Visible = false;
      col.Key = TreasuryTempDocItemsTableBase.FinAccId.ColumnName;
      col.DataMember = TreasuryTempDocItemsTableBase.FinAccId.ColumnName;
      grdDetails.Columns.Add(col);
      //--------------------------
      col = new UltraGridColumn();
      col.EditType = EditType.Text;
      col.OwnerDrawnMode=ColumnOwnerDrawnMode.Cells ;
      col.LookupTextDataMember = Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCompleteCode.ColumnName;
      col.DataMember = TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName;
      col.Caption = "کد سرفصل";
      col.Width = (grdDetails.Width * 25) / 100;
      col.HeaderAlignment = TextAlignment.Center;
      // The mask follows the account code structure set up in App.finAccSysInfo, using its
      // LevelCount levels.
      col.InputMask = App.finAccSysInfo.GetMask(App.finAccSysInfo.LevelCount, false);
      col.Key = TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName;
      col.Required = true;
      grdDetails.Columns.Add(col);

      col = new UltraGridColumn();
      col.DataMember = TreasuryTempDocItemsTableBase.TreasuryTempDocItemDesc.ColumnName;
      col.Key = TreasuryTempDocItemsTableBase.TreasuryTempDocItemDesc.ColumnName;
      col.Caption = "موضوع سند";
      col.Width = (grdDetails.Width * 20) / 100;
      col.HeaderAlignment = TextAlignment.Center;
      col.Required = true;
      grdDetails.Columns.Add(col);

      col = new UltraGridColumn();
      // Both amount columns share PriceValFormat, so credit and debit show the same number format.
      col.DataMember = TreasuryTempDocItemsTableBase.TreasuryTempDocItemCreditPrice.ColumnName;
      col.Key = TreasuryTempDocItemsTableBase.TreasuryTempDocItemCreditPrice.ColumnName;
      col.Caption = "مبلغ بستانکار";
      col.Width = grdDetails.Width * 20 / 100;
      col.FormatMode = FormatMode.UseIndicatorFormat;
      col.FormatString = App.finAccSysInfo.PriceValFormat;
      col.EditType = EditType.Numeric;
      col.HeaderAlignment = TextAlignment.Center;
      col.Required = true;
      grdDetails.Columns.Add(col);

      col = new UltraGridColumn();
      col.DataMember = TreasuryTempDocItemsTableBase.TreasuryTempDocItemDebitPrice.ColumnName;
      col.Key = TreasuryTempDocItemsTableBase.TreasuryTempDocItemDebitPrice.ColumnName;
      col.Caption = "مبلغ بدهکار";
      col.Width = grdDetails.Width * 20 / 100;
      col.FormatMode = FormatMode.UseIndicatorFormat;
      col.FormatString = App.finAccSysInfo.PriceValFormat;
      col.EditType = EditType.Numeric;
      col.HeaderAlignment = TextAlignment.Center;
      col.Required = true;
      grdDetails.Columns.Add(col);
    }

    private void FrmSearchDocs_Load(object sender, EventArgs e)
    {
      // The select button is hidden, but double-click and Enter in grdHeader still call its
      // handler directly.
      btnSelect.Visible = false;
    }

    /// <summary>
    /// GetCriteria reads only the Checked state, so text left in the disabled boxes has no effect
    /// once the box is unchecked.
    /// </summary>
    private void chkNoFilter_CheckedChanged(object sender, EventArgs e)
    {
      txtDocNoFrom.Enabled = chkNoFilter.Checked;
      txtDocNoTo.Enabled = chkNoFilter.Checked;
    }

    private void chkDateFilter_CheckedChanged(object sender, EventArgs e)
    {
      dttFrom.Enabled = chkDateFilter.Checked;
      dttTo.Enabled = chkDateFilter.Checked;
    }

    /// <summary>
    /// Same action as Enter in grdHeader; both call btnSelect_Click directly instead of going
    /// through the button.
    /// </summary>
    private void grdHeader_DoubleClick(object sender, EventArgs e)
    {
      btnSelect_Click(btnSelect, EventArgs.Empty);
    }

    private void btnSelect_Click(object sender, EventArgs e)
    {
    }

    private void grdHeader_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
        btnSelect_Click(btnSelect, EventArgs.Empty);
    }

    /// <summary>
    /// Details are cleared before the guard, so with no current row or no columns the details grid
    /// stays empty. The ID cell is looked up by the items table's TreasuryTempDocID column name, so
    /// this depends on that name matching the Key given to the hidden ID column in InitHeaderGrid.
    /// </summary>
    private void grdHeader_SelectionChanged(object sender, EventArgs e)
    {
      grdDetails.SetDataSource(new DataTable());
      if (grdHeader.Row >= 0 && grdHeader.Columns.Count > 0)
      {
        BusinessFacadeLayerBase service = null;
        Criteria ctr = null;
        service = new TreasuryTempDocItemsBFL();
        ctr = Criteria.EqualCriteria(TreasuryTempDocItemsTableBase.TreasuryTempDocID.ColumnName
          , grdHeader.GetRow().Cells[TreasuryTempDocItemsTableBase.TreasuryTempDocID.ColumnName].Value);
        if (service == null) return;
        DataTable dt = (DataTable)service.GetByCriteria(ctr);
        grdDetails.DataSource = dt;

      }
    }

    /// <summary>
    /// ctr starts as null, and each active condition is joined to it with AndCriteria, so the
    /// filter holds only the conditions whose checkbox and text apply.
    /// </summary>
    private Criteria GetCriteria()
    {
      Criteria ctr = null;
      if (chkNoFilter.Checked)
      {
        // The number range is inclusive at both ends, and either end may be left blank.
        // Convert.ToInt64 throws FormatException on non-numeric text, and MaxLength 10 keeps the
        // input within long range.
        if (!string.IsNullOrEmpty(txtDocNoFrom.Text))
        {
          ctr = Criteria.AndCriteria(ctr
                                     , Criteria.GreaterThanOrEqualCriteria(TreasuryTempDocsTableBase.TreasuryTempDocNo.ColumnName
                                       , Convert.ToInt64(txtDocNoFrom.Text)));
        }
        if (!string.IsNullOrEmpty(txtDocNoTo.Text))
        {
          ctr = Criteria.AndCriteria(ctr
                                     , Criteria.LessThanOrEqualCriteria(TreasuryTempDocsTableBase.TreasuryTempDocNo.ColumnName
                                       , Convert.ToInt64(txtDocNoTo.Text)));
        }
      }
      if (chkDateFilter.Checked)
      {
        // The upper bound is exclusive and one day past the to-date, so the whole of that last day
        // matches. For a to-date of day D, any time on D passes as long as it is less than D+1 at
        // 00:00.
        ctr = Criteria.AndCriteria(ctr
                                   , Criteria.GreaterThanOrEqualCriteria(TreasuryTempDocsTableBase.TreasuryTempDocDate.ColumnName
                                     , dttFrom.GregorianValue));
        ctr = Criteria.AndCriteria(ctr
                                   , Criteria.LessThanCriteria(TreasuryTempDocsTableBase.TreasuryTempDocDate.ColumnName
                                     , dttTo.GregorianValue.AddDays(1)));
      }

      {
        // This condition is added on every search, whatever the checkboxes say, so only headers
        // whose FinTempDocID is null are listed.
        ctr = Criteria.AndCriteria(ctr
          , Criteria.IsNullCriteria(TreasuryTempDocsTableBase.FinTempDocID.ColumnName));
      }
      
      return ctr;
    }

    /// <summary>
    /// Only rows of RowType Record are counted. The method returns null instead of an empty IN list
    /// when none are selected, and btnOK_Click reads that null as "nothing selected".
    /// </summary>
    private Criteria GetCriteriaForSelectedDocs()
    {
      System.Collections.ArrayList objids = new System.Collections.ArrayList();
      for (int i = 0; i < grdHeader.SelectedItems.Count; i++)
      {
        if (grdHeader.SelectedItems[i].RowType == RowType.Record)
        {
          objids.Add(grdHeader.SelectedItems[i].GetRow().Cells[TreasuryTempDocsTableBase.TreasuryTempDocID.ColumnName].Value);
        }
      }
      if (objids.Count > 0)
        return Criteria.InCriteria(TreasuryTempDocsTableBase.TreasuryTempDocID.ColumnName, objids.ToArray());
      else
        return null ;
    }


    /// <summary>
    /// Sorts by date first, then by number, so documents on the same day are listed in number
    /// order.
    /// </summary>
    private OrderBy GetOrderBy()
    {
      OrderBy order = new OrderBy();
      order.Add(new OrderByItem(Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocDate.ColumnName
        , OrderingType.Ascending));
      order.Add(new OrderByItem(Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocNo.ColumnName
        , OrderingType.Ascending));

      return order;
    }

    private void btnAccReg_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The IDs passed to InsertToTempDoc come from GetIDs, while ctr is used only to check that
    /// something is selected. On success the search runs again, so the header list shows what the
    /// search returns after the insert.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      TreasuryTempDocsBFL bFL = new TreasuryTempDocsBFL();
      Criteria ctr = GetCriteriaForSelectedDocs();
      // The period comes from App.finAccSysInfo at click time, not from anything on this form.
      long FinPeriodID = App.finAccSysInfo.CurrentFinPeriodID ;
      ArrayList idColl = GetIDs();
      if (ctr == null)
      {
        MGS.Infra.UI.Messages.MessageBox.ShowMessage("لطفا اسناد مورد نظر را انتخاب کنید");
      }
      else
      {
        bool result = new FinTransactionsHBFL().InsertToTempDoc(FinPeriodID, idColl,1);
        if (result)
        {
          MGS.Infra.UI.Messages.MessageBox.ShowMessage("عملیات مورد نظر با موفقیت انجام شد");
          btnSearch_Click(btnSearch, EventArgs.Empty); 
        }
        else
          MGS.Infra.UI.Messages.MessageBox.ShowMessage("عملیات مورد نظر انجام نشد", "خطا",
            System.Windows.Forms.MessageBoxButtons.OK,
            System.Windows.Forms.MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Reads the header ID cell of every selected item, in selection order, with no RowType check
    /// like the one in GetCriteriaForSelectedDocs. An empty selection gives an empty list.
    /// </summary>
    public ArrayList GetIDs()
    {
      ArrayList objs = new ArrayList();
      for (int i = 0; i < grdHeader.SelectedItems.Count; i++)
      {
        objs.Add(grdHeader.SelectedItems[i].GetRow().Cells[TreasuryTempDocsTableBase.TreasuryTempDocID.ColumnName].Value);
      }

      return objs;
    }

    /// <summary>
    /// btnExit also has DialogResult Cancel, so a caller that opens this form with ShowDialog gets
    /// Cancel when it closes.
    /// </summary>
    private void btnExit_Click(object sender, EventArgs e)
    {
      this.Close();
    }
  }
}
