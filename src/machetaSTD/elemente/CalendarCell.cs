/*
 * Defines grid cells for dates: one holds a date with hours and minutes, one holds a date only,
 * and a third is a drop-down filled from a list of strings. Each date cell stores a DateTime and
 * shows it through Style.Format. When editing begins, each one fetches its editing control through
 * CalendarEditingControl.editorCelula, sets the matching custom format and loads the cell's value
 * into it. Their defaults are the current clock written as text in the same pattern, which the
 * constructors and the editing setup parse back to a DateTime.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace machetaSTD.elemente
{
    public class CalendarCellDataTranzactie : DataGridViewTextBoxCell
    {
        public CalendarCellDataTranzactie()
        {
            this.Style.Format = "dd/MM/yyyy HH:mm";

            // A new cell starts at the current time cut to the minute, because the default text
            // drops seconds: at 14:37:52 the value becomes 14:37:00.
            DateTime dataInitiala;
            // Parsed in the current culture, the one whose date separator DefaultNewRowValue writes.
            if ((this.Value == null) && (DateTime.TryParseExact(this.DefaultNewRowValue.ToString(), "dd/MM/yyyy HH:mm", null, DateTimeStyles.None, out dataInitiala)))
            {
                this.Value = dataInitiala;
            }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            DateTime dataInitiala;
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // The cast yields null when the grid's editing control is of another type, and the
            // next line then throws NullReferenceException.
            CalendarEditingControlDataTranzactie ctl = CalendarEditingControl.editorCelula(this.DataGridView, EditType) as CalendarEditingControlDataTranzactie;
            ctl.Format = DateTimePickerFormat.Custom;
            ctl.CustomFormat = "dd/MM/yyyy HH:mm";

            // A null value falls back to the default, which is text and so is parsed back.
            if (this.Value == null)
            {
                ctl.Value = DateTime.ParseExact((string)this.DefaultNewRowValue, "dd/MM/yyyy HH:mm", null);
            }
            else
            if (DateTime.TryParseExact(this.Value.ToString(), "dd/MM/yyyy HH:mm", null, DateTimeStyles.None, out dataInitiala))
            {
                ctl.Value = dataInitiala;
            }
            else
            {
                // This branch runs when Value's text does not fit the pattern, so Value must then
                // already be a DateTime or this cast throws InvalidCastException.
                ctl.Value = (DateTime)this.Value;
            }
        }

        public override Type EditType
        {
            get
            {
                return typeof(CalendarEditingControlDataTranzactie);
            }
        }

        public override Type ValueType
        {
            get
            {
                return typeof(DateTime);
            }
        }

        /// <summary>
        /// Returns text rather than a DateTime, so every reader parses it back with the same
        /// pattern.
        /// </summary>
        public override object DefaultNewRowValue
        {
            get
            {
                return DateTime.Now.ToString("dd/MM/yyyy HH:mm");
            }
        }
    }


    public class CalendarCell : DataGridViewTextBoxCell
    {
        public CalendarCell()
        {
            this.Style.Format = "dd/MM/yyyy";

            DateTime dataInitiala;
            // Works like the time-stamped cell but at day precision: a cell made at any time today
            // starts at today's date with time 00:00.
            if ((this.Value == null) && (DateTime.TryParseExact(this.DefaultNewRowValue.ToString(),"dd/MM/yyyy", null, DateTimeStyles.None, out dataInitiala)))
            {
                this.Value = dataInitiala;
            }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            DateTime dataInitiala;
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            CalendarEditingControl ctl = CalendarEditingControl.editorCelula(this.DataGridView, EditType) as CalendarEditingControl;
            ctl.Format = DateTimePickerFormat.Custom;
            ctl.CustomFormat = "dd/MM/yyyy";
            if (this.Value == null)
            {
                // DefaultNewRowValue returns a string, so it is parsed back.
                ctl.Value = DateTime.ParseExact((string)this.DefaultNewRowValue, "dd/MM/yyyy", null);
            }
            else if (DateTime.TryParseExact(this.Value.ToString(),"dd/MM/yyyy",null, DateTimeStyles.None, out dataInitiala))
            {
                ctl.Value = dataInitiala;
            }
            else
            {
                ctl.Value = (System.DateTime)this.Value;
            }
        }

        public override System.Type EditType
        {
            get
            {

                return typeof(CalendarEditingControl);

            }
        }

        public override System.Type ValueType
        {
            get
            {

                return typeof(System.DateTime);

            }

        }

        public override object DefaultNewRowValue
        {
            get
            {
                return DateTime.Now.ToString("dd/MM/yyyy");  
            }
        }
    }

    /// <summary>
    /// A drop-down cell that takes its items in the given order and starts on the first one, so the
    /// list must hold at least one entry; an empty list makes Items[0] throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    class combo : DataGridViewComboBoxCell
    {
        public combo(List<String> OPTIUNI)
        {
            this.AutoComplete = true;
            this.Sorted = false;

            this.Style.BackColor = Color.White;
            foreach (var optiune in OPTIUNI)
            {
                this.Items.Add(optiune);
            }
            this.Value = this.Items[0];
        }

        public void SelectedItem()
        {
        }
        
    }
}
