/*
 * Shows the treasury banks in a bound grid. On Load the form restores its saved position and calls
 * Initialize with ascending order by bank code, and on closing it saves its position again.
 * Initialize creates the data service, adds the grid columns and then hands the service, grid and
 * navigator to a bind manager that loads the rows, so the columns exist before any data arrives.
 */
using System;
using System.Windows.Forms;
using MGS.Data;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.UI.Utils;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;

namespace Dalvonor.Treasury.UI
{
    /// <summary>
    /// ليست بانک ها (TreasuryBank): تعريف، ويرايش و حذف بانک ها؛ حساب هاي بانکي از اين ليست بانک برمي گزينند
    /// </summary>
    public partial class BankInfo : Form
    {
        /// <summary>
        /// Data service for the bank table; Initialize sets its OrderBy once, and the bind manager
        /// reads the rows through it.
        /// </summary>
        private TreasuryBankBFL fl;
        private GridBindManager gridBindManager;

        public BankInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: OrderBy is set on the service and the columns are added before
        /// LoadData, because the bind manager queries through this same service into this grid.
        /// </summary>
        public void Initialize(OrderBy orderBy)
        {
            fl = new TreasuryBankBFL();
            fl.OrderBy = orderBy;

            InitGrid();

            gridBindManager = new GridBindManager();
            gridBindManager.Navigator = this.ultraNavigator;
            gridBindManager.Service = fl;
            gridBindManager.Grid = this.gridResult;
            gridBindManager.LoadData();
        }

        /// <summary>
        /// Adds six columns whose widths are shares of the grid width at this moment: 8, 15, 30,
        /// 15, 15 and 17 percent, which sum to 100. With integer division an 800-pixel grid gives
        /// 64, 120, 240, 120, 120 and 136 pixels; on widths that don't divide evenly each share
        /// rounds down, so the total can fall a few pixels short.
        /// </summary>
        private void InitGrid()
        {
            UltraGridColumn col = new UltraGridColumn();
            col.Caption = "رديف";
            col.Width = (gridResult.Width * 8) / 100;
            // Row-number column with no DataMember, so it is not bound to a table field.
            col.EditType = EditType.RowSeq;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridResult.Columns.Add(col);

            col = new UltraGridColumn();
            col.DataMember = TreasuryBankTableBase.TreasuryBankCode.ColumnName;
            col.Caption = "کد بانک";
            col.Width = (gridResult.Width * 15) / 100;
            // Code and name are marked required; the two balance columns below use the
            // application-wide price format.
            col.Required = true;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridResult.Columns.Add(col);

            col = new UltraGridColumn();
            col.DataMember = TreasuryBankTableBase.TreasuryBankDesc.ColumnName;
            col.Caption = "نام بانک";
            col.Width = (gridResult.Width * 30) / 100;
            col.Required = true;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridResult.Columns.Add(col);

            col = new UltraGridColumn();
            col.DataMember = TreasuryBankTableBase.FirstCashPrice.ColumnName;
            col.Caption = "موجودی ابتدای دوره";
            col.Width = (gridResult.Width * 15) / 100;
            col.FormatString = App.finAccSysInfo.PriceValFormat;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridResult.Columns.Add(col);

            col = new UltraGridColumn();
            col.DataMember = TreasuryBankTableBase.CashPrice.ColumnName;
            col.Caption = "موجودی";
            col.Width = (gridResult.Width * 15) / 100;
            col.FormatString = App.finAccSysInfo.PriceValFormat;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridResult.Columns.Add(col);

            col = new UltraGridColumn();
            col.DataMember = TreasuryBankTableBase.ReportName.ColumnName;
            col.Caption = "نام گزارش";
            col.Width = (gridResult.Width * 17) / 100;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridResult.Columns.Add(col);
        }

        private void BankInfo_Load(object sender, EventArgs e)
        {
            GeneralModules.LoadFormPos(this);

            this.Initialize(new OrderBy(new OrderByItem(TreasuryBankTableBase.TreasuryBankCode.ColumnName, OrderingType.Ascending)));
        }

        private void BankInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            GeneralModules.SaveFormPos(this);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
