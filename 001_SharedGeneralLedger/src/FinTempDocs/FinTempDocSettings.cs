using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using MGS.Data;
using MGS.Infra.Tiers.Interfaces;
using MGS.Infra.UI;
using Dalvonor.Treasury.Data.Base;
using Dalvonor.Treasury.BizFacadeLayer;
using MGS.Infra.Tiers;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Utils;
using ComboBox = MGS.Infra.UI.Controls.ComboBox;
using EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType;
using FinAccCenters = Dalvonor.Treasury.UI.Controls.FinAccCenters;

namespace Dalvonor.QUARERIO.SharedGeneralLedger.FinTempDocs
{
    public partial class FinTempDocSettings : UserControl
    {
        /// <summary>
        /// Lets the host fill the value picker of a criteria row. It receives the selected entity's
        /// ID, the empty combo box the cell will edit with, the ID of the field chosen in that row,
        /// and that field's name as found by GetParamName, which is an empty string when the field
        /// is unset or not found.
        /// </summary>
        public delegate void OnFillCriteriaValueComboBox(object finEntityID, ComboBox cmbCriteriaValue, object paramID, object paramName);
        /// <summary>
        /// With no subscriber, the value cell of grdCriteria is edited with an empty combo box, so
        /// no criteria value can be picked there.
        /// </summary>
        public event OnFillCriteriaValueComboBox FillCriteriaValueComboBox;

        /// <summary>
        /// Created only in Initialize, so it is null until the Load event. Its Service stays null
        /// until Initialize assigns the templates service, and the guard in
        /// cmbFinEntities_SelectedIndexChanged checks for that.
        /// </summary>
        private DataBindManager _Bindmanager;

        private string _SystemName = string.Empty;
        /// <summary>
        /// Read only when FillEntityComboBoxes runs during Load, where it restricts the entity list
        /// to rows with this system name. It must therefore be set before the control loads, and
        /// changing it afterwards does not refill the list.
        /// </summary>
        public string SystemName
        {
            get { return _SystemName; }
            set { _SystemName = value; }
        }

        /// <summary>
        /// Runs once from the Load handler, and its order matters. The header controls and the
        /// navigator are registered first, then the combos and grids are configured, and only then
        /// is the templates service assigned. Any SelectedIndexChanged raised while the entity
        /// combo receives its service is therefore ignored by the Service null check. The explicit
        /// call at the end then does the first real load for whatever entity the combo has
        /// selected.
        /// </summary>
        private void Initialize()
        {
            // Lets the OK check in ulNgatorWareDocs_BeforeButtonClick cancel the navigator's
            // button before it acts.
            ulNgatorWareDocs.BeforeButtonClick += new ButtonClickEventHandler(ulNgatorWareDocs_BeforeButtonClick);

            _Bindmanager = new DataBindManager();
            _Bindmanager.Navigator = ulNgatorWareDocs;

            // These header controls are bound by their DataMember to columns of the current
            // template row. txtFinEntitiesID is read-only in the designer and is bound to the
            // entity ID column a few lines below.
            _Bindmanager.Controls.Add(ctrlDescFormula);
            _Bindmanager.Controls.Add(cmbGroups1);
            _Bindmanager.Controls.Add(cmbGroups2);
            _Bindmanager.Controls.Add(cmbGroups3);
            _Bindmanager.Controls.Add(cmbGroups4);
            _Bindmanager.Controls.Add(cmbGroups5);
            _Bindmanager.Controls.Add(cmbGroups6);
            _Bindmanager.Controls.Add(cmbGroups7);
            _Bindmanager.Controls.Add(cmbGroups8);
            _Bindmanager.Controls.Add(cmbGroups9);
            _Bindmanager.Controls.Add(txtFinEntitiesID);

            // Both relations link child rows to the template through a column named like each
            // child table's FinEntityInfoTemplateID column, with that column's data type. The same
            // relation object is given to the grid and to the service below, so both use the same
            // link.
            FacadeRelation detailRelation = new FacadeRelation(new FinEntityInfoTemplateItemsBFL(), new Identity(new DataColumn(FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateID.ColumnName, FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateID.DataType)));
            FacadeRelation criteriaRelation = new FacadeRelation(new FinEntityInfoTemplateCriteriaBFL(), new Identity(new DataColumn(FinEntityInfoTemplateCriteriaTableBase.FinEntityInfoTemplateID.ColumnName, FinEntityInfoTemplateCriteriaTableBase.FinEntityInfoTemplateID.DataType)));
            // The header formula edits the template-wide description, so it is tied to no item and
            // FinEntityItemID is zero. Its FinEntityID is set each time an entity is chosen.
            ctrlDescFormula.FormulaType = FinTempDocFormulaEditor.FormulaTypes.Desc;
            ctrlDescFormula.FinEntityItemID = 0;
            ctrlDescFormula.DataMember = FinEntityInfoTemplatesTableBase.FinEntityInfoTemplateFormulaDesc.ColumnName;
            txtFinEntitiesID.DataMember = FinEntityInfoTableBase.FinEntityID.ColumnName;

            // The lookup filters built here take the entity combo's SelectedValue at this moment.
            // The call at the end of this method builds the grids again once a selection is known.
            InitializeComboBoxes();
            FillEntityComboBoxes();
            InitCriteriaGrid();
            InitItemsGrid();

            // Assigning the service only after the combos and grids are set up is what opens the
            // reload path in cmbFinEntities_SelectedIndexChanged.
            _Bindmanager.Service = new FinEntityInfoTemplatesBFL();

            // Each grid gets its relation and is registered with the bind manager, so its rows
            // follow the current template as the navigator moves.
            grdDetails.Relation = detailRelation;
            _Bindmanager.Service.Relations.Add(detailRelation);
            _Bindmanager.Grids.Add(grdDetails);

            grdCriteria.Relation = criteriaRelation;
            _Bindmanager.Service.Relations.Add(criteriaRelation);
            _Bindmanager.Grids.Add(grdCriteria);

            // Performs the first load directly, because the selection may have been made while
            // Service was still null and the handler then did nothing.
            cmbFinEntities_SelectedIndexChanged(cmbFinEntities, EventArgs.Empty);
        }

        /// <summary>
        /// Sets up binding only; the nine grouping combos get their data source later in
        /// FillGroupComboBoxes. Each combo stores a FinEntityFieldID into its own GroupField column
        /// of the template and shows the field's description. The entity combo has no DataMember,
        /// so choosing an entity changes the filter rather than a template value.
        /// </summary>
        private void InitializeComboBoxes()
        {
            cmbFinEntities.ValueMember = FinEntityInfoTableBase.FinEntityID.ColumnName;
            cmbFinEntities.DisplayMember = FinEntityInfoTableBase.FinEntityName.ColumnName;

            cmbGroups1.DataMember = FinEntityInfoTemplatesTableBase.FinEntityInfoTemplateGroupField1.ColumnName;
            cmbGroups1.ValueMember = FinEntityInfoFieldsTableBase.FinEntityFieldID.ColumnName;
            cmbGroups1.DisplayMember = FinEntityInfoFieldsTableBase.FinEntityFieldDesc.ColumnName;

            cmbGroups2.DataMember = FinEntityInfoTemplatesTableBase.FinEntityInfoTemplateGroupField2.ColumnName;
            cmbGroups2.ValueMember = FinEntityInfoFieldsTableBase.FinEntityFieldID.ColumnName;
            cmbGroups2.DisplayMember = FinEntityInfoFieldsTableBase.FinEntityFieldDesc.ColumnName;

            cmbGroups3.DataMember = FinEntityInfoTemplatesTableBase.FinEntityInfoTemplateGroupField3.ColumnName;
            cmbGroups3.ValueMember = FinEntityInfoFieldsTableBase.FinEntityFieldID.ColumnName;
            cmbGroups3.DisplayMember = FinEntityInfoFieldsTableBase.FinEntityFieldDesc.ColumnName;

            cmbGroups4.DataMember = FinEntityInfoTemplatesTableBase.FinEntityInfoTemplateGroupField4.ColumnName;
            cmbGroups4.ValueMember = FinEntityInfoFieldsTableBase.FinEntityFieldID.ColumnName;
            cmbGroups4.DisplayMember = FinEntityInfoFieldsTableBase.FinEntityFieldDesc.ColumnName;

            cmbGroups5.DataMember = FinEntityInfoTemplatesTableBase.FinEntityInfoTemplateGroupField5.ColumnName;
            cmbGroups5.ValueMember = FinEntityInfoFieldsTableBase.FinEntityFieldID.ColumnName;
            cmbGroups5.DisplayMember = FinEntityInfoFieldsTableBase.FinEntityFieldDesc.ColumnName;

            cmbGroups6.DataMember = FinEntityInfoTemplatesTableBase.FinEntityInfoTemplateGroupField6.ColumnName;
            cmbGroups6.ValueMember = FinEntityInfoFieldsTableBase.FinEntityFieldID.ColumnName;
            cmbGroups6.DisplayMember = FinEntityInfoFieldsTableBase.FinEntityFieldDesc.ColumnName;

            cmbGroups7.DataMember = FinEntityInfoTemplatesTableBase.FinEntityInfoTemplateGroupField7.ColumnName;
            cmbGroups7.ValueMember = FinEntityInfoFieldsTableBase.FinEntityFieldID.ColumnName;
            cmbGroups7.DisplayMember = FinEntityInfoFieldsTableBase.FinEntityFieldDesc.ColumnName;

            cmbGroups8.DataMember = FinEntityInfoTemplatesTableBase.FinEntityInfoTemplateGroupField8.ColumnName;
            cmbGroups8.ValueMember = FinEntityInfoFieldsTableBase.FinEntityFieldID.ColumnName;
            cmbGroups8.DisplayMember = FinEntityInfoFieldsTableBase.FinEntityFieldDesc.ColumnName;

            cmbGroups9.DataMember = FinEntityInfoTemplatesTableBase.FinEntityInfoTemplateGroupField9.ColumnName;
            cmbGroups9.ValueMember = FinEntityInfoFieldsTableBase.FinEntityFieldID.ColumnName;
            cmbGroups9.DisplayMember = FinEntityInfoFieldsTableBase.FinEntityFieldDesc.ColumnName;
        }

        /// <summary>
        /// Filters the entity list by SystemName as it stands when Load runs, with the entity ID as
        /// each item's value and the entity name as its text.
        /// </summary>
        private void FillEntityComboBoxes()
        {
            FinEntityInfoBFL bfl = new FinEntityInfoBFL();
            bfl.Criteria = Criteria.EqualCriteria(FinEntityInfoTableBase.FinEntitySysName.ColumnName, SystemName);
            cmbFinEntities.Service = bfl;
        }

        /// <summary>
        /// All nine combos share one service instance. Its criteria keep only the selected entity's
        /// fields whose type equals the GroupField member of FormulaTypes, so every combo offers
        /// the same choices and nothing here stops one field from being picked in several slots.
        /// </summary>
        private void FillGroupComboBoxes()
        {
            FinEntityInfoFieldsBFL bfl = new FinEntityInfoFieldsBFL();
            bfl.Criteria = Criteria.EqualCriteria(FinEntityInfoFieldsTableBase.FinEntityID.ColumnName, cmbFinEntities.SelectedValue);
            bfl.Criteria = Criteria.AndCriteria(bfl.Criteria, Criteria.EqualCriteria(FinEntityInfoFieldsTableBase.FinEntityFieldType.ColumnName, (int)FinTempDocFormulaEditor.FormulaTypes.GroupField));
            cmbGroups1.Service = bfl;
            cmbGroups2.Service = bfl;
            cmbGroups3.Service = bfl;
            cmbGroups4.Service = bfl;
            cmbGroups5.Service = bfl;
            cmbGroups6.Service = bfl;
            cmbGroups7.Service = bfl;
            cmbGroups8.Service = bfl;
            cmbGroups9.Service = bfl;
        }

        /// <summary>
        /// Clears and rebuilds every column, so it can run again on each entity change without
        /// duplicating columns. Besides the row-number column, it adds three hidden bound columns
        /// (criterion ID, template ID and the stored criteria value) and three visible ones: the
        /// field lookup, the operation, and the value description. The last two are edited through
        /// grdCriteria_InitCustomEdit.
        /// </summary>
        private void InitCriteriaGrid()
        {
            grdCriteria.Columns.Clear();

            UltraGridColumn col = new UltraGridColumn();
            col.Caption = "رديف";
            col.Width = grdCriteria.Width * 7 / 100;
            col.EditType = EditType.NotEditable;
            col.HeaderAlignment = TextAlignment.Center;
            col.OwnerDrawnMode = ColumnOwnerDrawnMode.Cells;
            col.Key = "GRIDROW";
            col.Selectable = false;
            col.Width = 50;
            grdCriteria.Columns.Add(col);

            col = new UltraGridColumn();
            col.Key = FinEntityInfoTemplateCriteriaTableBase.FinEntityInfoTemplateCriteriaID.ColumnName;
            col.DataMember = FinEntityInfoTemplateCriteriaTableBase.FinEntityInfoTemplateCriteriaID.ColumnName;
            col.Visible = false;
            grdCriteria.Columns.Add(col);

            col = new UltraGridColumn();
            col.Key = FinEntityInfoTemplateCriteriaTableBase.FinEntityInfoTemplateID.ColumnName;
            col.DataMember = FinEntityInfoTemplateCriteriaTableBase.FinEntityInfoTemplateID.ColumnName;
            col.Visible = false;
            grdCriteria.Columns.Add(col);

            // Holds the stored value of the criterion. grdCriteria_EndCustomEdit writes it from
            // the value combo's SelectedValue, and grdCriteria_CellUpdated clears it when the
            // row's field changes.
            col = new UltraGridColumn();
            col.Key = FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValue.ColumnName;
            col.DataMember = FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValue.ColumnName;
            col.Visible = false;
            grdCriteria.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "فیلد مورد نظر";
            col.Key = FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldID.ColumnName;
            col.EditType = EditType.EntityUltraCombo;
            col.LookupCodeDataMember = FinEntityInfoFieldsTableBase.FinEntityFieldDesc.ColumnName;
            col.LookupTextDataMember = FinEntityInfoFieldsTableBase.FinEntityFieldDesc.ColumnName;
            col.LookupValueDataMember = FinEntityInfoFieldsTableBase.FinEntityFieldID.ColumnName;
            col.LookupViewType = LookupViewTypes.Columns;
            // The field lookup lists only the selected entity's fields whose type is
            // CriteriaField, so it reflects the entity that was selected when this grid was last
            // built.
            FinEntityInfoFieldsBFL fieldsBFL = new FinEntityInfoFieldsBFL();
            fieldsBFL.Criteria = Criteria.EqualCriteria(FinEntityInfoFieldsTableBase.FinEntityID.ColumnName, cmbFinEntities.SelectedValue);
            fieldsBFL.Criteria = Criteria.AndCriteria(fieldsBFL.Criteria, Criteria.EqualCriteria(FinEntityInfoFieldsTableBase.FinEntityFieldType.ColumnName, (int)FinTempDocFormulaEditor.FormulaTypes.CriteriaField));
            col.Service = fieldsBFL;
            col.LookupColumns.Add(new ColumnDescriptor(FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldDesc.ColumnName, "نام فیلد", 40, HorizontalAlignment.Center, MGS.Infra.UI.Controls.Enumeration.SearchOperator.None));
            col.DataMember = FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldID.ColumnName;
            // Width scales with the grid: at the designer width of 797 pixels, integer division
            // gives 797 * 20 / 100 = 159.
            col.Width = grdCriteria.Width * 20 / 100;
            col.HeaderAlignment = TextAlignment.Center;
            grdCriteria.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "شرط";
            col.Key = FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaOperation.ColumnName;
            col.DataMember = FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaOperation.ColumnName;
            col.EditType = EditType.CustomEdit;
            col.Width = 40;
            grdCriteria.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "مقدار";
            col.Key = FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValueDesc.ColumnName;
            col.DataMember = FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValueDesc.ColumnName;
            col.EditType = EditType.CustomEdit;
            // Takes half the grid width less 50: at 797 pixels, 797 / 2 = 398 and 398 - 50 = 348.
            col.Width = (grdCriteria.Width / 2) - 50;
            grdCriteria.Columns.Add(col);
        }

        /// <summary>
        /// Rebuilt from scratch like the criteria grid. Each debit or credit line keeps its stored
        /// values in hidden columns (mode, account code field, center field, price formula and
        /// description formula). Next to them are visible columns edited by
        /// grdDetails_InitCustomEdit, and grdDetails_EndCustomEdit copies the picked value into the
        /// hidden cell and the display text into the visible one.
        /// </summary>
        private void InitItemsGrid()
        {
            grdDetails.Columns.Clear();

            UltraGridColumn col = new UltraGridColumn();
            col.Caption = "رديف";
            col.Width = grdCriteria.Width * 7 / 100;
            col.EditType = EditType.NotEditable;
            col.HeaderAlignment = TextAlignment.Center;
            col.OwnerDrawnMode = ColumnOwnerDrawnMode.Cells;
            col.Key = "GRIDROW";
            col.Selectable = false;
            col.Width = 50;
            grdDetails.Columns.Add(col);

            col = new UltraGridColumn();
            col.Key = FinEntityInfoTemplateItemsTableBase.FinEntityID.ColumnName;
            col.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityID.ColumnName;
            col.Visible = false;
            grdDetails.Columns.Add(col);

            col = new UltraGridColumn();
            col.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemID.ColumnName;
            col.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemID.ColumnName;
            col.Visible = false;
            grdDetails.Columns.Add(col);

            col = new UltraGridColumn();
            col.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateID.ColumnName;
            col.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateID.ColumnName;
            col.Visible = false;
            grdDetails.Columns.Add(col);

            // Holds the integer ItemModes value chosen through the visible mode column.
            col = new UltraGridColumn();
            col.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemMode.ColumnName;
            col.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemMode.ColumnName;
            col.Visible = false;
            grdDetails.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "ماهیت";
            col.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemModeDesc.ColumnName;
            col.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemModeDesc.ColumnName;
            col.EditType = EditType.CustomEdit;
            col.Width = 75;
            grdDetails.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "جدول مورد نظر";
            col.Key = FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName;
            col.EditType = EditType.EntityUltraCombo;
            col.LookupCodeDataMember = FinEntityInfoItemsTableBase.FinEntityItemDesc.ColumnName;
            col.LookupTextDataMember = FinEntityInfoItemsTableBase.FinEntityItemDesc.ColumnName;
            col.LookupValueDataMember = FinEntityInfoItemsTableBase.FinEntityItemID.ColumnName;
            col.LookupViewType = LookupViewTypes.Columns;
            // The item lookup lists only the items of the selected entity. The item ID chosen in a
            // row later narrows that row's field pickers and is passed to its formula editors.
            FinEntityInfoItemsBFL itemsBFL = new FinEntityInfoItemsBFL();
            itemsBFL.Criteria = Criteria.EqualCriteria(FinEntityInfoItemsTableBase.FinEntityID.ColumnName, cmbFinEntities.SelectedValue);
            col.Service = itemsBFL;
            col.LookupColumns.Add(new ColumnDescriptor(FinEntityInfoItemsTableBase.FinEntityItemDesc.ColumnName, "نام جدول", 40, HorizontalAlignment.Center, MGS.Infra.UI.Controls.Enumeration.SearchOperator.None));
            col.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName;
            // At the designer width of 797 pixels this is 797 * 15 / 100 = 119 with integer
            // division.
            col.Width = grdDetails.Width * 15 / 100;
            col.HeaderAlignment = TextAlignment.Center;
            grdDetails.Columns.Add(col);

            col = new UltraGridColumn();
            col.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCodeField.ColumnName;
            col.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCodeField.ColumnName;
            col.Visible = false;
            grdDetails.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "کد سرفصل";
            col.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCode.ColumnName;
            col.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCode.ColumnName;
            col.EditType = EditType.CustomEdit;
            // Owner drawn so that grdDetails_DrawGridArea can paint the stored code centered in
            // the cell.
            col.OwnerDrawnMode = ColumnOwnerDrawnMode.Cells;
            col.Width = 110;
            grdDetails.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "فیلد کد سرفصل";
            col.Key = FinEntityInfoTemplateItemsTableBase.AccFinEntityFieldDesc.ColumnName;
            col.DataMember = FinEntityInfoTemplateItemsTableBase.AccFinEntityFieldDesc.ColumnName;
            col.EditType = EditType.CustomEdit;
            col.Width = 110;
            grdDetails.Columns.Add(col);

            col = new UltraGridColumn();
            col.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterField.ColumnName;
            col.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterField.ColumnName;
            col.Visible = false;
            grdDetails.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "کد مرکز";
            col.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterCode.ColumnName;
            col.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterCode.ColumnName;
            col.EditType = EditType.CustomEdit;
            // Painted the same way as the account code column; typing in it uses the English
            // keyboard language.
            col.OwnerDrawnMode = ColumnOwnerDrawnMode.Cells;
            col.Width = 100;
            col.Language = KeyboardLanguages.English;
            grdDetails.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "فیلد کد مرکز";
            col.Key = FinEntityInfoTemplateItemsTableBase.CenterFinEntityFieldDesc.ColumnName;
            col.DataMember = FinEntityInfoTemplateItemsTableBase.CenterFinEntityFieldDesc.ColumnName;
            col.EditType = EditType.CustomEdit;
            col.Width = 100;
            grdDetails.Columns.Add(col);

            col = new UltraGridColumn();
            // The hidden formula columns use the column name itself as their caption, since they
            // are never shown. The visible description column beside each one holds the readable
            // text that the formula editor produces.
            col.Caption = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormula.ColumnName;
            col.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormula.ColumnName;
            col.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormula.ColumnName;
            col.Width = 150;
            col.Visible = false;
            grdDetails.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "قیمت";
            col.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormulaDesc.ColumnName;
            col.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormulaDesc.ColumnName;
            col.EditType = EditType.CustomEdit;
            col.Width = 150;
            grdDetails.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormula.ColumnName;
            col.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormula.ColumnName;
            col.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormula.ColumnName;
            col.Width = 150;
            col.Visible = false;
            grdDetails.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "شرح";
            col.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormulaDesc.ColumnName;
            col.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormulaDesc.ColumnName;
            col.EditType = EditType.CustomEdit;
            col.Width = 300;
            grdDetails.Columns.Add(col);
        }

        /// <summary>
        /// Looks up the FinEntityFieldName of a field ID for the FillCriteriaValueComboBox event. A
        /// null or DBNull ID skips the query, and both a skipped query and one that returns no rows
        /// give an empty string. When several rows match, only the first is used, and its name cell
        /// is returned as is, even if that cell holds DBNull.
        /// </summary>
        private object GetParamName(object paramID)
        {
            if ((paramID != null) && (paramID != DBNull.Value))
            {
                FinEntityInfoFieldsBFL bfl = new FinEntityInfoFieldsBFL();
                DataTable table = (DataTable)bfl.GetByCriteria(Criteria.EqualCriteria(FinEntityInfoFieldsTableBase.FinEntityFieldID.ColumnName, paramID));
                if (table.Rows.Count > 0)
                    return table.Rows[0][FinEntityInfoFieldsTableBase.FinEntityFieldName.ColumnName];
            }
            return string.Empty;
        }


        /// <summary>
        /// Only builds the designer controls. Data setup waits for Load, so properties such as
        /// SystemName can be set between construction and display.
        /// </summary>
        public FinTempDocSettings()
        {
            InitializeComponent();
        }

        private void FinTempDocSettings_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        /// <summary>
        /// Rebuilds everything that depends on the entity: both grids, whose lookups are filtered
        /// by the selected ID, the grouping combos, and the header formula's entity ID. It then
        /// filters the templates service by FinEntityID and reloads. It does nothing before
        /// Initialize has assigned the service, or while the combo's value is null or DBNull.
        /// </summary>
        private void cmbFinEntities_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Bindmanager.Service != null && 
                cmbFinEntities.SelectedValue != DBNull.Value &&
                cmbFinEntities.SelectedValue != null)
            {
                InitCriteriaGrid();
                InitItemsGrid();
                FillGroupComboBoxes();

                // Convert.ToInt64 turns the selected value into the long ID that the header
                // formula editor takes; the guard above has already ruled out null and DBNull.
                ctrlDescFormula.FinEntityID = Convert.ToInt64(cmbFinEntities.SelectedValue);
                // The bound entity-ID text box receives the selected ID, as text, as its
                // DefaultValue.
                txtFinEntitiesID.DefaultValue = cmbFinEntities.SelectedValue.ToString();
                _Bindmanager.Service.Criteria = Criteria.EqualCriteria(FinEntityInfoTemplatesTableBase.FinEntityID.ColumnName, cmbFinEntities.SelectedValue);
                // Reloads after the criteria change, so the navigator pages only through templates
                // of the selected entity.
                _Bindmanager.LoadData();
            }
        }

        /// <summary>
        /// Custom-paints only the account code and center code cells that hold a value. It paints
        /// the background, then draws the text centered horizontally and vertically within the cell
        /// bounds, and setting Handled stops the default drawing for those cells. Empty cells and
        /// all other columns fall through to the grid's normal drawing.
        /// </summary>
        private void grdDetails_DrawGridArea(object sender, Janus.Windows.GridEX.DrawGridAreaEventArgs e)
        {
            if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCode.ColumnName ||
                e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterCode.ColumnName)
            {
                if ((e.Row.Cells[e.Column].Value != null) && (e.Row.Cells[e.Column].Value != DBNull.Value))
                {
                    StringFormat gridAreaStyle = new StringFormat();
                    gridAreaStyle.Alignment = StringAlignment.Center;
                    gridAreaStyle.LineAlignment = StringAlignment.Center;
                    string gridAreaString = e.Row.Cells[e.Column].Value.ToString();
                    e.PaintBackground();
                    e.Graphics.DrawString(gridAreaString, e.Font, e.ForeBrush, e.Bounds, gridAreaStyle);
                    gridAreaStyle.Dispose();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Builds the editor for the two custom-edit columns of grdCriteria. The value column gets
        /// a new combo box, which the host fills through FillCriteriaValueComboBox using the
        /// current row's field ID and name; the first item is preselected when there is one.
        /// </summary>
        private void grdCriteria_InitCustomEdit(object sender, Janus.Windows.GridEX.InitCustomEditEventArgs e)
        {
            if (e.Column.Key == FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValueDesc.ColumnName)
            {
                ComboBox cmbValue = new ComboBox();
                if (FillCriteriaValueComboBox != null)
                {
                    // Reads the field from grdCriteria.GetRow(), the grid's current row, so a
                    // field must be picked in the row before a matching value list can be offered.
                    object paramID = grdCriteria.GetRow().Cells[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldID.ColumnName].Value;
                    object paramName = GetParamName(paramID);
                    object finEntityID = cmbFinEntities.SelectedValue;
                    FillCriteriaValueComboBox(cmbFinEntities.SelectedValue, cmbValue, paramID, paramName);
                    if (cmbValue.Items.Count > 0) cmbValue.SelectedIndex = 0;
                }
                e.EditControl = cmbValue;
            }
            else
                if (e.Column.Key == FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaOperation.ColumnName)
                {
                    // The operation column offers a fixed list of two operators, = and <>, with =
                    // preselected, and no empty choice.
                    ComboBox cmbOperation = new ComboBox();
                    List<ComboBox.ComboItem> dataSource = new List<ComboBox.ComboItem>();
                    dataSource.Add(new ComboBox.ComboItem("=", "="));
                    dataSource.Add(new ComboBox.ComboItem("<>", "<>"));
                    cmbOperation.ShowNull = false;
                    cmbOperation.DisplayMember = "Text";
                    cmbOperation.ValueMember = "Value";
                    cmbOperation.DataSource = dataSource;
                    if (cmbOperation.Items.Count > 0) cmbOperation.SelectedIndex = 0;
                    e.EditControl = cmbOperation;
                }
        }

        /// <summary>
        /// Stores the operator's text in the operation column. For the value column, the combo's
        /// SelectedValue goes into the hidden stored-value column and its display text into the
        /// visible column. If the edit control is not a combo box, these become DBNull and an empty
        /// string.
        /// </summary>
        private void grdCriteria_EndCustomEdit(object sender, Janus.Windows.GridEX.EndCustomEditEventArgs e)
        {
            if (e.Column.Key == FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValueDesc.ColumnName)
            {
                ComboBox cmbValue = e.EditControl as ComboBox;
                if (cmbValue != null)
                {
                    e.Row.Cells[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValue.ColumnName].Value = cmbValue.SelectedValue;
                    e.Value = cmbValue.Text;
                }
                else
                {
                    e.Row.Cells[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValue.ColumnName].Value = DBNull.Value;
                    e.Value = string.Empty;
                }
            }
            else
                if (e.Column.Key == FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaOperation.ColumnName)
                {
                    ComboBox cmbOperation = e.EditControl as ComboBox;
                    if (cmbOperation != null)
                    {
                        e.Value = cmbOperation.Text;
                    }
                    else
                    {
                        e.Value = string.Empty;
                    }
                }
        }

        /// <summary>
        /// When a criteria row's field changes, its old value no longer belongs to that field, so
        /// both the stored value and its visible text are cleared. The operation is kept.
        /// </summary>
        private void grdCriteria_CellUpdated(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            if (e.Column.Key == FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldID.ColumnName)
            {
                grdCriteria.GetRow().Cells[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValue.ColumnName].Value = System.DBNull.Value;
                grdCriteria.GetRow().Cells[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValueDesc.ColumnName].Value = string.Empty;
            }
        }

        /// <summary>
        /// Creates the editor for each custom-edit column of grdDetails: a debit/credit mode combo,
        /// field pickers for the account code and center code fields, an account-code mask, a
        /// center picker, and formula editors for price and description. The mask, the center
        /// picker and the formula editors are preloaded from the row's stored values when present,
        /// so reopening one of those cells shows what was saved. The combos start at their first
        /// item instead.
        /// </summary>
        private void grdDetails_InitCustomEdit(object sender, Janus.Windows.GridEX.InitCustomEditEventArgs e)
        {
            if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemModeDesc.ColumnName)
            {
                ComboBox cmbMode = new ComboBox();
                List<ComboBox.ComboItem> dataSource = new List<ComboBox.ComboItem>();
                // The two display texts map to the integer values of the ItemModes enum, and that
                // integer is what grdDetails_EndCustomEdit stores in the hidden mode column.
                dataSource.Add(new ComboBox.ComboItem("بدهکار", (int)FinTempDocItemEditor.ItemModes.Deptor));
                dataSource.Add(new ComboBox.ComboItem("بستانکار", (int)FinTempDocItemEditor.ItemModes.Creditor));
                cmbMode.ShowNull = false;
                cmbMode.DisplayMember = "Text";
                cmbMode.ValueMember = "Value";
                cmbMode.DataSource = dataSource;
                if (cmbMode.Items.Count > 0) cmbMode.SelectedIndex = 0;
                e.EditControl = cmbMode;
            }
            else
                if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.AccFinEntityFieldDesc.ColumnName)
                {
                    ComboBox cmbFields = new ComboBox();
                    FinEntityInfoFieldsBFL bfl = new FinEntityInfoFieldsBFL();
                    bfl.Criteria = Criteria.EqualCriteria(FinEntityInfoFieldsTableBase.FinEntityID.ColumnName, cmbFinEntities.SelectedValue);
                    // When the row has no item, only fields not tied to any item (null
                    // FinEntityItemID) are offered. When it has one, no item condition is added,
                    // so every Acc-type field of the entity is listed.
                    if (e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value == System.DBNull.Value ||
                        e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value == null)
                    {
                        bfl.Criteria = Criteria.AndCriteria(bfl.Criteria, Criteria.IsNullCriteria(FinEntityInfoFieldsTableBase.FinEntityItemID.ColumnName));
                    }
                    bfl.Criteria = Criteria.AndCriteria(bfl.Criteria, Criteria.EqualCriteria(FinEntityInfoFieldsTableBase.FinEntityFieldType.ColumnName, (int)FinTempDocFormulaEditor.FormulaTypes.Acc));
                    // This picker allows an empty choice, unlike the center field picker below,
                    // which sets ShowNull to false.
                    cmbFields.ShowNull = true;
                    cmbFields.NullDisplayText = string.Empty;
                    cmbFields.DisplayMember = FinEntityInfoFieldsTableBase.FinEntityFieldDesc.ColumnName;
                    cmbFields.ValueMember = FinEntityInfoFieldsTableBase.FinEntityFieldID.ColumnName;
                    cmbFields.Service = bfl;
                    if (cmbFields.Items.Count > 0) cmbFields.SelectedIndex = 0;
                    e.EditControl = cmbFields;
                }
                else
                    if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCode.ColumnName)
                    {
                        FinAccCodeMask accCodeMask = new FinAccCodeMask();
                        if ((e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCode.ColumnName].Value != System.DBNull.Value) &&
                            (e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCode.ColumnName].Value != null))
                        {
                            // Preloads the mask with the stored code as text; a null or DBNull
                            // cell leaves the mask at its initial state.
                            accCodeMask.CompleteCode = e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCode.ColumnName].Value.ToString();
                        }
                        e.EditControl = accCodeMask;
                    }
                    else
                        if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.CenterFinEntityFieldDesc.ColumnName)
                        {
                            ComboBox cmbFields = new ComboBox();
                            FinEntityInfoFieldsBFL bfl = new FinEntityInfoFieldsBFL();
                            bfl.Criteria = Criteria.EqualCriteria(FinEntityInfoFieldsTableBase.FinEntityID.ColumnName, cmbFinEntities.SelectedValue);
                            // Same item rule as the account field picker, but filtered to the
                            // Center field type.
                            if (e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value == System.DBNull.Value ||
                                e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value == null)
                            {
                                bfl.Criteria = Criteria.AndCriteria(bfl.Criteria, Criteria.IsNullCriteria(FinEntityInfoFieldsTableBase.FinEntityItemID.ColumnName));
                            }
                            bfl.Criteria = Criteria.AndCriteria(bfl.Criteria, Criteria.EqualCriteria(FinEntityInfoFieldsTableBase.FinEntityFieldType.ColumnName, (int)FinTempDocFormulaEditor.FormulaTypes.Center));
                            cmbFields.ShowNull = false;
                            cmbFields.NullDisplayText = string.Empty;
                            cmbFields.DisplayMember = FinEntityInfoFieldsTableBase.FinEntityFieldDesc.ColumnName;
                            cmbFields.ValueMember = FinEntityInfoFieldsTableBase.FinEntityFieldID.ColumnName;
                            cmbFields.Service = bfl;
                            if (cmbFields.Items.Count > 0) cmbFields.SelectedIndex = 0;
                            e.EditControl = cmbFields;
                        }
                        else
                            if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterCode.ColumnName)
                            {
                                // Initialize and LoadCenters are called before CenterCode is
                                // assigned, so the center list is loaded before the stored code is
                                // applied.
                                FinAccCenters accCenters = new FinAccCenters();
                                accCenters.Initialize();
                                accCenters.LoadCenters();
                                if ((e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterCode.ColumnName].Value != System.DBNull.Value) &&
                                    (e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterCode.ColumnName].Value != null))
                                {
                                    accCenters.CenterCode = e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterCode.ColumnName].Value.ToString();
                                }
                                e.EditControl = accCenters;
                            }
                            else
                                if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormulaDesc.ColumnName)
                                {
                                    // The price editor gets the entity and, when the row has an
                                    // item, that item's ID. The stored formula from the hidden
                                    // column is loaded as its FormulaValue.
                                    FinTempDocFormulaEditor formulaEditor = new FinTempDocFormulaEditor();
                                    formulaEditor.FormulaType = FinTempDocFormulaEditor.FormulaTypes.Price;
                                    formulaEditor.FinEntityID = Convert.ToInt64(cmbFinEntities.SelectedValue);
                                    if ((e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value != System.DBNull.Value) &&
                                        (e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value != null))
                                    {
                                        formulaEditor.FinEntityItemID = Convert.ToInt64(e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value);
                                    }
                                    if ((e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormula.ColumnName].Value != System.DBNull.Value) &&
                                        (e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormula.ColumnName].Value != null))
                                    {
                                        formulaEditor.FormulaValue = e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormula.ColumnName].Value.ToString();
                                    }
                                    e.EditControl = formulaEditor;
                                }
                                else
                                    if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormulaDesc.ColumnName)
                                    {
                                        // Set up the same way as the price editor, but with the
                                        // Desc formula type and the hidden description formula
                                        // column.
                                        FinTempDocFormulaEditor formulaEditor = new FinTempDocFormulaEditor();
                                        formulaEditor.FormulaType = FinTempDocFormulaEditor.FormulaTypes.Desc;
                                        formulaEditor.FinEntityID = Convert.ToInt64(cmbFinEntities.SelectedValue);
                                        if ((e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value != System.DBNull.Value) &&
                                            (e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value != null))
                                        {
                                            formulaEditor.FinEntityItemID = Convert.ToInt64(e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value);
                                        }
                                        if ((e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormula.ColumnName].Value != System.DBNull.Value) &&
                                            (e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormula.ColumnName].Value != null))
                                        {
                                            formulaEditor.FormulaValue = e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormula.ColumnName].Value.ToString();
                                        }
                                        e.EditControl = formulaEditor;
                                    }
        }

        /// <summary>
        /// Mirrors grdDetails_InitCustomEdit. For the combos and formula editors, the stored value
        /// goes into the hidden sibling column and the readable text into the edited column, while
        /// the account code and center code columns store the editor's code directly. An editor of
        /// an unexpected type sets the hidden column, where there is one, to DBNull and the visible
        /// cell to an empty string.
        /// </summary>
        private void grdDetails_EndCustomEdit(object sender, Janus.Windows.GridEX.EndCustomEditEventArgs e)
        {
            if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemModeDesc.ColumnName)
            {
                ComboBox cmbMode = e.EditControl as ComboBox;
                if (cmbMode != null)
                {
                    e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemMode.ColumnName].Value = cmbMode.SelectedValue;
                    e.Value = cmbMode.Text;
                }
                else
                {
                    e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemMode.ColumnName].Value = DBNull.Value;
                    e.Value = string.Empty;
                }
            }
            else
                if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.AccFinEntityFieldDesc.ColumnName)
                {
                    ComboBox cmbFields = e.EditControl as ComboBox;
                    if (cmbFields != null)
                    {
                        e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCodeField.ColumnName].Value = cmbFields.SelectedValue;
                        e.Value = cmbFields.Text;
                    }
                    else
                    {
                        e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCodeField.ColumnName].Value = DBNull.Value;
                        e.Value = string.Empty;
                    }
                }
                else
                    if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCode.ColumnName)
                    {
                        FinAccCodeMask accCodeMask = e.EditControl as FinAccCodeMask;
                        if (accCodeMask != null)
                        {
                            // The account code column has no hidden partner, so the mask's
                            // CompleteCode is itself the stored value; the center code column
                            // below works the same way.
                            e.Value = accCodeMask.CompleteCode;
                        }
                        else
                        {
                            e.Value = string.Empty;
                        }
                    }
                    else
                        if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.CenterFinEntityFieldDesc.ColumnName)
                        {
                            ComboBox cmbFields = e.EditControl as ComboBox;
                            if (cmbFields != null)
                            {
                                e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterField.ColumnName].Value = cmbFields.SelectedValue;
                                e.Value = cmbFields.Text;
                            }
                            else
                            {
                                e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterField.ColumnName].Value = DBNull.Value;
                                e.Value = string.Empty;
                            }
                        }
                        else
                            if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterCode.ColumnName)
                            {
                                FinAccCenters accCenter = e.EditControl as FinAccCenters;
                                if (accCenter != null)
                                {
                                    e.Value = accCenter.CenterCode;
                                }
                                else
                                {
                                    e.Value = string.Empty;
                                }
                            }
                            else
                                if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormulaDesc.ColumnName)
                                {
                                    FinTempDocFormulaEditor formulaEditor = e.EditControl as FinTempDocFormulaEditor;
                                    if (formulaEditor != null)
                                    {
                                        e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormula.ColumnName].Value = formulaEditor.FormulaValue;
                                        // FormulaValue is what gets stored, while FormulaText is
                                        // the readable form shown in the grid.
                                        e.Value = formulaEditor.FormulaText;
                                    }
                                    else
                                    {
                                        e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormula.ColumnName].Value = DBNull.Value;
                                        e.Value = string.Empty;
                                    }
                                }
                                else
                                    if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormulaDesc.ColumnName)
                                    {
                                        FinTempDocFormulaEditor formulaEditor = e.EditControl as FinTempDocFormulaEditor;
                                        if (formulaEditor != null)
                                        {
                                            e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormula.ColumnName].Value = formulaEditor.FormulaValue;
                                            e.Value = formulaEditor.FormulaText;
                                        }
                                        else
                                        {
                                            e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormula.ColumnName].Value = DBNull.Value;
                                            e.Value = string.Empty;
                                        }
                                    }
        }

        private void grdDetails_CellUpdated(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
        }

        /// <summary>
        /// Blocks the navigator's OK button while the header description formula is null or empty,
        /// showing a warning and cancelling the click. Every other button passes unchecked.
        /// </summary>
        private void ulNgatorWareDocs_BeforeButtonClick(object sender, ButtonClickEventArgs e)
        {
            if (e.Button.Name == "btnOk")
            {
                if (string.IsNullOrEmpty(ctrlDescFormula.FormulaValue))
                {
                    MessageBox.Show("لطفا عنوان سند را وارد کنید", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                }
            }
        }
    }
}
