/*
 * Supplies the cancelable event data raised when a DataGridViewSubForm is about to show or close.
 * It also supplies a control collection that keeps a subform in its owner while that subform
 * reports it is showing.
 */
namespace Extensions
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class SubformShowingEventArgs : CancelEventArgs
    {
        private Type _alternateForm;

        public SubformShowingEventArgs()
        {
            this.Cancel = false;
            this.AlternateForm = null;
            this.DataBoundItem = null;
        }

        public Type AlternateForm
        {
            get
            {
                return this._alternateForm;
            }
            set
            {
                // A type that IsDataGridViewSubForm rejects is silently ignored, so the previous
                // value is kept, which is null by default.
                if (DataGridViewSubForm.IsDataGridViewSubForm(value))
                {
                    this._alternateForm = value;
                }
            }
        }

        public object DataBoundItem { get; set; }
    }

    public class SubformClosingEventArgs : CancelEventArgs
    {
        private DataGridViewSubForm _form;

        public SubformClosingEventArgs(DataGridViewSubForm Form)
        {
            this.Cancel = false;
            this._form = Form;
        }

        public DataGridViewSubForm Form
        {
            get { return this._form; }
        }
    }

    internal class ExtensionControlCollection : Control.ControlCollection
    {
        public ExtensionControlCollection(Control Owner)
            : base(Owner)
        {
        }

        public override void Remove(Control value)
        {
            // Removing a DataGridViewSubForm does nothing, with no error, while its IsShowing is
            // true; other controls go to the base removal.
            if (DataGridViewSubForm.IsDataGridViewSubForm(value.GetType()) && ((DataGridViewSubForm)value).IsShowing)
            {
                return;
            }
            base.Remove(value);
        }
    }
}
