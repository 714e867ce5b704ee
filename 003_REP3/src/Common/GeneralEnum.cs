/*
 * Holds the treasury UI's enumerations, each with explicit numeric values, and turns an operation
 * type into its display label. DicDocSubject is the only method, and it keeps no state, so calls
 * on any GeneralEnum instance give the same result.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using MGS.Infra.UI.Messages;

namespace Dalvonor.Treasury.UI.Common
{
	public class GeneralEnum
	{


		
		/// <summary>
		/// Values run from 1 to 12 with no gaps. DicDocSubject has labels for all of them except
		/// MinesAccount and ReturnDocPaymentToCustomer.
		/// </summary>
		public enum TreasuryOprationType{
			ToTheFund=1,
			CashFund=2,
			ProcessPass=3,
			ReturnFund=4,
			ReturnBank=5,
			ReturnCustomer=6,
			CashPayment=7,
			DocPayment=8,	
			DocPaymentReturn=9, 
			FinishPass=10, 
			MinesAccount=11, 
			ReturnDocPaymentToCustomer=12
		}

		public enum PaymentType{
			Receive=1,
			Payment=2
		}

		public enum DocType{
			Havaleh=1,
			Cheque=2
		
		}

		public enum TreasuryReportType{
			ReportPass=1,
			ReportPayment=2

		}

		public enum TreasuryGeneralType{
			TreasuryOprationType=700,
			TreasuryDocType=701,
			TreasuryPaymentType=702,
			TreasuryDocSubjectType=703
		}
		
        /// <summary>
        /// The parameter named DocType is a TreasuryOprationType, not the DocType enum. The lookup
        /// table is rebuilt on every call.
        /// </summary>
        public string DicDocSubject(TreasuryOprationType DocType)
		    {
                Dictionary<TreasuryOprationType, string> Result = new Dictionary<TreasuryOprationType, string>();
			    Result.Add(GeneralEnum.TreasuryOprationType.ToTheFund, "نزد صندوق");
			    Result.Add(GeneralEnum.TreasuryOprationType.ReturnFund, "برگشت صندوق");
			    Result.Add(GeneralEnum.TreasuryOprationType.ProcessPass, "در جریان وصول");
			    Result.Add(GeneralEnum.TreasuryOprationType.CashFund, "نقدی صندوق");
			    Result.Add(GeneralEnum.TreasuryOprationType.CashPayment, "پرداخت نقدی");
			    Result.Add(GeneralEnum.TreasuryOprationType.DocPayment, "اسناد پرداختنی");
			    Result.Add(GeneralEnum.TreasuryOprationType.DocPaymentReturn, "اسناد برگشتی");
			    Result.Add(GeneralEnum.TreasuryOprationType.ReturnBank, "برگشت از بانک");
			    Result.Add(GeneralEnum.TreasuryOprationType.ReturnCustomer, "برگشت مشتری");
			    Result.Add(GeneralEnum.TreasuryOprationType.FinishPass, "وصولی بانک");
			    string Label;
			    // A type with no label falls back to its enum name, so MinesAccount returns
			    // "MinesAccount". An undefined value such as 99 returns "99".
			    return Result.TryGetValue(DocType, out Label) ? Label : DocType.ToString();
		
		    }
	}
}
