using System;
using System.Configuration;
using System.Windows.Forms;

namespace Dalvonor.Treasury.UI
{
    /// <summary>
    /// اسناد ساير سيستم ها (انبار، فروش): اسناد موقت آن ها در اين فرم ديده و به اسناد حسابداري منتقل مي شوند
    /// </summary>
    public partial class FrmTransactionOtherSystems : Form
    {
        public FrmTransactionOtherSystems()
        {
            InitializeComponent();
            finTempDocsInFinSystem.ConnString = ConfigurationManager.AppSettings["ConnectionString"];
            finTempDocsInFinSystem.FinPeriodID = App.finAccSysInfo.CurrentFinPeriodID;
            finTempDocsInFinSystem.IsFinSystem = true;
        }
    }
}
