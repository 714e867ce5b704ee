/*
 * Holds the option and filter-layout data that report classes use. ReportOptionInfo pairs a key
 * with a display description and a default flag. ReportOptionsInfo is a list of these options, and
 * its static factories each return a new instance with a fixed key and description; for example,
 * FinRptBalance's constructor adds the account-without-transaction option this way.
 * ReportFilterItems holds flags and a range type saying which parts of the report conditions form
 * a report shows, with defaults set by field initializers.
 */
using System.Collections.Generic;

namespace Dalvonor.Treasury.UI.Reports
{
    /// <summary>
    /// يک گزينه گزارش: کليد آن در رجيستري و در SelectedOptionsKey، شرح آن در فهرست گزينه‌ها و مقدار پيش‌فرض
    /// </summary>
    public class ReportOptionInfo
    {
        /// <summary>
        /// The two-argument constructor sets this key together with strDesc, while the
        /// parameterless constructor leaves both fields null.
        /// </summary>
        public string strKey;
        public string strDesc;
        /// <summary>
        /// Neither constructor sets this field, so it stays false until it is assigned through
        /// DefaultValue.
        /// </summary>
        private bool defaultValue;

        public ReportOptionInfo()
        {
        }

        public ReportOptionInfo(string key, string desc)
        {
            strKey = key;
            strDesc = desc;
        }

        public bool DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }
    }

    /// <summary>
    /// فهرست گزينه‌هاي يک گزارش و گزينه‌هايي که گزارش‌ها از آنها برمي‌دارند
    /// </summary>
    public class ReportOptionsInfo : List<ReportOptionInfo>
    {
        public enum REMAINDERTYPE
        {
            AllAcc,
            DebitAccSide,
            CreditAccSide
        }

        /// <summary>
        /// Every factory call builds a new object, so setting DefaultValue on one report's option
        /// does not change the same option in another report's list.
        /// </summary>
        public static ReportOptionInfo GetAccWithoutTransactionInfo() { return new ReportOptionInfo("AccWithoutTransaction", "نمايش حساب‌هاي بدون گردش"); }
        public static ReportOptionInfo GetAccByCentersInfo() { return new ReportOptionInfo("AccByCenters", "به تفکيک مراکز"); }
        public static ReportOptionInfo GetShowDocColumns() { return new ReportOptionInfo("ShowDocColumns", "نمايش ستون‌هاي شماره و تاريخ مدرک"); }
        public static ReportOptionInfo GetShowCountColumn() { return new ReportOptionInfo("ShowCountColumn", "نمايش ستون مقدار"); }
        public static ReportOptionInfo GetShowCurrencyColumn() { return new ReportOptionInfo("ShowCurrencyColumn", "نمايش ستون ارز"); }
        public static ReportOptionInfo GetShowSeprateForEveryAcc() { return new ReportOptionInfo("ShowSeprateForEveryAcc", "گزارش جداگانه براي هر حساب"); }
        public static ReportOptionInfo GetShowSeprateForEveryIndepAcc() { return new ReportOptionInfo("ShowSeprateForEveryIndepAcc", "گزارش جداگانه براي هر حساب مستقل"); }
        public static ReportOptionInfo GetFirstPeriodInSeprateColumn() { return new ReportOptionInfo("FirstPeriodInSeprateColumn", "مانده اول دوره در ستون جداگانه"); }
        public static ReportOptionInfo GetShowDebitCreditForChart() { return new ReportOptionInfo("ShowDebitCreditForChart", "نمايش بدهکار و بستانکار در نمودار"); }
        public static ReportOptionInfo GetShowBalanceForChart() { return new ReportOptionInfo("ShowBalanceForChart", "نمايش مانده در نمودار"); }
        public static ReportOptionInfo GetShowDebitValueInPositiveForChart() { return new ReportOptionInfo("ShowDebitValueInPositiveForChart", "نمايش مانده بدهکار به صورت مثبت در نمودار"); }
        public static ReportOptionInfo GetPrintDateInfo() { return new ReportOptionInfo("PrintDate", "چاپ تاريخ گزارش"); }
        public static ReportOptionInfo GetShowInSepratePagesInfo() { return new ReportOptionInfo("ShowInSepratePages", "چاپ هر حساب در صفحه جداگانه"); }
        public static ReportOptionInfo GetHaveCenterColInfo() { return new ReportOptionInfo("HaveCenterCol", "نمايش ستون مرکز"); }
        public static ReportOptionInfo GetDocItemsOpenInfo() { return new ReportOptionInfo("DocItemsOpen", "نمايش مدارک باز"); }
        public static ReportOptionInfo GetDocItemsCloseInfo() { return new ReportOptionInfo("DocItemsClose", "نمايش مدارک بسته"); }
        public static ReportOptionInfo GetHaveRecognizeColInfo() { return new ReportOptionInfo("HaveRecognizeCol", "نمايش ستون تشخيص"); }
    }

    /// <summary>
    /// بخش‌هايي از فرم شرايط گزارش که يک گزارش نشان مي‌دهد
    /// </summary>
    public class ReportFilterItems
    {
        /// <summary>
        /// Has three values: None, OnlyOneDate and All; the ShowRptRange field below starts at All.
        /// </summary>
        public enum ShowRptRangeType
        {
            None,
            OnlyOneDate,
            All
        }

        /// <summary>
        /// By default the form shows the account lists, the remainder option, the conditions and
        /// the set-default button, and hides the independent-account and center lists; a report
        /// changes these fields to fit its form.
        /// </summary>
        public bool ShowFinAccLists = true;
        public bool ShowFinAccRemainderOption = true;
        public bool ShowRptConditions = true;
        public bool ShowSetDefaultButton = true;
        public bool ShowFinAccIndepList = false;
        public bool ShowFinAccList = true;
        public bool ConvertIndepCodeToDependent = false;
        public bool ShowFinAccCenterList = false;
        public ShowRptRangeType ShowRptRange = ShowRptRangeType.All;
    }
}
