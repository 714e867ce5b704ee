/*
 * Defines a typed schema for treasury payment records on top of the MGS.Data table and row base
 * classes, with a nested row type that reads and writes each column by name. A static constructor
 * fills the static column fields once. Every table built with the public constructor fills them
 * again through AddDataColumn, adds them to its own Columns in a fixed order, makes
 * TreasuryPaymentId the primary key and then calls the CustomizeTable hook. Tables that wrap an
 * existing ADO.NET DataTable only refresh the static fields and keep that table's schema. NewRow
 * hands out rows wrapped in the nested row type, whose properties cast stored objects to each
 * column's type.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MGS.Data;

namespace Dalvonor.Treasury.Data.Base
{
	/// <summary>
	/// DataTableName and ViewName below fetch this descriptor from DescriptorManager by this
	/// class's type. It names the view V_TreasuryPayment and the sequence AutoIncrement.
	/// </summary>
	[EntityDescriptor("TreasuryPayment","TreasuryPayment","Dalvonor.Treasury",ViewName="V_TreasuryPayment",SequenceName="AutoIncrement")]
	public class TreasuryPaymentTableBase : DataTableBase
	{
		#region PublicDataColumn
		/// <summary>
		/// These column fields are static, so every instance shares them. Each call to
		/// InitDataColumns overwrites all of them, so after several tables are built they hold
		/// whatever the most recent call returned. The row accessors use only their ColumnName,
		/// which comes from the same string literal on every call.
		/// </summary>
		public static DataColumnBase FinAccCompleteCode;
		public static DataColumnBase TreasuryPaymentId;
		public static DataColumnBase FinPeriodId;
		public static DataColumnBase PaymentType;
		public static DataColumnBase DocTypeId;
		public static DataColumnBase DocDate;
		public static DataColumnBase DocNo;
		public static DataColumnBase FinAccId;
		public static DataColumnBase DocDesc;
		public static DataColumnBase DocSubject;
		public static DataColumnBase DocPrice;
		public static DataColumnBase ToTheFundStatus;
		public static DataColumnBase ToTheFundId;
		public static DataColumnBase CashFundStatus;
		public static DataColumnBase CashFundDocId;
		public static DataColumnBase ProcessPassStatus;
		public static DataColumnBase ProcessPassDocId;
		public static DataColumnBase ReturnFundStatus;
		public static DataColumnBase ReturnFundDocId;
		public static DataColumnBase ReturnBankStatus;
		public static DataColumnBase ReturnBankDocId;
		public static DataColumnBase ReturnCustomerStatus;
		public static DataColumnBase ReturnCustomerDocId;
		public static DataColumnBase AccountId;
		public static DataColumnBase FundId;
		public static DataColumnBase CashPaymentStatus;
		public static DataColumnBase CashPaymentDocId;
		public static DataColumnBase DocPaymentStatus;
		public static DataColumnBase DocPaymentDocId;
		public static DataColumnBase DocPaymentReturnStatus;
		public static DataColumnBase DocPaymentReturnDocId;
		public static DataColumnBase AssignmentAccountId;
		public static DataColumnBase AssignmentDate;
		public static DataColumnBase AssignmentSecondAccountId;
		public static DataColumnBase AssignmentPayment;
		public static DataColumnBase CreateDate;
		public static DataColumnBase TreasuryBranchCode;
		public static DataColumnBase AccountNumber;
		public static DataColumnBase TreasuryBankId;
		public static DataColumnBase TreasuryBankDesc;
		public static DataColumnBase LastSerial;
		public static DataColumnBase PassDate;
		public static DataColumnBase IsPass;
		public static DataColumnBase TreasuryBranchName;
		public static DataColumnBase AccountFullName;
		public static DataColumnBase FinAccPersianName;
		public static DataColumnBase PersianDocDate;
		public static DataColumnBase PaymentTypeDes;
		public static DataColumnBase DocTypeDsc;
		public static DataColumnBase PersianAssignmentDate;
		public static DataColumnBase PersianPassDate;
		public static DataColumnBase FinAccCompleteCodeBank;
		public static DataColumnBase FinAccCompleteCodePayment;
		public static DataColumnBase FinAccIdBank;
		public static DataColumnBase FinAccIdPayment;
		public static DataColumnBase FinAccIdBankAccount;
		public static DataColumnBase FinAccIdPaymentAccount;
		public static DataColumnBase IsReturn;
		#endregion

		#region InitDataColumn
		/// <summary>
		/// InitDataColumns runs again before AddDataColumnTable, so the objects this table adds are
		/// the ones just returned by AddDataColumn for this construction, not those from the static
		/// constructor or an earlier table.
		/// </summary>
		public TreasuryPaymentTableBase()
		{
			InitDataColumns();
			AddDataColumnTable();
		}

		/// <summary>
		/// C# runs this before the first instance or static member access. The static fields, and
		/// the ColumnName values the row accessors read, are therefore set even when only a wrapped
		/// DataTable or a row is in use.
		/// </summary>
		static TreasuryPaymentTableBase()
		{
			InitDataColumns();
		}

		/// <summary>
		/// Only the static fields are refreshed here. No columns are added, no primary key is set
		/// and CustomizeTable is not called, so the wrapped table keeps its own columns and key
		/// while row accessors still address cells by the names assigned in InitDataColumns.
		/// </summary>
		protected TreasuryPaymentTableBase(DataTable dt):base(dt)
		{
			InitDataColumns();
		}

		/// <summary>
		/// Each cast constructs a new wrapper through the protected constructor, so casting the
		/// same DataTable twice yields two distinct wrapper objects, and neither gets the schema
		/// from AddDataColumnTable.
		/// </summary>
		public static explicit operator TreasuryPaymentTableBase(DataTable dt)
		{
			return new TreasuryPaymentTableBase(dt);
		}

		/// <summary>
		/// Returns the wrapper's ADODataTable. A null argument makes the member access throw
		/// NullReferenceException.
		/// </summary>
		public static explicit operator DataTable(TreasuryPaymentTableBase dt)
		{
			return dt.ADODataTable ;
		}

		/// <summary>
		/// Makes one AddDataColumn call per static field, in exactly the order AddDataColumnTable
		/// later adds them. The first argument is false for ten columns (TreasuryPaymentId,
		/// FinPeriodId, PaymentType, DocTypeId, DocDate, DocNo, FinAccId, DocSubject, DocPrice,
		/// FundId) and true for the rest.
		/// </summary>
		static void InitDataColumns()
		{
			FinAccCompleteCode = AddDataColumn(true,"FinAccCompleteCode",typeof(string),null,100,false);
			// TreasuryPaymentId is the only column whose last argument is true, and it is also the
			// column AddDataColumnTable makes the primary key.
			TreasuryPaymentId = AddDataColumn(false,"TreasuryPaymentId",typeof(long),null,8,true);
			FinPeriodId = AddDataColumn(false,"FinPeriodId",typeof(float),null,9,false);
			PaymentType = AddDataColumn(false,"PaymentType",typeof(int),null,4,false);
			DocTypeId = AddDataColumn(false,"DocTypeId",typeof(int),null,4,false);
			DocDate = AddDataColumn(false,"DocDate",typeof(DateTime),null,8,false);
			DocNo = AddDataColumn(false,"DocNo",typeof(string),null,50,false);
			FinAccId = AddDataColumn(false,"FinAccId",typeof(float),null,9,false);
			DocDesc = AddDataColumn(true,"DocDesc",typeof(string),null,500,false);
			DocSubject = AddDataColumn(false,"DocSubject",typeof(string),null,150,false);
			DocPrice = AddDataColumn(false,"DocPrice",typeof(long),null,8,false);
			// From here most columns come in pairs of a bool status flag followed by a long id
			// (ToTheFund, CashFund, ProcessPass, ReturnFund, ReturnBank, ReturnCustomer, and later
			// CashPayment, DocPayment, DocPaymentReturn). Nothing in this class links the two
			// values of a pair.
			ToTheFundStatus = AddDataColumn(true,"ToTheFundStatus",typeof(bool),null,1,false);
			ToTheFundId = AddDataColumn(true,"ToTheFundId",typeof(long),null,8,false);
			CashFundStatus = AddDataColumn(true,"CashFundStatus",typeof(bool),null,1,false);
			CashFundDocId = AddDataColumn(true,"CashFundDocId",typeof(long),null,8,false);
			ProcessPassStatus = AddDataColumn(true,"ProcessPassStatus",typeof(bool),null,1,false);
			ProcessPassDocId = AddDataColumn(true,"ProcessPassDocId",typeof(long),null,8,false);
			ReturnFundStatus = AddDataColumn(true,"ReturnFundStatus",typeof(bool),null,1,false);
			ReturnFundDocId = AddDataColumn(true,"ReturnFundDocId",typeof(long),null,8,false);
			ReturnBankStatus = AddDataColumn(true,"ReturnBankStatus",typeof(bool),null,1,false);
			ReturnBankDocId = AddDataColumn(true,"ReturnBankDocId",typeof(long),null,8,false);
			ReturnCustomerStatus = AddDataColumn(true,"ReturnCustomerStatus",typeof(bool),null,1,false);
			ReturnCustomerDocId = AddDataColumn(true,"ReturnCustomerDocId",typeof(long),null,8,false);
			AccountId = AddDataColumn(true,"AccountId",typeof(long),null,8,false);
			FundId = AddDataColumn(false,"FundId",typeof(int),null,4,false);
			CashPaymentStatus = AddDataColumn(true,"CashPaymentStatus",typeof(bool),null,1,false);
			CashPaymentDocId = AddDataColumn(true,"CashPaymentDocId",typeof(long),null,8,false);
			DocPaymentStatus = AddDataColumn(true,"DocPaymentStatus",typeof(bool),null,1,false);
			DocPaymentDocId = AddDataColumn(true,"DocPaymentDocId",typeof(long),null,8,false);
			DocPaymentReturnStatus = AddDataColumn(true,"DocPaymentReturnStatus",typeof(bool),null,1,false);
			DocPaymentReturnDocId = AddDataColumn(true,"DocPaymentReturnDocId",typeof(long),null,8,false);
			AssignmentAccountId = AddDataColumn(true,"AssignmentAccountId",typeof(long),null,8,false);
			AssignmentDate = AddDataColumn(true,"AssignmentDate",typeof(DateTime),null,8,false);
			AssignmentSecondAccountId = AddDataColumn(true,"AssignmentSecondAccountId",typeof(long),null,8,false);
			AssignmentPayment = AddDataColumn(true,"AssignmentPayment",typeof(string),null,250,false);
			CreateDate = AddDataColumn(true,"CreateDate",typeof(DateTime),null,8,false);
			TreasuryBranchCode = AddDataColumn(true,"TreasuryBranchCode",typeof(string),null,10,false);
			AccountNumber = AddDataColumn(true,"AccountNumber",typeof(string),null,50,false);
			// TreasuryBankId is the only int column given 0 in the fifth position; PaymentType,
			// DocTypeId and FundId are given 4.
			TreasuryBankId = AddDataColumn(true,"TreasuryBankId",typeof(int),null,0,false);
			TreasuryBankDesc = AddDataColumn(true,"TreasuryBankDesc",typeof(string),null,150,false);
			LastSerial = AddDataColumn(true,"LastSerial",typeof(string),null,50,false);
			PassDate = AddDataColumn(true,"PassDate",typeof(DateTime),null,8,false);
			IsPass = AddDataColumn(true,"IsPass",typeof(bool),null,1,false);
			TreasuryBranchName = AddDataColumn(true,"TreasuryBranchName",typeof(string),null,150,false);
			AccountFullName = AddDataColumn(true,"AccountFullName",typeof(string),null,312,false);
			FinAccPersianName = AddDataColumn(true,"FinAccPersianName",typeof(string),null,100,false);
			PersianDocDate = AddDataColumn(true,"PersianDocDate",typeof(string),null,10,false);
			PaymentTypeDes = AddDataColumn(true,"PaymentTypeDes",typeof(string),null,255,false);
			DocTypeDsc = AddDataColumn(true,"DocTypeDsc",typeof(string),null,255,false);
			PersianAssignmentDate = AddDataColumn(true,"PersianAssignmentDate",typeof(string),null,10,false);
			PersianPassDate = AddDataColumn(true,"PersianPassDate",typeof(string),null,10,false);
			FinAccCompleteCodeBank = AddDataColumn(true,"FinAccCompleteCodeBank",typeof(string),null,100,false);
			FinAccCompleteCodePayment = AddDataColumn(true,"FinAccCompleteCodePayment",typeof(string),null,100,false);
			FinAccIdBank = AddDataColumn(true,"FinAccIdBank",typeof(float),null,0,false);
			FinAccIdPayment = AddDataColumn(true,"FinAccIdPayment",typeof(float),null,0,false);
			FinAccIdBankAccount = AddDataColumn(true,"FinAccIdBankAccount",typeof(float),null,0,false);
			FinAccIdPaymentAccount = AddDataColumn(true,"FinAccIdPaymentAccount",typeof(float),null,0,false);
			IsReturn = AddDataColumn(true,"IsReturn",typeof(bool),null,1,false);
		}

		/// <summary>
		/// Adds the static columns to this instance in creation order. The primary key is assigned
		/// only after TreasuryPaymentId is in the collection, and CustomizeTable runs last, so an
		/// override sees every column and the key.
		/// </summary>
		void AddDataColumnTable()
		{
			Columns.Add(FinAccCompleteCode);
			Columns.Add(TreasuryPaymentId);
			Columns.Add(FinPeriodId);
			Columns.Add(PaymentType);
			Columns.Add(DocTypeId);
			Columns.Add(DocDate);
			Columns.Add(DocNo);
			Columns.Add(FinAccId);
			Columns.Add(DocDesc);
			Columns.Add(DocSubject);
			Columns.Add(DocPrice);
			Columns.Add(ToTheFundStatus);
			Columns.Add(ToTheFundId);
			Columns.Add(CashFundStatus);
			Columns.Add(CashFundDocId);
			Columns.Add(ProcessPassStatus);
			Columns.Add(ProcessPassDocId);
			Columns.Add(ReturnFundStatus);
			Columns.Add(ReturnFundDocId);
			Columns.Add(ReturnBankStatus);
			Columns.Add(ReturnBankDocId);
			Columns.Add(ReturnCustomerStatus);
			Columns.Add(ReturnCustomerDocId);
			Columns.Add(AccountId);
			Columns.Add(FundId);
			Columns.Add(CashPaymentStatus);
			Columns.Add(CashPaymentDocId);
			Columns.Add(DocPaymentStatus);
			Columns.Add(DocPaymentDocId);
			Columns.Add(DocPaymentReturnStatus);
			Columns.Add(DocPaymentReturnDocId);
			Columns.Add(AssignmentAccountId);
			Columns.Add(AssignmentDate);
			Columns.Add(AssignmentSecondAccountId);
			Columns.Add(AssignmentPayment);
			Columns.Add(CreateDate);
			Columns.Add(TreasuryBranchCode);
			Columns.Add(AccountNumber);
			Columns.Add(TreasuryBankId);
			Columns.Add(TreasuryBankDesc);
			Columns.Add(LastSerial);
			Columns.Add(PassDate);
			Columns.Add(IsPass);
			Columns.Add(TreasuryBranchName);
			Columns.Add(AccountFullName);
			Columns.Add(FinAccPersianName);
			Columns.Add(PersianDocDate);
			Columns.Add(PaymentTypeDes);
			Columns.Add(DocTypeDsc);
			Columns.Add(PersianAssignmentDate);
			Columns.Add(PersianPassDate);
			Columns.Add(FinAccCompleteCodeBank);
			Columns.Add(FinAccCompleteCodePayment);
			Columns.Add(FinAccIdBank);
			Columns.Add(FinAccIdPayment);
			Columns.Add(FinAccIdBankAccount);
			Columns.Add(FinAccIdPaymentAccount);
			Columns.Add(IsReturn);
			PrimaryKey=new DataColumnBase[]{TreasuryPaymentId};
			// C# dispatches this virtual call to the most derived override before that derived
			// class's own constructor body has run. An override therefore cannot rely on fields
			// the derived constructor sets.
			CustomizeTable();
		}
		
		/// <summary>
		/// Empty hook for subclasses to adjust the schema once the standard columns and key are in
		/// place. It is not reached for tables made by wrapping a DataTable.
		/// </summary>
		protected virtual void CustomizeTable()
		{
		}
		#endregion

		#region NewRow
		/// <summary>
		/// Wraps the row from base.NewRow in the typed row class. The cast requires the base to
		/// return a DataRow; anything else throws InvalidCastException. Without the override
		/// keyword this hides the base method, so a caller holding a DataTableBase reference gets
		/// the untyped row.
		/// </summary>
		public TreasuryPaymentDataRowBase NewRow()
		{
			return new TreasuryPaymentDataRowBase((DataRow)base.NewRow());
		}
		#endregion

		#region Property
		/// <summary>
		/// Looked up on every access rather than cached. Because the lookup uses
		/// typeof(TreasuryPaymentTableBase), a derived class with its own EntityDescriptor still
		/// gets this class's table name here.
		/// </summary>
		public static string DataTableName 
		{
			get
			{
				return DescriptorManager.GetEntityDescriptor(typeof(TreasuryPaymentTableBase)).TableName ;
			}
		}

		/// <summary>
		/// Uses the same lookup as DataTableName but returns the descriptor's ViewName, which the
		/// attribute above sets to V_TreasuryPayment.
		/// </summary>
		public static string ViewName 
		{
			get
			{
				return DescriptorManager.GetEntityDescriptor(typeof(TreasuryPaymentTableBase)).ViewName;
			}
		}
		#endregion

		#region DataRow
		/// <summary>
		/// Each property passes the matching static column's ColumnName to the base indexer, so
		/// cells are addressed by name and the column object's owning table never matters. Getters
		/// cast the stored object straight to the property type. For value types that is unboxing,
		/// which needs the exact boxed type: a boxed double in a float column throws
		/// InvalidCastException, and a null reference throws NullReferenceException. String getters
		/// return null for a null reference but throw InvalidCastException if the cell holds
		/// DBNull.Value.
		/// </summary>
		public class TreasuryPaymentDataRowBase:DataRowBase
		{
			/// <summary>
			/// The DataRow is handed to the base class; this type keeps no state of its own.
			/// </summary>
			public TreasuryPaymentDataRowBase(DataRow ownerDataRow):base(ownerDataRow){}

			public string FinAccCompleteCode
			{
				get
				{
					return (string)this[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName]=value;
				}
			}

			/// <summary>
			/// This key column is a long, so reading it throws InvalidCastException when the cell
			/// holds a boxed int, even one as small as 5.
			/// </summary>
			public long TreasuryPaymentId
			{
				get
				{
					return (long)this[TreasuryPaymentTableBase.TreasuryPaymentId.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.TreasuryPaymentId.ColumnName]=value;
				}
			}

			/// <summary>
			/// As a float, this value is exact only for whole numbers up to 16,777,216. Passing
			/// 16,777,217 to the setter stores and reads back 16,777,216.
			/// </summary>
			public float FinPeriodId
			{
				get
				{
					return (float)this[TreasuryPaymentTableBase.FinPeriodId.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.FinPeriodId.ColumnName]=value;
				}
			}

			/// <summary>
			/// PaymentType and DocTypeId hold int codes. The PaymentTypeDes and DocTypeDsc strings
			/// are separate cells that this class never derives from them.
			/// </summary>
			public int PaymentType
			{
				get
				{
					return (int)this[TreasuryPaymentTableBase.PaymentType.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.PaymentType.ColumnName]=value;
				}
			}

			public int DocTypeId
			{
				get
				{
					return (int)this[TreasuryPaymentTableBase.DocTypeId.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.DocTypeId.ColumnName]=value;
				}
			}

			/// <summary>
			/// If this cell holds a null reference or DBNull.Value, the getter throws
			/// NullReferenceException or InvalidCastException instead of returning a default date.
			/// </summary>
			public DateTime DocDate
			{
				get
				{
					return (DateTime)this[TreasuryPaymentTableBase.DocDate.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.DocDate.ColumnName]=value;
				}
			}

			public string DocNo
			{
				get
				{
					return (string)this[TreasuryPaymentTableBase.DocNo.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.DocNo.ColumnName]=value;
				}
			}

			/// <summary>
			/// Has the same float range as FinPeriodId; FinAccIdBank, FinAccIdPayment and their
			/// Account variants below share it.
			/// </summary>
			public float FinAccId
			{
				get
				{
					return (float)this[TreasuryPaymentTableBase.FinAccId.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.FinAccId.ColumnName]=value;
				}
			}

			public string DocDesc
			{
				get
				{
					return (string)this[TreasuryPaymentTableBase.DocDesc.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.DocDesc.ColumnName]=value;
				}
			}

			public string DocSubject
			{
				get
				{
					return (string)this[TreasuryPaymentTableBase.DocSubject.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.DocSubject.ColumnName]=value;
				}
			}

			/// <summary>
			/// DocPrice is a long, so any fractional amount has to be converted by the caller
			/// before the setter receives it.
			/// </summary>
			public long DocPrice
			{
				get
				{
					return (long)this[TreasuryPaymentTableBase.DocPrice.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.DocPrice.ColumnName]=value;
				}
			}

			/// <summary>
			/// This flag and ToTheFundId below are independent cells. Setting the flag neither
			/// fills nor clears the id, and reading the id when nothing was stored throws like any
			/// value-type getter.
			/// </summary>
			public bool ToTheFundStatus
			{
				get
				{
					return (bool)this[TreasuryPaymentTableBase.ToTheFundStatus.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.ToTheFundStatus.ColumnName]=value;
				}
			}

			public long ToTheFundId
			{
				get
				{
					return (long)this[TreasuryPaymentTableBase.ToTheFundId.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.ToTheFundId.ColumnName]=value;
				}
			}

			public bool CashFundStatus
			{
				get
				{
					return (bool)this[TreasuryPaymentTableBase.CashFundStatus.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.CashFundStatus.ColumnName]=value;
				}
			}

			public long CashFundDocId
			{
				get
				{
					return (long)this[TreasuryPaymentTableBase.CashFundDocId.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.CashFundDocId.ColumnName]=value;
				}
			}

			public bool ProcessPassStatus
			{
				get
				{
					return (bool)this[TreasuryPaymentTableBase.ProcessPassStatus.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.ProcessPassStatus.ColumnName]=value;
				}
			}

			public long ProcessPassDocId
			{
				get
				{
					return (long)this[TreasuryPaymentTableBase.ProcessPassDocId.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.ProcessPassDocId.ColumnName]=value;
				}
			}

			public bool ReturnFundStatus
			{
				get
				{
					return (bool)this[TreasuryPaymentTableBase.ReturnFundStatus.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.ReturnFundStatus.ColumnName]=value;
				}
			}

			public long ReturnFundDocId
			{
				get
				{
					return (long)this[TreasuryPaymentTableBase.ReturnFundDocId.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.ReturnFundDocId.ColumnName]=value;
				}
			}

			public bool ReturnBankStatus
			{
				get
				{
					return (bool)this[TreasuryPaymentTableBase.ReturnBankStatus.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.ReturnBankStatus.ColumnName]=value;
				}
			}

			public long ReturnBankDocId
			{
				get
				{
					return (long)this[TreasuryPaymentTableBase.ReturnBankDocId.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.ReturnBankDocId.ColumnName]=value;
				}
			}

			public bool ReturnCustomerStatus
			{
				get
				{
					return (bool)this[TreasuryPaymentTableBase.ReturnCustomerStatus.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.ReturnCustomerStatus.ColumnName]=value;
				}
			}

			public long ReturnCustomerDocId
			{
				get
				{
					return (long)this[TreasuryPaymentTableBase.ReturnCustomerDocId.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.ReturnCustomerDocId.ColumnName]=value;
				}
			}

			public long AccountId
			{
				get
				{
					return (long)this[TreasuryPaymentTableBase.AccountId.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.AccountId.ColumnName]=value;
				}
			}

			/// <summary>
			/// FundId is an int while the neighbouring ids are long. Passing a long needs an
			/// explicit cast, which in unchecked code wraps 3,000,000,000 to -1,294,967,296.
			/// </summary>
			public int FundId
			{
				get
				{
					return (int)this[TreasuryPaymentTableBase.FundId.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.FundId.ColumnName]=value;
				}
			}

			public bool CashPaymentStatus
			{
				get
				{
					return (bool)this[TreasuryPaymentTableBase.CashPaymentStatus.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.CashPaymentStatus.ColumnName]=value;
				}
			}

			public long CashPaymentDocId
			{
				get
				{
					return (long)this[TreasuryPaymentTableBase.CashPaymentDocId.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.CashPaymentDocId.ColumnName]=value;
				}
			}

			public bool DocPaymentStatus
			{
				get
				{
					return (bool)this[TreasuryPaymentTableBase.DocPaymentStatus.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.DocPaymentStatus.ColumnName]=value;
				}
			}

			public long DocPaymentDocId
			{
				get
				{
					return (long)this[TreasuryPaymentTableBase.DocPaymentDocId.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.DocPaymentDocId.ColumnName]=value;
				}
			}

			public bool DocPaymentReturnStatus
			{
				get
				{
					return (bool)this[TreasuryPaymentTableBase.DocPaymentReturnStatus.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.DocPaymentReturnStatus.ColumnName]=value;
				}
			}

			public long DocPaymentReturnDocId
			{
				get
				{
					return (long)this[TreasuryPaymentTableBase.DocPaymentReturnDocId.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.DocPaymentReturnDocId.ColumnName]=value;
				}
			}

			public long AssignmentAccountId
			{
				get
				{
					return (long)this[TreasuryPaymentTableBase.AssignmentAccountId.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.AssignmentAccountId.ColumnName]=value;
				}
			}

			public DateTime AssignmentDate
			{
				get
				{
					return (DateTime)this[TreasuryPaymentTableBase.AssignmentDate.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.AssignmentDate.ColumnName]=value;
				}
			}

			public long AssignmentSecondAccountId
			{
				get
				{
					return (long)this[TreasuryPaymentTableBase.AssignmentSecondAccountId.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.AssignmentSecondAccountId.ColumnName]=value;
				}
			}

			public string AssignmentPayment
			{
				get
				{
					return (string)this[TreasuryPaymentTableBase.AssignmentPayment.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.AssignmentPayment.ColumnName]=value;
				}
			}

			public DateTime CreateDate
			{
				get
				{
					return (DateTime)this[TreasuryPaymentTableBase.CreateDate.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.CreateDate.ColumnName]=value;
				}
			}

			public string TreasuryBranchCode
			{
				get
				{
					return (string)this[TreasuryPaymentTableBase.TreasuryBranchCode.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.TreasuryBranchCode.ColumnName]=value;
				}
			}

			public string AccountNumber
			{
				get
				{
					return (string)this[TreasuryPaymentTableBase.AccountNumber.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.AccountNumber.ColumnName]=value;
				}
			}

			/// <summary>
			/// TreasuryBankId is an int, so the getter throws InvalidCastException if the cell
			/// holds a boxed long.
			/// </summary>
			public int TreasuryBankId
			{
				get
				{
					return (int)this[TreasuryPaymentTableBase.TreasuryBankId.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.TreasuryBankId.ColumnName]=value;
				}
			}

			public string TreasuryBankDesc
			{
				get
				{
					return (string)this[TreasuryPaymentTableBase.TreasuryBankDesc.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.TreasuryBankDesc.ColumnName]=value;
				}
			}

			public string LastSerial
			{
				get
				{
					return (string)this[TreasuryPaymentTableBase.LastSerial.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.LastSerial.ColumnName]=value;
				}
			}

			public DateTime PassDate
			{
				get
				{
					return (DateTime)this[TreasuryPaymentTableBase.PassDate.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.PassDate.ColumnName]=value;
				}
			}

			/// <summary>
			/// IsPass and PassDate are separate cells; setting one leaves the other as it was.
			/// </summary>
			public bool IsPass
			{
				get
				{
					return (bool)this[TreasuryPaymentTableBase.IsPass.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.IsPass.ColumnName]=value;
				}
			}

			public string TreasuryBranchName
			{
				get
				{
					return (string)this[TreasuryPaymentTableBase.TreasuryBranchName.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.TreasuryBranchName.ColumnName]=value;
				}
			}

			public string AccountFullName
			{
				get
				{
					return (string)this[TreasuryPaymentTableBase.AccountFullName.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.AccountFullName.ColumnName]=value;
				}
			}

			public string FinAccPersianName
			{
				get
				{
					return (string)this[TreasuryPaymentTableBase.FinAccPersianName.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.FinAccPersianName.ColumnName]=value;
				}
			}

			/// <summary>
			/// PersianDocDate, PersianAssignmentDate and PersianPassDate are plain strings beside
			/// the DateTime columns DocDate, AssignmentDate and PassDate. Writing either kind
			/// leaves the other untouched, because this class does no conversion between them.
			/// </summary>
			public string PersianDocDate
			{
				get
				{
					return (string)this[TreasuryPaymentTableBase.PersianDocDate.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.PersianDocDate.ColumnName]=value;
				}
			}

			public string PaymentTypeDes
			{
				get
				{
					return (string)this[TreasuryPaymentTableBase.PaymentTypeDes.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.PaymentTypeDes.ColumnName]=value;
				}
			}

			public string DocTypeDsc
			{
				get
				{
					return (string)this[TreasuryPaymentTableBase.DocTypeDsc.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.DocTypeDsc.ColumnName]=value;
				}
			}

			public string PersianAssignmentDate
			{
				get
				{
					return (string)this[TreasuryPaymentTableBase.PersianAssignmentDate.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.PersianAssignmentDate.ColumnName]=value;
				}
			}

			public string PersianPassDate
			{
				get
				{
					return (string)this[TreasuryPaymentTableBase.PersianPassDate.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.PersianPassDate.ColumnName]=value;
				}
			}

			/// <summary>
			/// The Bank and Payment codes and ids are cells separate from FinAccCompleteCode and
			/// FinAccId at the top of the table, and nothing here keeps them in step.
			/// </summary>
			public string FinAccCompleteCodeBank
			{
				get
				{
					return (string)this[TreasuryPaymentTableBase.FinAccCompleteCodeBank.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.FinAccCompleteCodeBank.ColumnName]=value;
				}
			}

			public string FinAccCompleteCodePayment
			{
				get
				{
					return (string)this[TreasuryPaymentTableBase.FinAccCompleteCodePayment.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.FinAccCompleteCodePayment.ColumnName]=value;
				}
			}

			public float FinAccIdBank
			{
				get
				{
					return (float)this[TreasuryPaymentTableBase.FinAccIdBank.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.FinAccIdBank.ColumnName]=value;
				}
			}

			public float FinAccIdPayment
			{
				get
				{
					return (float)this[TreasuryPaymentTableBase.FinAccIdPayment.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.FinAccIdPayment.ColumnName]=value;
				}
			}

			public float FinAccIdBankAccount
			{
				get
				{
					return (float)this[TreasuryPaymentTableBase.FinAccIdBankAccount.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.FinAccIdBankAccount.ColumnName]=value;
				}
			}

			public float FinAccIdPaymentAccount
			{
				get
				{
					return (float)this[TreasuryPaymentTableBase.FinAccIdPaymentAccount.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.FinAccIdPaymentAccount.ColumnName]=value;
				}
			}

			/// <summary>
			/// IsReturn is the last column added. It is a bool flag of its own, and this class ties
			/// it to none of the Return status flags above.
			/// </summary>
			public bool IsReturn
			{
				get
				{
					return (bool)this[TreasuryPaymentTableBase.IsReturn.ColumnName];
				}
				set
				{
					this[TreasuryPaymentTableBase.IsReturn.ColumnName]=value;
				}
			}
		}
		#endregion

	}
}
