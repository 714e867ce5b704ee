/*
 * Base class for transaction-range report viewers. GetData records the last query parameters in
 * protected fields, and RefreshReport replays them, so any override of GetData must call
 * base.GetData first or refresh will reuse stale values. Most members are virtual hooks (grid
 * setup, navigation tree, drill-down, totals) that return empty results here and are filled in by
 * subclasses. Setting FinAccLevel calls the SetReportTitle hook. AppointmentFinAccLastLevel sets
 * the last-level flag that drill-down overrides check before opening a deeper report.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using MGS.Data;
using MGS.Infra.UI.Controls.Ultra.Grid;

using MGS.Infra.Common.Utils;

using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;

namespace Dalvonor.Treasury.UI.Reports.WinViewer {
    public class RptTransBaseWinViewer : RptGeneralWinViewer {

        /// <summary>
        /// Option keys the user picked; subclasses test it with Contains to decide extra columns or
        /// the report file. It starts as an empty list, but since it is public a caller can replace
        /// it with a shared list.
        /// </summary>
        public ArrayList SelectedOptionsKey;

        /// <summary>
        /// Parameters of the last GetData call; RefreshReport, GetTransRangeDesc and
        /// GetTransDateDesc read them.
        /// </summary>
        protected ArrayList finCodesList;        
        protected ArrayList finCentersList;
        protected ArrayList finTransType;
        
        protected bool includeTransType;

        protected long startTransNo;
        protected long endTransNo;
        protected long periodID;
        /// <summary>
        /// Set only by GetFinCenterTypeItems.
        /// </summary>
        protected long finAccCenterTypeID;

        /// <summary>
        /// Stays false until a subclass sets it, as the ledger viewer does after filling its
        /// navigation tree.
        /// </summary>
        public bool HavePrintMenu = false;

        public bool AllowUserSorting = false;
        public bool AllowUserFiltering = false;
        public FinRptTransBase.RemainderTypes RemainderTypeFilter = FinRptTransBase.RemainderTypes.AllType;

		/// <summary>
		/// Backing field for FinAccLevel; assign through the property so the title is rebuilt.
		/// </summary>
		private int	finAccLevel = 0;
        private bool _FinAccLastLevel = false;



        public RptTransBaseWinViewer() {
            SelectedOptionsKey = new ArrayList();
        }
        public virtual void InitGrid(UltraGrid gr) {
        }
        /// <summary>
        /// Only stores the arguments and returns null; overrides call this first and then run the
        /// real query.
        /// </summary>
        public virtual System.Data.DataView GetData(ArrayList FinCodes, ArrayList FinCenters, long PeriodID, long StartTransNo, long EndTransNo, ArrayList FinTransTypes, bool IncludeTransType) {
            finCodesList = FinCodes;
            finCentersList = FinCenters;
            finTransType = FinTransTypes;
            includeTransType = IncludeTransType;
            startTransNo = StartTransNo;
            endTransNo = EndTransNo;
            periodID = PeriodID;

            return null;
        }
        public virtual System.Data.DataTable GetFinCenterTypeItems(long FinAccTypesID) {
            this.finAccCenterTypeID = FinAccTypesID;
            return null;
        }

        public virtual void SetReportTitle() {
        }
        public virtual bool GoInnerLevel(System.Collections.ArrayList SelectedFinCodes, System.Collections.ArrayList SelectedFinCenters, long FinPeriod, long StartTransNo, long EndTransNo, System.Windows.Forms.Form frmParent, System.Collections.ArrayList SelectedFinTypes, bool IncludeTransTypes) {
            return false;
        }
        /// <summary>
        /// At or beyond the configured level count the account is a leaf by definition, e.g.
        /// LevelCount 4 and FinAccLevel 4 gives true. Below that, the flag is recomputed only when
        /// exactly one code is selected, by asking whether it has children. With zero or several
        /// codes the previous value is kept.
        /// </summary>
        public void AppointmentFinAccLastLevel(System.Collections.ArrayList SelectedFinCodes) {
            if (FinAccLevel >= App.finAccSysInfo.LevelCount) {
                _FinAccLastLevel = true;
            } else if (FinAccLevel < App.finAccSysInfo.LevelCount) {
                FinAccCodesBFL tmpFinAccCodesBFL = new FinAccCodesBFL();
                if (SelectedFinCodes.Count == 1) {
                    if (tmpFinAccCodesBFL.HaveChild(SelectedFinCodes[0]))
                        _FinAccLastLevel = false;
                    else
                        _FinAccLastLevel = true;
                }
            }
        }
        public virtual void GoGeneralLedger(System.Collections.ArrayList SelectedFinCodes, System.Collections.ArrayList SelectedFinCenters, long FinPeriod, long StartTransNo, long EndTransNo, System.Windows.Forms.Form frmParent, System.Collections.ArrayList SelectedFinTypes, bool IncludeTransTypes) {
        }
        public virtual void GoToTransaction(long transID, long transRowID, System.Windows.Forms.Form frmParent) {
        }


        /// <summary>
        /// Before the first GetData call the lists are null and the numbers are 0.
        /// </summary>
        public virtual System.Data.DataView RefreshReport() {
            return GetData(finCodesList, finCentersList, periodID, startTransNo, endTransNo, finTransType, includeTransType);
        }
        public virtual bool FillNavigationTree(System.Windows.Forms.TreeView trView, System.Collections.ArrayList Codes) {
            return false;
        }
        public virtual bool FillNavigationTreeByTransList(System.Windows.Forms.TreeView trView, long StartTransNo, long EndTransNo, long PeriodID, System.Collections.ArrayList FinTransTypes, bool IncludeTransType) {
            return false;
        }
        public virtual bool FillNavigationTreeByCentersList(System.Windows.Forms.TreeView trView, System.Collections.ArrayList Codes) {
            return false;
        }
        public virtual bool FillNavigationTreeByCentersAndCodesList(System.Windows.Forms.TreeView tvwNavigation, ArrayList FinAccCodes, ArrayList FinCenterCodes) {
            return false;
        }
        public virtual bool FillNavigationTreeByIndepAndCodesList(System.Windows.Forms.TreeView tvwNavigation, ArrayList FinAccCodes) {
            return false;
        }
        public virtual string GetTransRangeDesc() {
            return "از سند شماره : " + startTransNo.ToString() + "   تا سند شماره : " + endTransNo.ToString();
        }
        /// <summary>
        /// A DateTime with zero Ticks (default(DateTime)) means no date was given. That bound is
        /// then taken from the date of the start or end transaction number in the stored period.
        /// </summary>
        public virtual string GetTransDateDesc(DateTime dtFrom, DateTime dtTo) {

            FinTransactionsHBFL tmpFTBFL = new FinTransactionsHBFL();
            if (dtFrom.Ticks == 0) {
                dtFrom = tmpFTBFL.GetTransDateByNo(this.startTransNo, this.periodID);
            }

            if (dtTo.Ticks == 0) {
                dtTo = tmpFTBFL.GetTransDateByNo(this.endTransNo, this.periodID);
            }
            return "از تاريخ : " + DateHelper.ToShortDateString(dtFrom) + "   تا تاريخ : " + DateHelper.ToShortDateString(dtTo);
        }
        public virtual string GetCodeDesc(System.Windows.Forms.TreeNode trNode) {
            return "";
        }
        public virtual void CalcCustomTotal(Janus.Windows.GridEX.DrawGridAreaEventArgs e) {
        }

        /// <summary>
        /// The setter calls the virtual SetReportTitle, so changing the level retitles the report
        /// immediately.
        /// </summary>
        public int FinAccLevel {
            get { return finAccLevel; }
            set { 
                finAccLevel = value;
                SetReportTitle();
            }
        }

        public bool FinAccLastLevel {
            get { return _FinAccLastLevel; }
            set { _FinAccLastLevel = value; }
        }
        /// <summary>
        /// For each non-null selected account id, loads its row, takes its complete code and
        /// collects the ids of its terminal descendants as strings. The result is a flat list in
        /// the order the lookups return them.
        /// </summary>
        public ArrayList GetSelectedFinCodesLastLevel(ArrayList SelectedFinCodes) {
            MGS.Data.DataRowBase drSelectedFinAccCode;
            FinAccCodesBFL tmpFinAccCodesBFL = new FinAccCodesBFL();
            System.Data.DataTable dtChildFinAccCodes = new System.Data.DataTable();

            ArrayList returnList = new ArrayList();
            foreach (object curSelectedFinAccCode in SelectedFinCodes) {
                if (curSelectedFinAccCode != null) {
                    MGS.Data.Identity finAccIdentity = new MGS.Data.Identity(FinAccCodesTableBase.FinAccID);
                    finAccIdentity.Columns[0].Value = curSelectedFinAccCode;
                    drSelectedFinAccCode = tmpFinAccCodesBFL.GetByID(finAccIdentity);

                    dtChildFinAccCodes = tmpFinAccCodesBFL.GetFinAccCodesTerminalChilds(drSelectedFinAccCode[FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString());
                    foreach (System.Data.DataRow drChildFinAccCode in dtChildFinAccCodes.Rows) {
                        returnList.Add(drChildFinAccCode[FinAccCodesTableBase.FinAccID.ColumnName].ToString());
                    }
                }
            }

            return returnList;
        }
        public string GetCodesList(ArrayList arrayItems) {
            return App.GetCodesList(arrayItems);
        }
        public string GetCodesListForXml(ArrayList arrayItems) {
            return App.GetCodesListForXml(arrayItems);
        }
        public virtual string IsValidReportOptions() {
            return "";
        }
        public virtual void SetDefaultOptions() {
        }
        public virtual void LoadInnerLevelTree(System.Windows.Forms.TreeNode trNode) {
        }
    }
}
