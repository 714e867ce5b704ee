/*
 * Edits the templates stored through FinEntityInfoTemplatesBFL, with their criteria rows and item
 * rows, one financial entity at a time. On Load, Initialize builds a DataBindManager that ties the
 * navigator, the description formula editor and the nine group combos to the template service. It
 * also wires two child relations, keyed by FinEntityInfoTemplateID, to grdDetails and grdCriteria,
 * and then calls the entity-change handler. Picking an entity rebuilds both grids and the group
 * combo lists for that entity and reloads the templates filtered by its FinEntityID. Grid cells
 * holding IDs or formulas use custom editors built in InitCustomEdit and read back in
 * EndCustomEdit, which put the stored value in a hidden column and the shown text in a visible
 * one. Criteria values come from whoever handles FillCriteriaValueComboBox, and the OK button is
 * blocked until the template description formula has a value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;
using MGS.Data;
using MGS.Infra.Tiers;
using MGS.Infra.UI;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Controls.Enumeration;
using MGS.Infra.UI.Utils;
using MGS.Infra.Tiers.Interfaces;
using MGS.Infra.UI.Controls.Ultra.Grid;
using Janus.Windows.GridEX;
using Dalvonor.QUARERIO.SharedGeneralLedger.FinTempDocs;
using ComboBox = MGS.Infra.UI.Controls.ComboBox;
using EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType;
using FinAccCenters = Dalvonor.Treasury.UI.Controls.FinAccCenters;

namespace Dalvonor.QUARERIO.SharedGeneralLedger.FinTempDocs
{
    public partial class FinTempDocSettings2 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Only builds the designer controls. All data setup happens later in Initialize, on Load,
        /// so a SystemName assigned after construction and before Load still takes effect.
        /// </summary>
        public FinTempDocSettings2()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs the data setup in Initialize. The grids, combos and bind manager hold no data until
        /// this handler runs.
        /// </summary>
        private void FinTempDocSettings_Load(object sender, EventArgs e)
        {
            Initialize();
        }
        #region Properties

        /// <summary>
        /// Backing field for SystemName; it holds string.Empty until the host assigns a name.
        /// </summary>
        private string _SystemName = string.Empty;
        /// <summary>
        /// FillEntityComboBoxes reads this during Initialize to limit cmbFinEntities to entities
        /// whose FinEntitySysName equals it. Assign it before Load, because a later change is not
        /// applied to the entity list that has already been built.
        /// </summary>
        public string SystemName
        {
            get { return _SystemName; }
            set { _SystemName = value; }
        }

        #endregion

        #region HelperFunctions
        /// <summary>
        /// The order matters here. The bind manager and its controls are set up first, then the
        /// combos and grids are configured, then the template service is assigned, and only then
        /// are the child relations attached, because Relations is reached through the Service
        /// property. The explicit call to the entity-change handler at the end does the first load
        /// once the service exists.
        /// </summary>
        private void Initialize()
        {
            // Hooks the navigator's button clicks so the OK button can be checked, and the current
            // row stamped with the entity, before the navigator carries out the button's action.
            ulNgatorWareDocs.BeforeButtonClick += new ButtonClickEventHandler(ulNgatorWareDocs_BeforeButtonClick);
            _Bindmanager = new DataBindManager();
            _Bindmanager.Navigator = ulNgatorWareDocs;
            // The description formula editor and the nine group combos are the form-level controls
            // bound to the current template row through their DataMember column names.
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


            // Each relation links a child service to the template by the FinEntityInfoTemplateID
            // column, built as a new DataColumn with the same name and type as the child table's
            // column. rItems feeds grdDetails and rCriteria feeds grdCriteria.
            FacadeRelation rItems = new FacadeRelation(new FinEntityInfoTemplateItemsBFL(), new Identity(new DataColumn(FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateID.ColumnName, FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateID.DataType)));
            FacadeRelation rCriteria = new FacadeRelation(new FinEntityInfoTemplateCriteriaBFL(), new Identity(new DataColumn(FinEntityInfoTemplateCriteriaTableBase.FinEntityInfoTemplateID.ColumnName, FinEntityInfoTemplateCriteriaTableBase.FinEntityInfoTemplateID.DataType)));
            // Binds the template-level description editor to the template's
            // FinEntityInfoTemplateFormulaDesc column. Its FinEntityID is filled in later by the
            // entity-change handler.
            ctrlDescFormula.FormulaType = FinTempDocFormulaEditor.FormulaTypes.Desc;
            ctrlDescFormula.FinEntityItemID = 0;
            ctrlDescFormula.DataMember = FinEntityInfoTemplatesTableBase.FinEntityInfoTemplateFormulaDesc.ColumnName;
            InitializeComboBoxes();
            FillEntityComboBoxes();

            // Builds the grids once here, and they are rebuilt on every entity change, because
            // their lookup services capture the selected entity at build time.
            InitCriteriaGrid();
            InitItemsGrid();

            // Once the service is assigned, the guard in cmbFinEntities_SelectedIndexChanged
            // passes. Any selection change raised before this point is ignored by that guard.
            _Bindmanager.Service = new FinEntityInfoTemplatesBFL();

            grdDetails.Relation = rItems;
            // Both relations are added to the service and both grids to the manager, so each grid
            // follows the current template row through its relation.
            _Bindmanager.Service.Relations.Add(rItems);
            _Bindmanager.Grids.Add(grdDetails);

            grdCriteria.Relation = rCriteria;
            _Bindmanager.Service.Relations.Add(rCriteria);
            _Bindmanager.Grids.Add(grdCriteria);

            // Runs the load for whatever entity is selected now. If the selection is null or
            // DBNull, the guard skips it until the user picks an entity.
            cmbFinEntities_SelectedIndexChanged(cmbFinEntities, EventArgs.Empty);
        }
        /// <summary>
        /// Sets only display and value member names. FillEntityComboBoxes and FillGroupComboBoxes
        /// attach the actual lists later through each combo's Service.
        /// </summary>
        private void InitializeComboBoxes()
        {
            // The entity combo shows FinEntityName and gives FinEntityID as SelectedValue; every
            // entity-scoped query in this class reads that value.
            cmbFinEntities.ValueMember = FinEntityInfoTableBase.FinEntityID.ColumnName;
            cmbFinEntities.DisplayMember = FinEntityInfoTableBase.FinEntityName.ColumnName;


            // Each group combo is bound to its own GroupField column (1 to 9) of the template row.
            // All nine list the same entity fields, storing FinEntityFieldID and showing
            // FinEntityFieldDesc.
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
        /// Reads SystemName only at this moment to filter entities by FinEntitySysName. The combo
        /// keeps this filter for the life of the control.
        /// </summary>
        private void FillEntityComboBoxes()
        {
            FinEntityInfoBFL finEntityInfoBFL = new FinEntityInfoBFL();
            finEntityInfoBFL.Criteria = Criteria.EqualCriteria(FinEntityInfoTableBase.FinEntitySysName.ColumnName, SystemName);
            cmbFinEntities.Service = finEntityInfoBFL;
        }

        /// <summary>
        /// One service instance serves all nine group combos, filtered to fields of the selected
        /// entity whose FinEntityFieldType is GroupValue. The nine therefore offer the same list,
        /// and it is rebuilt on every entity change.
        /// </summary>
        private void FillGroupComboBoxes()
        {
            FinEntityInfoFieldsBFL finEntityInfoFieldsBFL = new FinEntityInfoFieldsBFL();
            finEntityInfoFieldsBFL.Criteria = Criteria.EqualCriteria(FinEntityInfoFieldsTableBase.FinEntityID.ColumnName, cmbFinEntities.SelectedValue);
            finEntityInfoFieldsBFL.Criteria = Criteria.AndCriteria(finEntityInfoFieldsBFL.Criteria, Criteria.EqualCriteria(FinEntityInfoFieldsTableBase.FinEntityFieldType.ColumnName, (int)FinEntityInfoFieldsTableBase.FinEntityFieldTypes.GroupValue));

            cmbGroups1.Service = finEntityInfoFieldsBFL;
            cmbGroups2.Service = finEntityInfoFieldsBFL;
            cmbGroups3.Service = finEntityInfoFieldsBFL;
            cmbGroups4.Service = finEntityInfoFieldsBFL;
            cmbGroups5.Service = finEntityInfoFieldsBFL;
            cmbGroups6.Service = finEntityInfoFieldsBFL;
            cmbGroups7.Service = finEntityInfoFieldsBFL;
            cmbGroups8.Service = finEntityInfoFieldsBFL;
            cmbGroups9.Service = finEntityInfoFieldsBFL;
        }
        /// <summary>
        /// Clears and rebuilds the criteria columns. Clearing first stops repeated calls on entity
        /// change from duplicating columns.
        /// </summary>
        private void InitCriteriaGrid()
        {
            grdCriteria.Columns.Clear();
            UltraGridColumn column;

            // The row-number column has no DataMember, is owner drawn, and can be neither edited
            // nor selected.
            column = new UltraGridColumn();
            column.Caption = "رديف";
            column.Width = grdCriteria.Width * 7 / 100;
            column.EditType = EditType.NoEdit;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            column.OwnerDrawnMode = ColumnOwnerDrawnMode.Cells;
            column.Key = "GRIDROW";
            column.Selectable = false;
            column.Width = 50;
            grdCriteria.Columns.Add(column);


            // Hidden columns keep each criteria row's own ID, its parent template ID and the
            // stored criteria value. The visible text for that value lives in
            // FinEntityFieldCriteriaValueDesc.
            column = new UltraGridColumn();
            column.Key = FinEntityInfoTemplateCriteriaTableBase.FinEntityInfoTemplateCriteriaID.ColumnName;
            column.DataMember = FinEntityInfoTemplateCriteriaTableBase.FinEntityInfoTemplateCriteriaID.ColumnName;
            column.Visible = false;
            grdCriteria.Columns.Add(column);

            column = new UltraGridColumn();
            column.Key = FinEntityInfoTemplateCriteriaTableBase.FinEntityInfoTemplateID.ColumnName;
            column.DataMember = FinEntityInfoTemplateCriteriaTableBase.FinEntityInfoTemplateID.ColumnName;
            column.Visible = false;
            grdCriteria.Columns.Add(column);

            column = new UltraGridColumn();
            column.Key = FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValue.ColumnName;
            column.DataMember = FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValue.ColumnName;
            column.Visible = false;
            grdCriteria.Columns.Add(column);

            // Field picker: a lookup combo whose service lists the selected entity's fields of
            // type Requested. The entity is read from cmbFinEntities.SelectedValue at build time,
            // so this list only follows a new entity when the grid is rebuilt.
            column = new UltraGridColumn();
            column.Caption = "فیلد مورد نظر";
            column.Key = FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldID.ColumnName;
            column.EditType = EditType.Combo;
            column.LookupCodeDataMember = FinEntityInfoFieldsTableBase.FinEntityFieldDesc.ColumnName;
            column.LookupTextDataMember = FinEntityInfoFieldsTableBase.FinEntityFieldDesc.ColumnName;
            column.LookupValueDataMember = FinEntityInfoFieldsTableBase.FinEntityFieldID.ColumnName;
            column.LookupViewType = LookupViewTypes.Combo;
            FinEntityInfoFieldsBFL configParamBFL = new FinEntityInfoFieldsBFL();
            configParamBFL.Criteria = Criteria.EqualCriteria(FinEntityInfoFieldsTableBase.FinEntityID.ColumnName, cmbFinEntities.SelectedValue);
            configParamBFL.Criteria = Criteria.AndCriteria(configParamBFL.Criteria, Criteria.EqualCriteria(FinEntityInfoFieldsTableBase.FinEntityFieldType.ColumnName, (int)FinEntityInfoFieldsTableBase.FinEntityFieldTypes.Requested));
            column.Service = configParamBFL;
            column.LookupColumns.Add(new ColumnDescriptor(FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldDesc.ColumnName, "نام فیلد", 40, HorizontalAlignment.Center, SearchOperator.Like));
            column.DataMember = FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldID.ColumnName;
            // The width is a share of the grid's width at build time. At the designer width of 797
            // it is 797 * 20 / 100 = 159 pixels after integer division.
            column.Width = grdCriteria.Width * 20 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            grdCriteria.Columns.Add(column);

            // The operator column is edited with the combo from grdCriteria_InitCustomEdit, which
            // offers only = and <>.
            column = new UltraGridColumn();
            column.Caption = "شرط";
            column.Key = FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaOperation.ColumnName;
            column.DataMember = FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaOperation.ColumnName;
            column.EditType = EditType.ColumnCombo;
            column.Width = 40;
            grdCriteria.Columns.Add(column);

            // The value column shows the description. Its editor is built in
            // grdCriteria_InitCustomEdit, and the chosen value goes to the hidden
            // FinEntityFieldCriteriaValue column. At 797 pixels the width is 797 / 2 - 50 = 348.
            column = new UltraGridColumn();
            column.Caption = "مقدار";
            column.Key = FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValueDesc.ColumnName;
            column.DataMember = FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValueDesc.ColumnName;
            column.EditType = EditType.ColumnCombo;
            column.Width = grdCriteria.Width / 2 - 50;
            grdCriteria.Columns.Add(column);

        }

        /// <summary>
        /// Builds the item grid the same way: hidden ID columns paired with visible description
        /// columns. The custom editors in grdDetails_InitCustomEdit and grdDetails_EndCustomEdit
        /// keep each pair in step.
        /// </summary>
        private void InitItemsGrid()
        {
            grdDetails.Columns.Clear();
            UltraGridColumn column;

            column = new UltraGridColumn();
            column.Caption = "رديف";
            column.Width = grdCriteria.Width * 7 / 100;
            column.EditType = EditType.NoEdit;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            column.OwnerDrawnMode = ColumnOwnerDrawnMode.Cells;
            column.Key = "GRIDROW";
            column.Selectable = false;
            column.Width = 50;
            grdDetails.Columns.Add(column);

            // Hidden keys of each item row: the entity, the item ID and the parent template ID.
            column = new UltraGridColumn();
            column.Key = FinEntityInfoTemplateItemsTableBase.FinEntityID.ColumnName;
            column.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityID.ColumnName;
            column.Visible = false;
            grdDetails.Columns.Add(column);

            column = new UltraGridColumn();
            column.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemID.ColumnName;
            column.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemID.ColumnName;
            column.Visible = false;
            grdDetails.Columns.Add(column);

            column = new UltraGridColumn();
            column.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateID.ColumnName;
            column.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateID.ColumnName;
            column.Visible = false;
            grdDetails.Columns.Add(column);

            // The debit or credit mode is stored as an integer in this hidden column and shown as
            // text in the ModeDesc column next to it.
            column = new UltraGridColumn();
            column.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemMode.ColumnName;
            column.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemMode.ColumnName;
            column.Visible = false;
            grdDetails.Columns.Add(column);

            column = new UltraGridColumn();
            column.Caption = "ماهیت";
            column.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemModeDesc.ColumnName;
            column.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemModeDesc.ColumnName;
            column.EditType = EditType.ColumnCombo;
            column.Width = 75;
            grdDetails.Columns.Add(column);

            // Item-table lookup, limited to items of the entity selected when the grid was built.
            // The field and formula editors also read this cell to narrow their own lists.
            column = new UltraGridColumn();
            column.Caption = "جدول مورد نظر";
            column.Key = FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName;
            column.EditType = EditType.Combo;
            column.LookupCodeDataMember = FinEntityInfoItemsTableBase.FinEntityItemDesc.ColumnName;
            column.LookupTextDataMember = FinEntityInfoItemsTableBase.FinEntityItemDesc.ColumnName;
            column.LookupValueDataMember = FinEntityInfoItemsTableBase.FinEntityItemID.ColumnName;
            column.LookupViewType = LookupViewTypes.Combo;
            FinEntityInfoItemsBFL bflFinEntityInfoItems = new FinEntityInfoItemsBFL();
            bflFinEntityInfoItems.Criteria = Criteria.EqualCriteria(FinEntityInfoItemsTableBase.FinEntityID.ColumnName, cmbFinEntities.SelectedValue);
            column.Service = bflFinEntityInfoItems;
            column.LookupColumns.Add(new ColumnDescriptor(FinEntityInfoItemsTableBase.FinEntityItemDesc.ColumnName, "نام جدول", 40, HorizontalAlignment.Center, SearchOperator.Like));
            column.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName;
            // At 797 pixels this is 797 * 15 / 100 = 119 after integer division.
            column.Width = grdDetails.Width * 15 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            grdDetails.Columns.Add(column);

            // Hidden ID of the field chosen in the account-code field editor. The visible
            // AccFinEntityFieldDesc column holds its description.
            column = new UltraGridColumn();
            column.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCodeField.ColumnName;
            column.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCodeField.ColumnName;
            column.Visible = false;
            grdDetails.Columns.Add(column);

            // The account code is owner drawn so grdDetails_DrawGridArea can center it, and it is
            // edited with a FinAccCodeMask.
            column = new UltraGridColumn();
            column.Caption = "کد سرفصل";
            column.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCode.ColumnName;
            column.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCode.ColumnName;
            column.EditType = EditType.ColumnCombo;
            column.OwnerDrawnMode = ColumnOwnerDrawnMode.Cells;
            column.Width = 110;
            grdDetails.Columns.Add(column);

            column = new UltraGridColumn();
            column.Caption = "فیلد کد سرفصل";
            column.Key = FinEntityInfoTemplateItemsTableBase.AccFinEntityFieldDesc.ColumnName;
            column.DataMember = FinEntityInfoTemplateItemsTableBase.AccFinEntityFieldDesc.ColumnName;
            column.EditType = EditType.ColumnCombo;
            column.Width = 110;
            grdDetails.Columns.Add(column);

            // Hidden center field ID, paired with CenterFinEntityFieldDesc in the same way as the
            // account-code field.
            column = new UltraGridColumn();
            column.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterField.ColumnName;
            column.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterField.ColumnName;
            column.Visible = false;
            grdDetails.Columns.Add(column);


            // The center code is centered by the same draw handler and edited with a FinAccCenters
            // control.
            column = new UltraGridColumn();
            column.Caption = "کد مرکز";
            column.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterCode.ColumnName;
            column.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterCode.ColumnName;
            column.EditType = EditType.ColumnCombo;
            column.OwnerDrawnMode = ColumnOwnerDrawnMode.Cells;
            column.Width = 100;
            column.Language = KeyboardLanguages.Farsi;
            grdDetails.Columns.Add(column);

            column = new UltraGridColumn();
            column.Caption = "فیلد کد مرکز";
            column.Key = FinEntityInfoTemplateItemsTableBase.CenterFinEntityFieldDesc.ColumnName;
            column.DataMember = FinEntityInfoTemplateItemsTableBase.CenterFinEntityFieldDesc.ColumnName;
            column.EditType = EditType.ColumnCombo;
            column.Width = 100;
            grdDetails.Columns.Add(column);

            // Hidden raw price formula, captioned only with its column name. The visible
            // PriceFormulaDesc column shows the editor's FormulaText.
            column = new UltraGridColumn();
            column.Caption = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormula.ColumnName;
            column.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormula.ColumnName;
            column.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormula.ColumnName;
            column.Width = 150;
            column.Visible = false;
            grdDetails.Columns.Add(column);

            column = new UltraGridColumn();
            column.Caption = "قیمت";
            column.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormulaDesc.ColumnName;
            column.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormulaDesc.ColumnName;
            column.EditType = EditType.ColumnCombo;
            column.Width = 150;
            grdDetails.Columns.Add(column);


            // Hidden raw description formula, paired with the visible DescFormulaDesc column in
            // the same way as the price formula.
            column = new UltraGridColumn();
            column.Caption = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormula.ColumnName;
            column.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormula.ColumnName;
            column.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormula.ColumnName;
            column.Width = 150;
            column.Visible = false;
            grdDetails.Columns.Add(column);

            column = new UltraGridColumn();
            column.Caption = "شرح";
            column.Key = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormulaDesc.ColumnName;
            column.DataMember = FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormulaDesc.ColumnName;
            column.EditType = EditType.ColumnCombo;
            column.Width = 300;
            grdDetails.Columns.Add(column);
        }

        /// <summary>
        /// Looks up FinEntityFieldName for a field ID with a fresh query on each call. Null, DBNull
        /// or an ID with no matching row all give string.Empty, so FillCriteriaValueComboBox
        /// subscribers get string.Empty rather than null in those cases.
        /// </summary>
        private object GetParamName(object paramID)
        {
            if (paramID != null && !(paramID == DBNull.Value))
            {
                FinEntityInfoFieldsBFL finEntityInfoFieldsBFL = new FinEntityInfoFieldsBFL();
                // Only the first matching row is used.
                DataTable dt = (DataTable)finEntityInfoFieldsBFL.GetByCriteria(Criteria.EqualCriteria(FinEntityInfoFieldsTableBase.FinEntityFieldID.ColumnName, paramID));
                if (dt.Rows.Count > 0)
                    return dt.Rows[0][FinEntityInfoFieldsTableBase.FinEntityFieldName.ColumnName];
            }
            return string.Empty;
        }
        #endregion
        /// <summary>
        /// Shared by Initialize, the entity-change handler and the navigator handler. It is null
        /// until Load, and its Service stays null until Initialize assigns it.
        /// </summary>
        DataBindManager _Bindmanager;
        /// <summary>
        /// Signature used to ask the host for criteria values: the selected entity ID, the combo to
        /// fill, and the field's ID and name.
        /// </summary>
        public delegate void OnFillCriteriaValueComboBox(object finEntityID, ComboBox cmbCriteriaValue, object paramID, object paramName);
        /// <summary>
        /// With no subscriber, the criteria value editor is an empty combo, and ending the edit
        /// stores whatever that empty combo reports.
        /// </summary>
        public event OnFillCriteriaValueComboBox FillCriteriaValueComboBox;
        /// <summary>
        /// Reload steps for a new entity: rebuild both grids so their lookups use the new ID,
        /// refill the group combos, point the description editor at the entity, filter templates by
        /// FinEntityID and load. The guard skips all of this while the service is unassigned or no
        /// entity is selected.
        /// </summary>
        private void cmbFinEntities_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Bindmanager.Service != null && this.cmbFinEntities.SelectedValue != System.DBNull.Value && this.cmbFinEntities.SelectedValue != null)
            {
                InitCriteriaGrid();
                InitItemsGrid();
                FillGroupComboBoxes();

                // Convert.ToInt64 runs only after the guard has ruled out null and DBNull.
                ctrlDescFormula.FinEntityID = Convert.ToInt64(cmbFinEntities.SelectedValue);
                _Bindmanager.Service.Criteria = Criteria.EqualCriteria(FinEntityInfoTemplatesTableBase.FinEntityID.ColumnName, cmbFinEntities.SelectedValue);
                _Bindmanager.LoadData();
            }
        }
        /// <summary>
        /// Custom painting for the account-code and center-code cells. A non-null value is drawn
        /// centered in the cell bounds over the painted background, and Handled stops the grid's
        /// own drawing. Null or DBNull cells and all other columns fall through to the default
        /// drawing.
        /// </summary>
        private void grdDetails_DrawGridArea(object sender, DrawGridAreaEventArgs e)
        {
            if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCode.ColumnName ||
                e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterCode.ColumnName)
            {
                if (e.Row.Cells[e.Column].Value != null && e.Row.Cells[e.Column].Value != DBNull.Value)
                {
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    string str = e.Row.Cells[e.Column].Value.ToString();
                    e.PaintBackground();
                    e.Graphics.DrawString(str, e.Font, e.ForeBrush, e.Bounds, stringFormat);
                    // The StringFormat is disposed right after use, since a new one is made for
                    // every painted cell.
                    stringFormat.Dispose();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Supplies editors for the two criteria columns that are edited by combo. Other columns
        /// keep their built-in editing.
        /// </summary>
        private void grdCriteria_InitCustomEdit(object sender, InitCustomEditEventArgs e)
        {
            if (e.Column.Key == FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValueDesc.ColumnName)
            {
                // The combo is handed to the host, which fills it for the field chosen in the
                // current row. The first entry is preselected, so an edit ended straight away
                // still stores a value.
                ComboBox cmbCriteriaValue = new ComboBox();
                if (FillCriteriaValueComboBox != null)
                {
                    // Field ID of the current row. It can be DBNull when no field has been picked
                    // yet, and GetParamName then returns string.Empty.
                    object paramID = grdCriteria.GetRow().Cells[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldID.ColumnName].Value;
                    object paramName = GetParamName(paramID);
                    FillCriteriaValueComboBox(this.cmbFinEntities.SelectedValue, cmbCriteriaValue, paramID, paramName);
                    if (cmbCriteriaValue.Items.Count > 0)
                        cmbCriteriaValue.SelectedIndex = 0;
                }
                e.EditControl = cmbCriteriaValue;
            }
            else if (e.Column.Key == FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaOperation.ColumnName)
            {
                // Fixed operator list of = and <>, with text equal to value, so the stored text
                // also serves as the operator.
                ComboBox cmbCriteriaOperation = new ComboBox();
                List<ComboBox.ComboItem> lst = new List<ComboBox.ComboItem>();
                lst.Add(new ComboBox.ComboItem("=", "="));
                lst.Add(new ComboBox.ComboItem("<>", "<>"));
                cmbCriteriaOperation.ShowNull = false;
                cmbCriteriaOperation.DisplayMember = "Text";
                cmbCriteriaOperation.ValueMember = "Value";
                cmbCriteriaOperation.DataSource = lst;
                // Preselects = as the default operator.
                if (cmbCriteriaOperation.Items.Count > 0)
                    cmbCriteriaOperation.SelectedIndex = 0;

                e.EditControl = cmbCriteriaOperation;
            }
        }

        /// <summary>
        /// Reads the chosen entry back. The value combo writes its SelectedValue to the hidden
        /// criteria value column and its text to the visible cell, while the operator stores only
        /// its text. If the editor is not the expected combo, the cells are cleared.
        /// </summary>
        private void grdCriteria_EndCustomEdit(object sender, EndCustomEditEventArgs e)
        {
            if (e.Column.Key == FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValueDesc.ColumnName)
            {
                ComboBox cmbCriteriaValue = e.EditControl as ComboBox;
                if (cmbCriteriaValue != null)
                {
                    // The stored value and the shown text come from the same combo selection, so
                    // the two cells stay consistent.
                    e.Row.Cells[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValue.ColumnName].Value = cmbCriteriaValue.SelectedValue;
                    e.Value = cmbCriteriaValue.Text;
                }
                else
                {
                    e.Row.Cells[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValue.ColumnName].Value = DBNull.Value;
                    e.Value = string.Empty;
                }

            }
            else if (e.Column.Key == FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaOperation.ColumnName)
            {
                ComboBox cmbCriteriaOperation = e.EditControl as ComboBox;
                if (cmbCriteriaOperation != null)
                {
                    e.Value = cmbCriteriaOperation.Text;
                }
                else
                {
                    e.Value = string.Empty;
                }
            }
        }

        /// <summary>
        /// Picking a different field resets the stored value and its text, because the host fills
        /// the value list per field ID.
        /// </summary>
        private void grdCriteria_CellUpdated(object sender, ColumnActionEventArgs e)
        {
            if (e.Column.Key == FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldID.ColumnName)
            {
                grdCriteria.GetRow().Cells[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValue.ColumnName].Value = DBNull.Value;
                grdCriteria.GetRow().Cells[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValueDesc.ColumnName].Value = string.Empty;
            }
        }
        /// <summary>
        /// Builds a pre-filled editor for each item column: a debit/credit combo, field combos for
        /// the account-code and center fields, FinAccCodeMask and FinAccCenters for the codes, and
        /// formula editors for price and description.
        /// </summary>
        private void grdDetails_InitCustomEdit(object sender, InitCustomEditEventArgs e)
        {
            if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemModeDesc.ColumnName)
            {
                ComboBox cmbModeDesc = new ComboBox();
                List<ComboBox.ComboItem> lst = new List<ComboBox.ComboItem>();
                // The values are the integer Mode enum members, which grdDetails_EndCustomEdit
                // writes into the hidden mode column.
                lst.Add(new ComboBox.ComboItem("بدهکار", (int)FinEntityInfoTemplateItemsTableBase.Mode.Debit));
                lst.Add(new ComboBox.ComboItem("بستانکار", (int)FinEntityInfoTemplateItemsTableBase.Mode.Credit));
                cmbModeDesc.ShowNull = false;
                cmbModeDesc.DisplayMember = "Text";
                cmbModeDesc.ValueMember = "Value";
                cmbModeDesc.DataSource = lst;
                if (cmbModeDesc.Items.Count > 0)
                    cmbModeDesc.SelectedIndex = 0;

                e.EditControl = cmbModeDesc;
            }
            else if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.AccFinEntityFieldDesc.ColumnName)
            {
                // Lists the selected entity's fields of type AccountCode. When the row has no item
                // table, only fields whose FinEntityItemID is null are offered. When an item is
                // chosen, no item filter is added, so fields of any item of the entity appear.
                ComboBox cmbFieldDesc = new ComboBox();
                FinEntityInfoFieldsBFL bflFinEntityInfoFields = new FinEntityInfoFieldsBFL();
                bflFinEntityInfoFields.Criteria = Criteria.EqualCriteria(FinEntityInfoFieldsTableBase.FinEntityID.ColumnName, cmbFinEntities.SelectedValue);
                if (e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value == DBNull.Value || e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value == null)
                {
                    bflFinEntityInfoFields.Criteria = Criteria.AndCriteria(bflFinEntityInfoFields.Criteria, Criteria.IsNullCriteria(FinEntityInfoFieldsTableBase.FinEntityItemID.ColumnName));
                }
                bflFinEntityInfoFields.Criteria = Criteria.AndCriteria(bflFinEntityInfoFields.Criteria, Criteria.EqualCriteria(FinEntityInfoFieldsTableBase.FinEntityFieldType.ColumnName, (int)FinEntityInfoFieldsTableBase.FinEntityFieldTypes.AccountCode));
                // ShowNull lets the account field be left empty, unlike the center field editor
                // below.
                cmbFieldDesc.ShowNull = true;
                cmbFieldDesc.NullDisplayText = string.Empty;
                cmbFieldDesc.DisplayMember = FinEntityInfoFieldsTableBase.FinEntityFieldDesc.ColumnName;
                cmbFieldDesc.ValueMember = FinEntityInfoFieldsTableBase.FinEntityFieldID.ColumnName;
                cmbFieldDesc.Service = bflFinEntityInfoFields;
                if (cmbFieldDesc.Items.Count > 0)
                    cmbFieldDesc.SelectedIndex = 0;

                e.EditControl = cmbFieldDesc;
            }
            else if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCode.ColumnName)
            {
                // Pre-fills the mask with the stored code, so editing starts from the current
                // value.
                FinAccCodeMask valueMask = new FinAccCodeMask();
                if (e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCode.ColumnName].Value != DBNull.Value && e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCode.ColumnName].Value != null)
                {
                    valueMask.CompleteCode = e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCode.ColumnName].Value.ToString();
                }
                e.EditControl = valueMask;
            }
            else if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.CenterFinEntityFieldDesc.ColumnName)
            {
                // Same filtering as the account field, but for fields of type Center.
                ComboBox cmbFieldDesc = new ComboBox();
                FinEntityInfoFieldsBFL bflFinEntityInfoFields = new FinEntityInfoFieldsBFL();
                bflFinEntityInfoFields.Criteria = Criteria.EqualCriteria(FinEntityInfoFieldsTableBase.FinEntityID.ColumnName, cmbFinEntities.SelectedValue);
                if (e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value == DBNull.Value || e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value == null)
                {
                    bflFinEntityInfoFields.Criteria = Criteria.AndCriteria(bflFinEntityInfoFields.Criteria, Criteria.IsNullCriteria(FinEntityInfoFieldsTableBase.FinEntityItemID.ColumnName));

                }
                bflFinEntityInfoFields.Criteria = Criteria.AndCriteria(bflFinEntityInfoFields.Criteria, Criteria.EqualCriteria(FinEntityInfoFieldsTableBase.FinEntityFieldType.ColumnName, (int)FinEntityInfoFieldsTableBase.FinEntityFieldTypes.Center));
                cmbFieldDesc.ShowNull = false;
                cmbFieldDesc.NullDisplayText = string.Empty;
                cmbFieldDesc.DisplayMember = FinEntityInfoFieldsTableBase.FinEntityFieldDesc.ColumnName;
                cmbFieldDesc.ValueMember = FinEntityInfoFieldsTableBase.FinEntityFieldID.ColumnName;
                cmbFieldDesc.Service = bflFinEntityInfoFields;
                if (cmbFieldDesc.Items.Count > 0)
                    cmbFieldDesc.SelectedIndex = 0;

                e.EditControl = cmbFieldDesc;
            }
            else if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterCode.ColumnName)
            {
                // The centers are loaded before CenterCode is assigned, so the stored code is
                // applied to a populated control.
                FinAccCenters valueMask = new FinAccCenters();
                valueMask.Initialize();
                valueMask.LoadCenters();
                if (e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterCode.ColumnName].Value != DBNull.Value && e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterCode.ColumnName].Value != null)
                {
                    valueMask.CenterCode = e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterCode.ColumnName].Value.ToString();
                }
                e.EditControl = valueMask;
            }
            else if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormulaDesc.ColumnName)
            {
                // Price formula editor scoped to the selected entity and, when the row has one,
                // its item table. The raw stored formula is loaded as FormulaValue.
                FinTempDocFormulaEditor valueMask = new FinTempDocFormulaEditor();
                valueMask.FormulaType = FinTempDocFormulaEditor.FormulaTypes.Price;
                valueMask.FinEntityID = Convert.ToInt64(cmbFinEntities.SelectedValue);
                if (e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value != DBNull.Value && e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value != null)
                {
                    // Without an item table the editor keeps its default FinEntityItemID.
                    valueMask.FinEntityItemID = Convert.ToInt64(e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value);
                }
                if (e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormula.ColumnName].Value != DBNull.Value && e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormula.ColumnName].Value != null)
                {
                    valueMask.FormulaValue = e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormula.ColumnName].Value.ToString();
                }
                e.EditControl = valueMask;
            }
            else if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormulaDesc.ColumnName)
            {
                // Same as the price editor, but with FormulaType Desc and the description formula
                // column.
                FinTempDocFormulaEditor valueMask = new FinTempDocFormulaEditor();
                valueMask.FormulaType = FinTempDocFormulaEditor.FormulaTypes.Desc;
                valueMask.FinEntityID = Convert.ToInt64(cmbFinEntities.SelectedValue);
                if (e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value != DBNull.Value && e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value != null)
                {
                    valueMask.FinEntityItemID = Convert.ToInt64(e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityItemID.ColumnName].Value);
                }
                if (e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormula.ColumnName].Value != DBNull.Value && e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormula.ColumnName].Value != null)
                {
                    valueMask.FormulaValue = e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormula.ColumnName].Value.ToString();
                }
                e.EditControl = valueMask;
            }
        }
        /// <summary>
        /// Mirrors grdDetails_InitCustomEdit. Each editor's stored value goes to the hidden column
        /// of its pair, and its display text becomes the visible cell value. The account and center
        /// codes have no hidden pair and store the code itself. A missing or unexpected editor
        /// clears the cells.
        /// </summary>
        private void grdDetails_EndCustomEdit(object sender, EndCustomEditEventArgs e)
        {
            if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemModeDesc.ColumnName)
            {
                ComboBox cmbMode = e.EditControl as ComboBox;
                if (cmbMode != null)
                {
                    // SelectedValue is the integer Mode member from the combo list.
                    e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemMode.ColumnName].Value = cmbMode.SelectedValue;
                    e.Value = cmbMode.Text;
                }
                else
                {
                    e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemMode.ColumnName].Value = DBNull.Value;
                    e.Value = string.Empty;
                }

            }
            else if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.AccFinEntityFieldDesc.ColumnName)
            {
                ComboBox cmbFieldDesc = e.EditControl as ComboBox;
                if (cmbFieldDesc != null)
                {
                    // The chosen field ID goes to the hidden AccCodeField column, and the grid
                    // shows the description.
                    e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCodeField.ColumnName].Value = cmbFieldDesc.SelectedValue;
                    e.Value = cmbFieldDesc.Text;
                }
                else
                {
                    e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCodeField.ColumnName].Value = DBNull.Value;
                    e.Value = string.Empty;
                }
            }
            else if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemAccCode.ColumnName)
            {
                FinAccCodeMask valueMask = e.EditControl as FinAccCodeMask;
                if (valueMask != null)
                {
                    // The code mask has no hidden pair; its CompleteCode becomes the cell value
                    // itself, which DrawGridArea then centers.
                    e.Value = valueMask.CompleteCode;
                }
                else
                {
                    e.Value = string.Empty;
                }
            }
            else if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.CenterFinEntityFieldDesc.ColumnName)
            {
                ComboBox cmbFieldDesc = e.EditControl as ComboBox;
                if (cmbFieldDesc != null)
                {
                    e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterField.ColumnName].Value = cmbFieldDesc.SelectedValue;
                    e.Value = cmbFieldDesc.Text;
                }
                else
                {
                    e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterField.ColumnName].Value = DBNull.Value;
                    e.Value = string.Empty;
                }
            }
            else if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemCenterCode.ColumnName)
            {
                FinAccCenters valueMask = e.EditControl as FinAccCenters;
                if (valueMask != null)
                {
                    // The center code is likewise stored directly as the cell value.
                    e.Value = valueMask.CenterCode;
                }
                else
                {
                    e.Value = string.Empty;
                }
            }
            else if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormulaDesc.ColumnName)
            {
                FinTempDocFormulaEditor valueMask = e.EditControl as FinTempDocFormulaEditor;
                if (valueMask != null)
                {
                    // FormulaValue is the raw formula kept in the hidden column, and FormulaText
                    // is the readable form shown in the grid.
                    e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormula.ColumnName].Value = valueMask.FormulaValue;
                    e.Value = valueMask.FormulaText;
                }
                else
                {
                    e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemPriceFormula.ColumnName].Value = DBNull.Value;
                    e.Value = string.Empty;
                }
            }
            else if (e.Column.Key == FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormulaDesc.ColumnName)
            {
                FinTempDocFormulaEditor valueMask = e.EditControl as FinTempDocFormulaEditor;
                if (valueMask != null)
                {
                    e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormula.ColumnName].Value = valueMask.FormulaValue;
                    e.Value = valueMask.FormulaText;
                }
                else
                {
                    e.Row.Cells[FinEntityInfoTemplateItemsTableBase.FinEntityInfoTemplateItemDescFormula.ColumnName].Value = DBNull.Value;
                    e.Value = string.Empty;
                }
            }
        }

        private void grdDetails_CellUpdated(object sender, ColumnActionEventArgs e)
        {
        }
        /// <summary>
        /// Intercepts the navigator's OK button. Without a template description formula, the action
        /// is cancelled with a warning. Otherwise the current template row is stamped with the
        /// selected entity ID first, so its FinEntityID matches the entity whose templates were
        /// loaded.
        /// </summary>
        private void ulNgatorWareDocs_BeforeButtonClick(object sender, ButtonClickEventArgs e)
        {
            if (e.Button.Name == "btnOk")
            {
                // Checks the raw FormulaValue, so both null and empty count as missing.
                if (string.IsNullOrEmpty(ctrlDescFormula.FormulaValue))
                {
                    MessageBox.Show("لطفا عنوان سند را وارد کنید", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Cancel stops the navigator from carrying out the OK action.
                    e.Cancel = true;
                }
                else
                    _Bindmanager.CurrentRow[FinEntityInfoTemplatesTableBase.FinEntityID.ColumnName] = cmbFinEntities.SelectedValue;
            }
        }
    }
}
