using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace machetaSTD.elemente
{
    /// <summary>
    /// The date picker that edits a CalendarCell. The cell sets Format and CustomFormat and the
    /// starting date; a date picked goes back to the grid as text in the current culture, which
    /// the cell parses into its DateTime value.
    /// </summary>
    public class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        private bool valueChanged = false;

        /// <summary>
        /// The grid's editor for a date cell. Under Mono, DataGridViewTextBoxCell.InitializeEditingControl
        /// puts the grid's text box in place of the cell's EditType; a picker of that type is put back
        /// through Mono's internal EditingControlInternal, which the .NET Framework does not have.
        /// </summary>
        public static Control editorCelula(DataGridView grid, Type tipEditor)
        {
            PropertyInfo editorIntern = typeof(DataGridView).GetProperty("EditingControlInternal", BindingFlags.Instance | BindingFlags.NonPublic);
            if (!tipEditor.IsInstanceOfType(grid.EditingControl) && editorIntern != null)
            {
                editorIntern.SetValue(grid, Activator.CreateInstance(tipEditor));
            }
            return grid.EditingControl;
        }

        public DataGridView EditingControlDataGridView { get; set; }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged
        {
            get { return valueChanged; }
            set { valueChanged = value; }
        }

        public object EditingControlFormattedValue
        {
            get
            {
                return this.Value.ToString(CultureInfo.CurrentCulture);
            }
            set
            {
                DateTime data;
                if (value is string && DateTime.TryParse((string)value, CultureInfo.CurrentCulture, DateTimeStyles.None, out data))
                {
                    this.Value = data;
                }
            }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // The picker keeps the keys that move between and change the parts of the date.
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            // The grid is told that the cell changed, so the date picked is committed.
            valueChanged = true;
            if (EditingControlDataGridView != null)
            {
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
            base.OnValueChanged(eventargs);
        }
    }

    /// <summary>
    /// The editor of the date-and-time cell: the same picker, with the cell's own format.
    /// </summary>
    public class CalendarEditingControlDataTranzactie : CalendarEditingControl
    {
    }
}
