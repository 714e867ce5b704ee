/*
 * Shows a read-only, right-to-left, three-column grid summarising the current financial period:
 * its year, then the number and date of the latest transaction overall, the latest registered one
 * and the latest final one. The Load handler is empty, so nothing appears until the host calls
 * LoadData. LoadData binds the DataSet built by MakeData, lets the grid build its columns, then
 * captions and sizes them. The Resize handler reapplies the same 10/70/20 width split once columns
 * exist. All figures come from App.finAccSysInfo and FinTransactionsHBFL.GetLastTransNo.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Messages;
using MGS.Infra.Common.Utils;
using MGS.Infra.UI.Controls.Ultra;

using Janus.Windows.GridEX;

namespace Dalvonor.Treasury.UI.Controls
{
	public class FinAccSystemInfo : UserControl
	{
		private System.Windows.Forms.Label label1;
		private Janus.Windows.GridEX.GridEX TransSysInfo;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FinAccSystemInfo()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.TransSysInfo = new Janus.Windows.GridEX.GridEX();
			((System.ComponentModel.ISupportInitialize)(this.TransSysInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor=(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label1.Location = new System.Drawing.Point(5, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(271, 19);
			this.label1.TabIndex = 0;
			this.label1.Text = "اطلاعات اسناد موجود";
			// 
			// TransSysInfo
			// 
            this.TransSysInfo.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.TransSysInfo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.TransSysInfo.AutomaticSort = false;
			this.TransSysInfo.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.TransSysInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(178));
			this.TransSysInfo.GroupByBoxVisible = false;
			this.TransSysInfo.Location = new System.Drawing.Point(0, 19);
			this.TransSysInfo.Name = "TransSysInfo";
			this.TransSysInfo.Size = new System.Drawing.Size(280, 181);
			this.TransSysInfo.TabIndex = 1;
			// 
			// FinAccSystemInfo
			// 
			this.Controls.Add(this.TransSysInfo);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(178));
			this.Name = "FinAccSystemInfo";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.Size = new System.Drawing.Size(280, 202);
			this.Resize += new System.EventHandler(this.FinAccSystemInfo_Resize);
			this.Load += new System.EventHandler(FinAccSystemInfo_Load);
			((System.ComponentModel.ISupportInitialize)(this.TransSysInfo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region FinAccSystemInfo_Load
		private void FinAccSystemInfo_Load(object sender, System.EventArgs e)
		{

		}
		#endregion
		#region LoadData
		public void LoadData()
		{
			DataTable SysInfo = new DataTable("SysInfo");
            // The data member "SysInfo" must match the table name created in MakeData.
            TransSysInfo.SetDataBinding(MakeData(), "SysInfo");
			// RetrieveStructure creates the grid columns from the bound table, so indexes 0, 1 and
			// 2 are RowOrder, Subject and Result in that order.
			TransSysInfo.RetrieveStructure();
			TransSysInfo.RootTable.Columns[0].Caption = "رديف";
			TransSysInfo.RootTable.Columns[1].Caption = "شرح";
			TransSysInfo.RootTable.Columns[2].Caption = "مقدار";
			TransSysInfo.RootTable.Columns[0].HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			TransSysInfo.RootTable.Columns[1].HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			TransSysInfo.RootTable.Columns[2].HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			// Twenty pixels are held back before the 10/70/20 split, which uses integer division.
			// At a width of 280, the columns get 26, 182 and 52.
			TransSysInfo.RootTable.Columns[0].Width = (TransSysInfo.Width - 20) * 10 / 100;
			TransSysInfo.RootTable.Columns[1].Width = (TransSysInfo.Width - 20) * 70 / 100;
			TransSysInfo.RootTable.Columns[2].Width = (TransSysInfo.Width - 20) * 20 / 100;
		}

		#endregion
		#region MakeData
		private DataSet MakeData()
		{
			DataSet dsOut = new DataSet();
			//------------------Create Headers Definition
			DataTable SysInfo = new DataTable("SysInfo");
			SysInfo.Columns.Add( new DataColumn("RowOrder", typeof(int)));
			SysInfo.Columns.Add( new DataColumn("Subject", typeof(string)));
			SysInfo.Columns.Add( new DataColumn("Result", typeof(string)));

			//---------------
			dsOut.Tables.Add(SysInfo);
			//--------------Create Data
			Dalvonor.Treasury.BizFacadeLayer.FinTransactionsHBFL Doc = new Dalvonor.Treasury.BizFacadeLayer.FinTransactionsHBFL();
			
			SysInfo.Rows.Add(new object[] {1, 
											  "دوره مالي", 
											  App.finAccSysInfo.CurrentFinPeriodYear.ToString()
										  });
			
			// dtMax is passed by ref to all three GetLastTransNo calls. It is formatted only after
			// a call returns a number above zero.
			DateTime dtMax;
			dtMax = new DateTime();
			long DocNo = 0;
		    DocNo = Doc.GetLastTransNo(App.finAccSysInfo.CurrentFinPeriodID, Dalvonor.Treasury.BizFacadeLayer.FinTransactionsHBFL.FinTransStatusType.All, ref dtMax);
			// A zero or negative result still adds both rows, with empty values, so the table
			// always holds rows 1 to 7 in the same order.
			if (DocNo > 0)
			{
				SysInfo.Rows.Add(new object[] {2, 
												  "شماره آخرين سند", 
												  DocNo.ToString()
											  });
				SysInfo.Rows.Add(new object[] {3, 
												  "تاريخ آخرين سند", 
												  DateHelper.ToShortDateString(dtMax)
											  });
			}
			else
			{
				SysInfo.Rows.Add(new object[] {2, 
												  "شماره آخرين سند", 
												  ""
											  });
				SysInfo.Rows.Add(new object[] {3, 
												  "تاريخ آخرين سند", 
												  ""
											  });
			}
			// Adds the same pair of rows for registered transactions, numbered 4 and 5.
			DocNo = Doc.GetLastTransNo(App.finAccSysInfo.CurrentFinPeriodID, Dalvonor.Treasury.BizFacadeLayer.FinTransactionsHBFL.FinTransStatusType.Registered, ref dtMax);
			if (DocNo > 0)
			{
				SysInfo.Rows.Add(new object[] {4, 
												  "شماره آخرين سند ثبت شده", 
												  DocNo.ToString()
											  });
				SysInfo.Rows.Add(new object[] {5, 
												  "تاريخ آخرين سند ثبت شده", 
												  DateHelper.ToShortDateString(dtMax)
											  });
			}
			else
			{
				SysInfo.Rows.Add(new object[] {4, 
												  "شماره آخرين سند ثبت شده", 
												  ""
											  });
				SysInfo.Rows.Add(new object[] {5, 
												  "تاريخ آخرين سند ثبت شده", 
												  ""
											  });
			}
			
			// Final transactions fill rows 6 and 7 in the same way.
			DocNo = Doc.GetLastTransNo(App.finAccSysInfo.CurrentFinPeriodID, Dalvonor.Treasury.BizFacadeLayer.FinTransactionsHBFL.FinTransStatusType.Final, ref dtMax);
			if (DocNo > 0)
			{
				SysInfo.Rows.Add(new object[] {6, 
												  "شماره آخرين سند قطعي شده", 
												  DocNo.ToString()
											  });
				SysInfo.Rows.Add(new object[] {7, 
												  "تاريخ آخرين سند قطعي شده", 
												  DateHelper.ToShortDateString(dtMax)
											  });
			}
			else
			{
				SysInfo.Rows.Add(new object[] {6, 
												  "شماره آخرين سند قطعي شده", 
												  ""
											  });
				SysInfo.Rows.Add(new object[] {7, 
												  "تاريخ آخرين سند قطعي شده", 
												  ""
											  });
			}
			return dsOut;
		}
		
		#endregion	
	
		private void FinAccSystemInfo_Resize(object sender, System.EventArgs e)
		{
			// Resize can fire before LoadData has bound any data, while RootTable is still null.
			// The guard skips setting widths until then.
			if (TransSysInfo != null && TransSysInfo.RootTable != null)
			{
				TransSysInfo.RootTable.Columns[0].Width = (TransSysInfo.Width - 20)*10/100;
				TransSysInfo.RootTable.Columns[1].Width = (TransSysInfo.Width - 20)*70/100;
				TransSysInfo.RootTable.Columns[2].Width = (TransSysInfo.Width - 20)*20/100;
			}
		}
	}
}
