// Stand-in for MGS.Infra.UI (MGS framework): the data-aware control contract, the binding states and commands,
// the keyboard/focus styles of the controls, the form base and the prompt shown beside a control.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MGS.Infra.Tiers;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.UI.Utils;

namespace MGS.Infra.UI
{
    // Style of a control while it has the focus. The colour styles paint a light background, WholeField selects the text.
    public enum ControlFocusStyle
    {
        None, Classic, WholeField, DifferentBackColor, Highlight, Standard, Colored, Gradient1, Auto, FocusColor,
        Never, NoColor, SingleRow, Changeable
    }

    // Keyboard layout a control switches to when it gets the focus; the aliases name the same two layouts.
    public enum KeyboardLanguages
    {
        Default, None, English, Farsi, FarsiOnRightToLeft,
        Persian = Farsi, FA = Farsi, EN = English, OnlyEnglish = English, English_America_Europe_UK = English,
        English_European = English
    }

    // State of a bind manager: browsing, a new record, or an edited record. The callers name each state in several ways.
    public enum EditModeStyle
    {
        View, AddNew, Edit, Delete,
        Normal = View, NoView = View, Browse = View, ReadOnlyMode = View,
        NewRow = AddNew, Insert = AddNew, Adding = AddNew, Add = AddNew, New = AddNew, NewAsNeighbour = AddNew,
        NewAsChild = AddNew, EditorDetailLevel = AddNew,
        Update = Edit, Editing = Edit, Updation = Edit, EditMode = Edit, Editor = Edit
    }

    // Commands a bind manager raises Before/AfterCommandExec for. The numbers are those the callers cast
    // (frmReceive: 7 leaves edit mode, 8 enters it, 11 is a new record). Insert follows the writing of a new record.
    public enum CommandExecTypes
    {
        Nothing = 0,
        EditModeOff = 7,
        EditModeOn = 8,
        Edit = 9,
        Save = 10,
        AddNew = 11,
        Cancel = 12,
        Delete = 13,
        Insert = 14,
        DataNavigation_AddNew = AddNew, AddNewRow = AddNew, New = AddNew,
        SaveEdit = Save, Update = Save,
        Cancell = Cancel,
        DataNavigation_Delete = Delete, DeleteRow = Delete
    }

    // A control whose value a DataBindManager reads and writes; DataMember names the column.
    public interface IControl
    {
        string DataMember { get; set; }
        string FarsiName { get; set; }
        bool Required { get; set; }
        bool Resetable { get; set; }
        bool EditLock { get; set; }
        bool Visible { get; set; }
        ControlFocusStyle FocusStyle { get; set; }
        KeyboardLanguages Language { get; set; }
        object GetValue();
        void SetValue(object value);
        void Reset();
        void Select();
        void SetError(string message);
        void ClearError();
    }

    // A grid that a bind manager fills: with the master rows, or with the child rows of its Relation.
    public interface IGrid
    {
        FacadeRelation Relation { get; set; }
        bool EditLock { get; set; }
        void SetDataSource(DataTable table);
        DataTable GetDataSource();
        bool UpdateData();
    }

    // A record navigator toolbar that drives a bind manager.
    public interface IDataNavigator
    {
        BindManagerBase BindingManager { get; set; }
    }

    // Form base: a right-to-left Persian form that builds its grids' columns (InitGrid) when it loads.
    public class BaseForm : Form
    {
        public BaseForm()
        {
            Font = new Font("Tahoma", 8.25F);
            RightToLeft = RightToLeft.Yes;
            FormsGrid = new List<UltraGrid>();
        }

        public bool HasGrid { get; set; }
        public List<UltraGrid> FormsGrid { get; private set; }

        protected virtual void InitGrid()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            if (HasGrid)
                InitGrid();
            base.OnLoad(e);
        }
    }

    // Shows a hint (Prompt) on a control and, for required controls, a mandatory sign in it.
    public class PromptProvider
    {
        private readonly Control owner;
        private readonly ToolTip tip = new ToolTip();
        private string prompt = "";
        private bool mandatorySign;

        public PromptProvider(Control owner)
        {
            this.owner = owner;
        }

        public string Prompt
        {
            get { return prompt; }
            set
            {
                prompt = value ?? "";
                Show();
            }
        }

        public bool MandatorySign
        {
            get { return mandatorySign; }
            set
            {
                mandatorySign = value;
                Show();
            }
        }

        private void Show()
        {
            string text = (mandatorySign ? "* " : "") + prompt;
            tip.SetToolTip(owner, text);
            if (prompt.Length > 0 && owner.IsHandleCreated && owner.Visible)
                tip.Show(text, owner, 0, owner.Height, 2000);
        }
    }
}
