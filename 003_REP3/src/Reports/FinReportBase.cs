using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Microsoft.Win32;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.UI;
using Dalvonor.Treasury.UI.Reports.WinViewer;
using SHCtrl;

namespace Dalvonor.Treasury.UI.Reports
{
    /// <summary>
    /// Base for transaction reports: holds the date and transaction-number range, the period and
    /// the selections, and persists option defaults per report under the current user.
    /// </summary>
    public class FinRptTransBase : ShRptGeneralBase
    {
        public enum RemainderTypes
        {
            AllType,
            HaveRemainder,
            OnlyDebitRem,
            OnlyCreditRem
        }
        public string FormTitle;

        public ReportFilterItems RptItemsStatus;
        public ReportOptionsInfo RptOptionsList;
        public RptTransBaseWinViewer winViewer;

        public ArrayList SelectedFinCodes;

        public ArrayList SelectedFinCenters;

        public ArrayList SelectedFinTransTypes;
        public bool IncludeTransType;
        const string SectionKeyName = "ReportsOptions";
        public RemainderTypes RemainderTypeDefault = RemainderTypes.AllType;
        public bool MultiSelectRange = false;
        public string ReportKey;

        public List<FinReportFilter.Range> SelectedRanges;
        protected DateTime startDate;//تاريخ شروع گزارش
        protected DateTime endDate;//تاريخ  پايان
        protected long startTransNo;//شماره آغاز
        protected long endTransNo;
        protected long finPeriod;//دوره
        protected bool repParamHideDetailSummerize = true;

        public FinRptTransBase()
        {
            RptItemsStatus = new ReportFilterItems();
            RptOptionsList = new ReportOptionsInfo();
            // The full type name keys the registry subkey, so each derived report keeps its own
            // saved options.
            ReportKey = this.GetType().ToString();
        }
        public DateTime StartDate
        {
            get { return startDate; }
            set 
            {
                startDate = value;
                // Setting StartDate also recomputes StartTransNo from the date and the current
                // finPeriod, so FinPeriod must be set first or the lookup uses the old period.
                this.SetTransNoFromTransDateForFirst();
            }
        }

        public DateTime EndDate
        {
            get { return endDate; }
            set 
            { 
                endDate = value;
                // Setting EndDate also overwrites EndTransNo from the date within finPeriod, so
                // assign EndTransNo after EndDate, never before.
                this.SetTransNoFromTransDateForLast();
            }
        }

        public long StartTransNo
        {
            get { return startTransNo; }
            set { startTransNo = value; }
        }

        public long EndTransNo
        {
            get { return endTransNo; }
            set { endTransNo = value; }
        }

        public long FinPeriod
        {
            get { return finPeriod; }
            set { finPeriod = value; }
        }

        public void SetRangeFromFirstToEnd(long finSelectedPeriodID)
        {
            DateTime lastDate = DateTime.MinValue;
            this.endTransNo = new FinTransactionsHBFL().GetLastTransNo(finSelectedPeriodID, FinTransactionsHBFL.FinTransStatusType.All, ref lastDate);
            // An empty period (last number 0 or less) gives the range 0..0; otherwise the range
            // starts at transaction 1.
            this.startTransNo = this.endTransNo > 0 ? 1 : 0;
        }
        public void SetRangeFromFirstToEnd()
        {
            SetRangeFromFirstToEnd(FinPeriod);
        }

        public void SetTransNoFromTransDateForFirst()
        {
            FinTransactionsHBFL FinTransactionsHBFLObj = new FinTransactionsHBFL();
            this.startTransNo = FinTransactionsHBFLObj.GetFirstTransNoOnDate(this.startDate, this.finPeriod);
        }
        public void SetTransNoFromTransDateForLast()
        {
            FinTransactionsHBFL FinTransactionsHBFLObj = new FinTransactionsHBFL();
            this.endTransNo = FinTransactionsHBFLObj.GetLastTransNoOnDate(this.endDate, this.finPeriod);
        }

        public int FinAccLevel
        {
            // Forwards to winViewer, which must be assigned before this property is read or set.
            get { return winViewer.FinAccLevel; }
            set { winViewer.FinAccLevel = value; }
        }

        public bool RepParamHideDetailSummerize
        {
            get { return repParamHideDetailSummerize; }
            set { repParamHideDetailSummerize = value; }
        }

        public virtual List<ReportParameter> GetReportParameters()
        {
            // The base report supplies no parameters and returns null rather than an empty list.
            return null;
        }

        public virtual bool SaveReportsOptionsDefault()
        {
            RegUtil tempRegUtil1 = new RegUtil();
            foreach (ReportOptionInfo ReportOptionInfoobj in this.RptOptionsList)
            {
                tempRegUtil1.WriteToReg(Registry.CurrentUser, App.AppKeyName + "\\" + SectionKeyName + "\\" + this.ReportKey, ReportOptionInfoobj.strKey, ReportOptionInfoobj.DefaultValue.ToString());
            }
            
            // Stored as the enum name and matched back by name when loading.
            tempRegUtil1.WriteToReg(Registry.CurrentUser, App.AppKeyName + "\\" + SectionKeyName + "\\" + this.ReportKey, "RemainderType", RemainderTypeDefault.ToString());

            return true;
        }

        public virtual bool LoadReportsOptionsDefault()
        {
            RegUtil tempRegUtil1 = new RegUtil();

            string Value = "";
            bool Boolval = false;
            foreach (ReportOptionInfo ReportOptionInfoobj in this.RptOptionsList)
            {
                Value = "";
                Boolval = false;
                Value = tempRegUtil1.ReadFromReg(Registry.CurrentUser, App.AppKeyName + "\\" + SectionKeyName + "\\" + this.ReportKey, ReportOptionInfoobj.strKey);
                // A missing, blank or "REG_ERR_NULL_REFERENCE" value leaves the option's current
                // default unchanged.
                if (Value != null && Value.Trim() != "" && Value != "REG_ERR_NULL_REFERENCE")
                {
                    // Values are written as bool.ToString() ("True"/"False"); other text makes
                    // Convert.ToBoolean throw.
                    Boolval = Convert.ToBoolean(Value);
                    ReportOptionInfoobj.DefaultValue = Boolval;
                }
            }           
            Value = tempRegUtil1.ReadFromReg(Registry.CurrentUser, App.AppKeyName + "\\" + SectionKeyName + "\\" + this.ReportKey, "RemainderType");
            if (Value != null && Value.Trim() != "" && Value != "REG_ERR_NULL_REFERENCE")
            {
                // An unrecognised name falls back to AllType, while a missing value keeps the
                // current default.
                if (Value.Trim() == RemainderTypes.HaveRemainder.ToString().Trim()) RemainderTypeDefault = RemainderTypes.HaveRemainder;
                else if (Value.Trim() == RemainderTypes.OnlyCreditRem.ToString().Trim()) RemainderTypeDefault = RemainderTypes.OnlyCreditRem;
                else if (Value.Trim() == RemainderTypes.OnlyDebitRem.ToString().Trim()) RemainderTypeDefault = RemainderTypes.OnlyDebitRem;
                else RemainderTypeDefault = RemainderTypes.AllType;
            }

            return true;
        }

    }

    /// <summary>
    /// کلاس پایه گزارشات عمومی متعلق به صفحه و گزارش اصلی سیستم
    /// </summary>
    public class ShRptGeneralBase
    {
        /// <summary>
        /// نام گزارش که جسته و یافت می شود.
        /// </summary>
        public string ReportFileName;
        public ShRptGeneralBase()
        {
            ReportFileName = "";
        }
    }
}
