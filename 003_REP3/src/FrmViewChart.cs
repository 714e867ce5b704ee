/*
 * Shows a chart built either from one reader-bound series or from several series given as arrays
 * or a pivoted DataTable, and lets the user restyle, relabel and print it from the toolstrip.
 * Callers fill the chart before the form is shown. They either set dChartData and ChartTitle, or
 * call AddRecord or BindTable. Those two calls set _DynamicSeries, so the Load handler skips the
 * reader binding. _AddedSeries keeps the name of every series the form created, and the chart-type
 * handler walks it to retype them together. The other handlers each map one toolstrip control onto
 * chart, chart-area "Default" or printing settings.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using MessageBox = MGS.Infra.UI.Messages.MessageBox;

#endregion

namespace Dalvonor.Treasury.UI
{
    public partial class FrmViewChart : Form
    {
        /// <summary>
        /// Names of series created by this form, in creation order; each name appears once because
        /// every add is guarded by Contains. The chart-type handler uses its count to refuse
        /// single-series-only types when more than one series exists.
        /// </summary>
        private readonly ArrayList _AddedSeries = new ArrayList();

        /// <summary>
        /// Message shown when a pie, doughnut, funnel or pyramid type is picked while more than one
        /// series is present.
        /// </summary>
        private const string _CnstUnableDisplayPieChart = "در حالاتی که از نمودار چند بعدی استفاده می کنید ، این نوع نمودار قابل استفاده نیست";
        /// <summary>
        /// Set by AddRecord and BindTable; while it stays false, the Load handler rebuilds the
        /// chart from dChartData alone.
        /// </summary>
        private bool _DynamicSeries;

        #region InnerProperty

        /// <summary>
        /// Column-name and expected-value pair; GetTableCellValue treats a list of them as an AND
        /// of string equality tests on one row.
        /// </summary>
        private class CriteriaColumn
        {
            private string _ColumnName = string.Empty;
            private string _ColumnVal = string.Empty;

            public string ColumnName
            {
                get { return _ColumnName; }
                set { _ColumnName = value; }
            }

            public string ColumnVal
            {
                get { return _ColumnVal; }
                set { _ColumnVal = value; }
            }
        }

        #endregion InnerProperty
        #region Property

        /// <summary>
        /// Read by the Load handler only when no series were added through AddRecord or BindTable.
        /// In that case it must be set before the form is shown and supply columns IndexValue (X)
        /// and IndexCount (Y).
        /// </summary>
        public SqlDataReader dChartData;

        /// <summary>
        /// Copied into the chart's first title during Load, so setting it after the form has loaded
        /// has no effect.
        /// </summary>
        public string ChartTitle;

        #endregion
        #region Constructor
        public FrmViewChart()
        {
            InitializeComponent();

        }
        #endregion

        #region Events

        /// <summary>
        /// Runs when the form is first shown, after callers have supplied data. In reader mode it
        /// clears any series and binds a single "Series1". Setting the three combo indexes to 0
        /// raises their SelectedIndexChanged handlers. That applies Column type, the first palette
        /// and no gradient to whatever series exist.
        /// </summary>
        private void FrmViewChart_Load(object sender, EventArgs e)
        {
            if (!_DynamicSeries)
            {
                chartCtrl.Series.Clear();
                chartCtrl.Series.Add("Series1");
                if (!_AddedSeries.Contains("Series1"))
                    _AddedSeries.Add("Series1");
                // SqlDataReader is forward-only, so this binding consumes its rows.
                chartCtrl.Series["Series1"].Points.DataBindXY(dChartData, "IndexValue", dChartData, "IndexCount");
            }

            chartCtrl.ChartAreas["Default"].AxisX.LabelStyle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            // An interval of 1 makes the X axis label every category instead of skipping some when
            // labels crowd.
            chartCtrl.ChartAreas["Default"].AxisX.Interval = 1;

            toolStripCmbChartType.SelectedIndex = 0;
            toolStripCmbStyle.SelectedIndex = 0;
            toolStripCmbGradiantType.SelectedIndex = 0;
            // The two colour buttons show no image or text, so their back colour serves as the
            // swatch of the current colour.
            toolStripBackColor.BackColor = chartCtrl.BackColor;
            toolStripGradiantColor.BackColor = chartCtrl.BackGradientEndColor;
            chartCtrl.Titles[0].Text = ChartTitle;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only the series named Series1 gets the percent label. "#PERCENT{P0}" is the chart's
        /// percent-of-total keyword with no decimals, and an empty label removes it.
        /// </summary>
        private void toolStripPercent_Click(object sender, EventArgs e)
        {
            if (toolStripPercent.Checked)
                chartCtrl.Series["Series1"].Label = "#PERCENT{P0}";
            else
                chartCtrl.Series["Series1"].Label = "";
        }

        /// <summary>
        /// The button starts checked, matching Enable3D being set true on the area in
        /// InitializeComponent.
        /// </summary>
        private void toolStrip3D_Click(object sender, EventArgs e)
        {
            if (toolStrip3D.Checked)
                chartCtrl.ChartAreas["Default"].Area3DStyle.Enable3D = true;
            else
                chartCtrl.ChartAreas["Default"].Area3DStyle.Enable3D = false;
        }

        /// <summary>
        /// Indexes follow the order of the items listed for this combo in InitializeComponent, and
        /// each case applies one type to every series in _AddedSeries. Pie, doughnut, funnel and
        /// pyramid draw a single series. For those, more than one added series shows the message
        /// and leaves every series at its previous type.
        /// </summary>
        private void toolStripCmbChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (toolStripCmbChartType.SelectedIndex)
            {
                //Column
                case 0:
                    for (int i = 0; i < _AddedSeries.Count; i++)
                        chartCtrl.Series[_AddedSeries[i].ToString()].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                    break;
                //Bar
                case 1:
                    for (int i = 0; i < _AddedSeries.Count; i++)
                        chartCtrl.Series[_AddedSeries[i].ToString()].Type = Dundas.Charting.WinControl.SeriesChartType.Bar;
                    break;
                //Pie
                case 2:
                    if (_AddedSeries.Count > 1)
                    {
                        MessageBox.ShowMessage(_CnstUnableDisplayPieChart);
                        break;
                    }
                    else
                        for (int i = 0; i < _AddedSeries.Count; i++)
                            chartCtrl.Series[_AddedSeries[i].ToString()].Type = Dundas.Charting.WinControl.SeriesChartType.Pie;
                    break;
                case 3:
                    if (_AddedSeries.Count > 1)
                    {
                        MessageBox.ShowMessage(_CnstUnableDisplayPieChart);
                        break;
                    }
                    else
                        for (int i = 0; i < _AddedSeries.Count; i++)
                            chartCtrl.Series[_AddedSeries[i].ToString()].Type = Dundas.Charting.WinControl.SeriesChartType.Doughnut;
                    break;
                //Area
                case 4:
                    for (int i = 0; i < _AddedSeries.Count; i++)
                        chartCtrl.Series[_AddedSeries[i].ToString()].Type = Dundas.Charting.WinControl.SeriesChartType.Area;
                    break;
                //Line
                case 5:
                    for (int i = 0; i < _AddedSeries.Count; i++)
                        chartCtrl.Series[_AddedSeries[i].ToString()].Type = Dundas.Charting.WinControl.SeriesChartType.Line;
                    break;
                //Point
                case 6:
                    for (int i = 0; i < _AddedSeries.Count; i++)
                        chartCtrl.Series[_AddedSeries[i].ToString()].Type = Dundas.Charting.WinControl.SeriesChartType.Point;
                    break;
                //Funnel
                case 7:
                    if (_AddedSeries.Count > 1)
                    {
                        MessageBox.ShowMessage(_CnstUnableDisplayPieChart);
                        break;
                    }
                    else
                        for (int i = 0; i < _AddedSeries.Count; i++)
                            chartCtrl.Series[_AddedSeries[i].ToString()].Type = Dundas.Charting.WinControl.SeriesChartType.Funnel;
                    break;
                //Pyramid
                case 8:
                    if (_AddedSeries.Count > 1)
                    {
                        MessageBox.ShowMessage(_CnstUnableDisplayPieChart);
                        break;
                    }
                    else
                        for (int i = 0; i < _AddedSeries.Count; i++)
                            chartCtrl.Series[_AddedSeries[i].ToString()].Type = Dundas.Charting.WinControl.SeriesChartType.Pyramid;
                    break;
            }
        }
        /// <summary>
        /// Index i selects the palette for the i-th style item; an index outside 0 to 10 leaves the
        /// palette unchanged.
        /// </summary>
        private void toolStripCmbStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (toolStripCmbStyle.SelectedIndex)
            {
                case 0:
                    chartCtrl.Palette = Dundas.Charting.WinControl.ChartColorPalette.Excel;
                    break;
                case 1:
                    chartCtrl.Palette = Dundas.Charting.WinControl.ChartColorPalette.Light;
                    break;
                case 2:
                    chartCtrl.Palette = Dundas.Charting.WinControl.ChartColorPalette.Pastel;
                    break;
                case 3:
                    chartCtrl.Palette = Dundas.Charting.WinControl.ChartColorPalette.EarthTones;
                    break;
                case 4:
                    chartCtrl.Palette = Dundas.Charting.WinControl.ChartColorPalette.SemiTransparent;
                    break;
                case 5:
                    chartCtrl.Palette = Dundas.Charting.WinControl.ChartColorPalette.Berry;
                    break;
                case 6:
                    chartCtrl.Palette = Dundas.Charting.WinControl.ChartColorPalette.Chocolate;
                    break;
                case 7:
                    chartCtrl.Palette = Dundas.Charting.WinControl.ChartColorPalette.Fire;
                    break;
                case 8:
                    chartCtrl.Palette = Dundas.Charting.WinControl.ChartColorPalette.SeaGreen;
                    break;
                case 9:
                    chartCtrl.Palette = Dundas.Charting.WinControl.ChartColorPalette.BrightPastel;
                    break;
                case 10:
                    chartCtrl.Palette = Dundas.Charting.WinControl.ChartColorPalette.Grayscale;
                    break;
            }
        }
        /// <summary>
        /// Cancelling the dialog changes nothing. On OK the colour goes to the swatch, the chart
        /// background and the "Default" area together, so all three stay the same.
        /// </summary>
        private void toolStripBackColor_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                toolStripBackColor.BackColor = colorDialog.Color;
                chartCtrl.BackColor = colorDialog.Color;
                chartCtrl.ChartAreas["Default"].BackColor = colorDialog.Color;
            }
        }


        /// <summary>
        /// Sets the end colour of the background gradient for chart and area; it shows only while
        /// the gradient type combo is above index 0.
        /// </summary>
        private void toolStripGradiantColor_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                toolStripGradiantColor.BackColor = colorDialog.Color;
                chartCtrl.BackGradientEndColor = colorDialog.Color;
                chartCtrl.ChartAreas["Default"].BackGradientEndColor = colorDialog.Color;
            }
        }
        /// <summary>
        /// Chart and area always receive the same gradient type, in step with the colour handlers
        /// above.
        /// </summary>
        private void toolStripCmbGradiantType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (toolStripCmbGradiantType.SelectedIndex)
            {
                case 0:
                    chartCtrl.BackGradientType = Dundas.Charting.WinControl.GradientType.None;
                    chartCtrl.ChartAreas["Default"].BackGradientType = Dundas.Charting.WinControl.GradientType.None;
                    break;
                case 1:
                    chartCtrl.BackGradientType = Dundas.Charting.WinControl.GradientType.LeftRight;
                    chartCtrl.ChartAreas["Default"].BackGradientType = Dundas.Charting.WinControl.GradientType.LeftRight;
                    break;
                case 2:
                    chartCtrl.BackGradientType = Dundas.Charting.WinControl.GradientType.TopBottom;
                    chartCtrl.ChartAreas["Default"].BackGradientType = Dundas.Charting.WinControl.GradientType.TopBottom;
                    break;
                case 3:
                    chartCtrl.BackGradientType = Dundas.Charting.WinControl.GradientType.Center;
                    chartCtrl.ChartAreas["Default"].BackGradientType = Dundas.Charting.WinControl.GradientType.Center;
                    break;
                case 4:
                    chartCtrl.BackGradientType = Dundas.Charting.WinControl.GradientType.DiagonalLeft;
                    chartCtrl.ChartAreas["Default"].BackGradientType = Dundas.Charting.WinControl.GradientType.DiagonalLeft;
                    break;
                case 5:
                    chartCtrl.BackGradientType = Dundas.Charting.WinControl.GradientType.DiagonalRight;
                    chartCtrl.ChartAreas["Default"].BackGradientType = Dundas.Charting.WinControl.GradientType.DiagonalRight;
                    break;
                case 6:
                    chartCtrl.BackGradientType = Dundas.Charting.WinControl.GradientType.HorizontalCenter;
                    chartCtrl.ChartAreas["Default"].BackGradientType = Dundas.Charting.WinControl.GradientType.HorizontalCenter;
                    break;
                case 7:
                    chartCtrl.BackGradientType = Dundas.Charting.WinControl.GradientType.VerticalCenter;
                    chartCtrl.ChartAreas["Default"].BackGradientType = Dundas.Charting.WinControl.GradientType.VerticalCenter;
                    break;
            }
        }

        /// <summary>
        /// Horizontal grid lines come from the Y axis major grid, so this button toggles AxisY,
        /// while the vertical-lines button below toggles AxisX.
        /// </summary>
        private void toolStripHorizontalLine_Click(object sender, EventArgs e)
        {
            if (toolStripHorizontalLine.Checked)
                chartCtrl.ChartAreas["Default"].AxisY.MajorGrid.Enabled = true;
            else
                chartCtrl.ChartAreas["Default"].AxisY.MajorGrid.Enabled = false;
        }

        private void toolStripHVerticalLines_Click(object sender, EventArgs e)
        {
            if (toolStripHVerticalLines.Checked)
                chartCtrl.ChartAreas["Default"].AxisX.MajorGrid.Enabled = true;
            else
                chartCtrl.ChartAreas["Default"].AxisX.MajorGrid.Enabled = false;
        }

        private void toolStripPageSetup_Click(object sender, EventArgs e)
        {
            chartCtrl.Printing.PageSetup();
        }

        private void toolStripPrintPreview_Click(object sender, EventArgs e)
        {
            chartCtrl.Printing.PrintPreview();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Passing false prints without first showing the print dialog; page settings come from
            // the page setup button.
            chartCtrl.Printing.Print(false);
        }


        /// <summary>
        /// Adds or refreshes one series whose i-th point has X label xNames[i] and Y value
        /// yVals[i]. When the arrays differ in length nothing is drawn, yet _DynamicSeries is still
        /// set, so Load will not fall back to dChartData. A name already in _AddedSeries reuses its
        /// series instead of adding a duplicate. Labels follow the value-label toggle's current
        /// state, and smart labels may be placed outside the plot area.
        /// </summary>
        public void AddRecord(string seriesName, string[] xNames, double[] yVals)
        {
            _DynamicSeries = true;
            if (xNames.Length == yVals.Length)
            {
                if (!_AddedSeries.Contains(seriesName))
                {
                    chartCtrl.Series.Add(seriesName);
                    _AddedSeries.Add(seriesName);
                }
                chartCtrl.Series[seriesName].Points.DataBindXY(xNames, yVals);
                chartCtrl.Series[seriesName].ShowLabelAsValue = toolStripEnableLabel.Checked;
                chartCtrl.Series[seriesName].SmartLabels.Enabled = true;
                chartCtrl.Series[seriesName].SmartLabels.AllowOutsidePlotArea = Dundas.Charting.WinControl.LabelOutsidePlotAreaStyle.Yes;
            }
        }

        /// <summary>
        /// Pivots a long table, one row per (x, series, y), into one series per distinct series
        /// value. Each series gets the full list of distinct X values in first-seen order, so
        /// categories line up across series. Example: rows (Jan, A, 5) and (Feb, B, 3) give the X
        /// list [Jan, Feb], series A = [5, 0] and series B = [0, 3]; a missing pair becomes 0.
        /// </summary>
        public void BindTable(DataTable dt, string xNameColName, string seriesColName, string yValsColName)
        {
            _DynamicSeries = true;
            List<CriteriaColumn> criteriaCols = new List<CriteriaColumn>();

            ArrayList xAxisValues = new ArrayList();
            ArrayList seriesValues = new ArrayList();

            // Comparisons use each cell's ToString text, so values that print alike are merged
            // into one series or category.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string xVal = dt.Rows[i][xNameColName].ToString();
                string seriesVal = dt.Rows[i][seriesColName].ToString();
                if (!seriesValues.Contains(seriesVal))
                {
                    seriesValues.Add(seriesVal);
                }
                if (!xAxisValues.Contains(xVal))
                {
                    xAxisValues.Add(xVal);
                }
            }

            for (int i = 0; i < seriesValues.Count; i++)
            {
                string sSeriesName = seriesValues[i].ToString();
                string[] xVals = new string[xAxisValues.Count];
                double[] yVals = new double[xAxisValues.Count];

                // Each cell costs a full table scan in GetTableCellValue, so total work grows as
                // series × X values × rows.
                for (int j = 0; j < xAxisValues.Count; j++)//Every XAxisValue Has a ValTableCell 
                {
                    CriteriaColumn criteriaSeries = new CriteriaColumn();
                    CriteriaColumn criteriaXAxis = new CriteriaColumn();

                    // The list is reused for every cell and cleared first, so it always holds
                    // exactly the series test and the X test.
                    criteriaCols.Clear();
                    xVals[j] = xAxisValues[j].ToString();

                    criteriaSeries.ColumnName = seriesColName;
                    criteriaSeries.ColumnVal = sSeriesName;
                    criteriaCols.Add(criteriaSeries);

                    criteriaXAxis.ColumnName = xNameColName;
                    criteriaXAxis.ColumnVal = xVals[j];
                    criteriaCols.Add(criteriaXAxis);

                    yVals[j] = GetTableCellValue(dt, yValsColName, criteriaCols);
                }
                AddRecord(sSeriesName, xVals, yVals);
            }
        }

        /// <summary>
        /// Returns the value column of the first row that meets every criterion, parsed as a
        /// double; later matching rows are ignored, not summed.
        /// </summary>
        private double GetTableCellValue(DataTable dt, string valColumnName, List<CriteriaColumn> criteriaCols)
        {
            double result = 0;
            try
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Despite its name, this flag turns true when a criterion fails, so a row is
                    // accepted only while it stays false.
                    bool rowMatch = false;
                    for (int j = 0; j < criteriaCols.Count; j++)
                    {
                        if (dt.Rows[i][criteriaCols[j].ColumnName].ToString() != criteriaCols[j].ColumnVal)
                        {
                            rowMatch = true;
                            break;
                        }
                    }
                    if (!rowMatch)
                    {
                        // double.Parse uses the current culture. Text that fails to parse,
                        // including the empty text of DBNull, throws and is caught below.
                        result = double.Parse(dt.Rows[i][valColumnName].ToString());
                        break;
                    }
                }
            }
            catch
            {
                // Any exception, such as an unknown column or an unparsable value, yields 0, the
                // same result as when no row matches.
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// The caption and tooltip swap between two fixed texts according to the check state.
        /// Unlike the percent button, the state applies to every series in the chart, and AddRecord
        /// reads it for series added later.
        /// </summary>
        private void toolStripEnableLabel_Click(object sender, EventArgs e)
        {
            if (toolStripEnableLabel.Checked)
            {
                toolStripEnableLabel.Text = "عدم نمایش مقادیر";
                toolStripEnableLabel.ToolTipText = "عدم نمایش مقادیر";
            }
            else
            {
                toolStripEnableLabel.Text = "نمایش مقادیر";
                toolStripEnableLabel.ToolTipText = "نمایش مقادیر";
            }
            for (int i = 0; i < chartCtrl.Series.Count; i++)
            {
                chartCtrl.Series[i].ShowLabelAsValue = toolStripEnableLabel.Checked;
            }
        }
        #endregion
    }
}
