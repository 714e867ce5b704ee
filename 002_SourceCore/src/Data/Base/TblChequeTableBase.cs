/*
 * Wraps a cheque table keyed on a long Id that carries the descriptor's sequence. Seven more
 * columns hold period, number, receiver, description, date, amount and status, each created with
 * true as the first AddDataColumn argument. The statics are set by the static constructor and
 * reset by each instance constructor. The parameterless path adds the eight columns, sets the key
 * and calls CustomizeTable, while the DataTable path keeps an existing table's schema. The nested
 * row class exposes each column as a typed property whose getter casts the stored cell directly.
 */
using System;
using System.Data;
using MGS.Data;

namespace Dalvonor.Treasury.Data.Base
{
    [EntityDescriptor("TblCheque", "TblCheque", "Dalvonor.Treasury", SequenceName = "AutoIncrement")]
    public class TblChequeTableBase : DataTableBase
    {
        public static DataColumnBase Id;
        public static DataColumnBase FinePeriodId;
        public static DataColumnBase ChequeNumber;
        public static DataColumnBase ChequeReceiver;
        public static DataColumnBase ChequeDesc;
        public static DataColumnBase ChequeDate;
        public static DataColumnBase CheuePrice;
        public static DataColumnBase Status;
        public TblChequeTableBase()
        {
            // Order matters: the statics must hold fresh columns before AddDataColumnTable adds
            // them and builds the key from them.
            InitDataColumns();
            AddDataColumnTable();
        }

        static TblChequeTableBase()
        {
            InitDataColumns();
        }

        protected TblChequeTableBase(DataTable dt)
            : base(dt)
        {
            InitDataColumns();
        }
		public static explicit operator TblChequeTableBase(DataTable dt)
		{
			return new TblChequeTableBase(dt);
		}

		public static explicit operator DataTable(TblChequeTableBase dt)
		{
			return dt.ADODataTable;
		}

		private static void InitDataColumns()
        {
			// Only Id passes true as the last argument, matching the SequenceName on the
			// EntityDescriptor.
			Id = AddDataColumn(false, "Id", typeof(long), null, 8, true);
			FinePeriodId = AddDataColumn(true, "FinePeriodId", typeof(long), null, 8, false);
			ChequeNumber = AddDataColumn(true, "ChequeNumber", typeof(string), null, 50, false);
			ChequeReceiver = AddDataColumn(true, "ChequeReceiver", typeof(string), null, -1, false);
			ChequeDesc = AddDataColumn(true, "ChequeDesc", typeof(string), null, -1, false);
			ChequeDate = AddDataColumn(true, "ChequeDate", typeof(DateTime), null, 8, false);
			CheuePrice = AddDataColumn(true, "CheuePrice", typeof(long), null, 8, false);
			Status = AddDataColumn(true, "Status", typeof(bool), null, 1, false);
		}
		private void AddDataColumnTable()
        {
			base.Columns.Add(Id);
			base.Columns.Add(FinePeriodId);
			base.Columns.Add(ChequeNumber);
			base.Columns.Add(ChequeReceiver);
			base.Columns.Add(ChequeDesc);
			base.Columns.Add(ChequeDate);
			base.Columns.Add(CheuePrice);
			base.Columns.Add(Status);
			// This is a single-column key on Id; the other seven columns play no part in row
			// identity, so two cheques may share a number.
			base.PrimaryKey = new DataColumnBase[] {Id};
			CustomizeTable();
		}
        protected virtual void CustomizeTable()
        {
        }
        public TblChequeDataRowBase NewRow()
        {
            return new TblChequeDataRowBase((DataRow)base.NewRow());
        }
        public static string DataTableName
        {
            get { return DescriptorManager.GetEntityDescriptor(typeof(TblChequeTableBase)).TableName; }
        }
		public class TblChequeDataRowBase : DataRowBase
        {
            public TblChequeDataRowBase(DataRow ownerDataRow)
				: base(ownerDataRow)
            {                
            }
			public long Id
			{
				set { this[TblChequeTableBase.Id.ColumnName] = value; }
				// Value types unbox directly, so any cell not holding a boxed long, such as a
				// boxed int 5, throws rather than converting.
				get { return (long) this[TblChequeTableBase.Id.ColumnName]; }
			}
			public long FinePeriodId
			{
				set { this[TblChequeTableBase.FinePeriodId.ColumnName] = value; }
				get { return (long) this[TblChequeTableBase.FinePeriodId.ColumnName]; }
			}
			public string ChequeNumber
			{
				set { this[TblChequeTableBase.ChequeNumber.ColumnName] = value; }
				get { return (string) this[TblChequeTableBase.ChequeNumber.ColumnName]; }
			}
			public string ChequeReceiver
			{
				set { this[TblChequeTableBase.ChequeReceiver.ColumnName] = value; }
				get { return (string) this[TblChequeTableBase.ChequeReceiver.ColumnName]; }
			}
			public string ChequeDesc
			{
				set { this[TblChequeTableBase.ChequeDesc.ColumnName] = value; }
				get { return (string) this[TblChequeTableBase.ChequeDesc.ColumnName]; }
			}
			public DateTime ChequeDate
			{
				set { this[TblChequeTableBase.ChequeDate.ColumnName] = value; }
				// ChequeDate, CheuePrice and Status follow the same rule: the getter returns a
				// value only when the cell holds exactly a DateTime, long or bool.
				get { return (DateTime) this[TblChequeTableBase.ChequeDate.ColumnName]; }
			}
			public long CheuePrice
			{
				set { this[TblChequeTableBase.CheuePrice.ColumnName] = value; }
				get { return (long) this[TblChequeTableBase.CheuePrice.ColumnName]; }
			}
			public bool Status
			{
				set { this[TblChequeTableBase.Status.ColumnName] = value; }
				get { return (bool) this[TblChequeTableBase.Status.ColumnName]; }
			}
        }
    }
}
