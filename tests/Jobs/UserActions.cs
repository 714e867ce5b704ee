using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Dalvonor.Treasury.Tests.Jobs
{
    // What a user does on a screen: answers the modal windows an action opens (message boxes are read and answered Yes or
    // OK; other dialogs are handed to the test, which fills them and presses their buttons), types into grid cells, and
    // reaches the controls a form keeps in its fields.
    public static class UserActions
    {
        public static List<string> Run(Action action, Action<Form> dialog = null)
        {
            // The texts returned are those of the message boxes answered while the action ran.
            List<string> messages = Dialogs.Answering(action, dialog);
            // Pumping afterwards lets events queued while the windows closed run before the test
            // looks at the screen.
            Pump();
            return messages;
        }

        /// <summary>Answers a file dialog (when it shows) with a file name, as the user types it and presses Open or Save.</summary>
        public static void ChooseFile(FileDialog dialog, string fileName)
        {
            // These are private fields of the dialog's own form. The name is set as typed text and
            // taken the way the user's entry is.
            Field<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
            Field<Button>(dialog, "openSaveButton").PerformClick();
        }

        public static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        public static T Field<T>(object owner, string name)
        {
            // The loop walks base types because GetField does not return a base class's private
            // fields. A name no class declares ends in an exception once BaseType is null.
            for (Type type = owner.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
        }

        /// <summary>Adds an empty row to a grid's rows (as the new-record row does) and returns its position.</summary>
        public static int NewRow(Janus.Windows.GridEX.GridEX grid)
        {
            // The row goes into the table the grid is bound to. Its position in the grid is then
            // searched, because the grid's order need not match the table's.
            DataTable rows = ((MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid)grid).GetDataSource();
            DataRow row = rows.NewRow();
            rows.Rows.Add(row);
            // The grid must show the new row before its index can be found.
            Pump();
            for (int i = 0; ; i++)
                if (((DataRowView)grid.GetRow(i).DataRow).Row == row)
                    return i;
        }

        /// <summary>Moves to a cell, starts its edit (the grid's own editor or the custom one), types and leaves the cell (a custom
        /// editor with the Tab key when asked); false when the grid refused the cell (moved elsewhere) or its edit.</summary>
        public static bool Cell(Control grid, int row, string column, string text, bool tab = false)
        {
            DataGridView view = grid.Controls.OfType<DataGridView>().First();
            view.Focus();
            // The grid may refuse to leave the previous row, for example when it holds an invalid
            // value. The current cell then stays elsewhere, which the check below detects.
            view.CurrentCell = view.Rows[row].Cells[column];
            Pump();
            if (view.CurrentCell == null || view.CurrentCell.RowIndex != row || view.CurrentCell.OwningColumn.Name != column)
                return false;
            // Passing true selects the cell's whole text, so the text set next replaces it.
            view.BeginEdit(true);
            Pump();
            if (view.IsCurrentCellInEditMode)
            {
                ComboBox combo = view.EditingControl as ComboBox;
                if (combo != null)
                    combo.SelectedIndex = combo.FindStringExact(text);
                else
                    view.EditingControl.Text = text;
                // Without marking the cell dirty, CommitEdit would have no change to push to the
                // row.
                view.NotifyCurrentCellDirty(true);
                // (text the cell refuses stays in it, as when the user clicks elsewhere)
                if (view.CommitEdit(DataGridViewDataErrorContexts.Commit))
                    view.EndEdit();
            }
            else
            {
                // With no built-in edit mode, the column's custom editor is a child of the view.
                // It is found as the control holding the focus.
                Control editor = view.Controls.Cast<Control>().FirstOrDefault(c => c.ContainsFocus);
                if (editor == null)
                    return false;
                // The editor is either a text box itself or contains one; First throws when
                // neither holds.
                TextBoxBase box = editor as TextBoxBase ?? editor.Controls.OfType<TextBoxBase>().First();
                box.Text = text;
                if (tab)
                {
                    Message key = Message.Create(box.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)Keys.Tab, IntPtr.Zero);
                    // The Tab goes through the editor's key preprocessing, as a real key press
                    // would. The method returns without refocusing the view, so focus stays where
                    // the Tab sent it.
                    box.PreProcessMessage(ref key);
                    Pump();
                    return true;
                }
            }
            // Focusing the view leaves the editor, as a click elsewhere does, so the cell's
            // validation runs.
            view.Focus();
            Pump();
            return true;
        }

        public static void Pump()
        {
            // Five rounds give events posted by earlier handlers their turn as well.
            for (int i = 0; i < 5; i++)
                Application.DoEvents();
        }
    }
}
