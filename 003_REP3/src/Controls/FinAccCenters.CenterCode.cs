using System;
using System.Data;
using Janus.Windows.GridEX;
using MGS.Data;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;

namespace Dalvonor.Treasury.UI.Controls
{
	// The control as a grid cell editor of a center code (the shared ledger's voucher screens): set it up, list the
	// centers, and read or set the code of the chosen center.
	public partial class FinAccCenters
	{
		/// <summary>
		/// Builds the grid columns and loads the center types; call it once, since each call adds
		/// the columns again.
		/// </summary>
		public void Initialize()
		{
			LoadData();
		}

		// Lists the centers of the chosen center type, or every center when there is no type to choose.
		public void LoadCenters()
		{
			if (cmbCenterType.SelectedIndex < 0)
				gridBindManager.Service.Criteria = null;
			gridBindManager.LoadData();
		}

		public string CenterCode
		{
			get
			{
				GridEXRow row = gridCenters.GetRow();
				// Returns an empty string when no row is current or the current row is not a data
				// record, such as the filter row.
				return row == null || row.RowType != RowType.Record ? string.Empty : Convert.ToString(row.Cells["AccCenterCode"].Value);
			}
			set
			{
				// Tries the rows already listed first, and queries for the center only when the
				// code is not among them.
				if (gridCenters.FindThisRow("AccCenterCode", value))
					return;
				DataTable centers = (DataTable)new FinAccCentersBFL().GetByCriteria(Criteria.EqualCriteria(FinAccCentersTableBase.FinAccCenterCode.ColumnName, value));
				if (centers.Rows.Count > 0 && cmbCenterType.Items.Count > 0)
				{
					// Switching the type reloads the grid through
					// cmbCenterType_SelectedIndexChanged, so the second search can find the row.
					// If the code is unknown, the selection stays as it was.
					cmbCenterType.SelectedValue = centers.Rows[0][FinAccCentersTableBase.FinAccCenterTypeID.ColumnName];
					gridCenters.FindThisRow("AccCenterCode", value);
				}
			}
		}
	}
}
