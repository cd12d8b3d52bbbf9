// Stand-in for DevExpress XtraEditors (not served): thin subclasses of the Windows Forms controls.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(text, caption, buttons, icon);
    }

    public class PanelControl : Panel, ISupportInitialize { public void BeginInit() { } public void EndInit() { } }
    public class GroupControl : GroupBox, ISupportInitialize { public void BeginInit() { } public void EndInit() { } }
    public class LabelControl : Label { }
    public class SimpleButton : Button { }
    public class CheckEdit : CheckBox { }
    public class ComboBoxEdit : ComboBox { }

    public class DateEdit : DateTimePicker
    {
        public DateEdit() { Format = DateTimePickerFormat.Short; }
        // Out-of-range dates are clamped instead of throwing, since DateTimePicker cannot show them.
        public DateTime DateTime
        {
            get { return Value; }
            set { Value = value < MinDate ? MinDate : value > MaxDate ? MaxDate : value; }
        }
    }

    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        int pending = -1; // a SplitterPosition that does not fit the current size yet

        // Re-implemented explicitly so the cast compiles and works whatever the base provides.
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { Apply(); }

        public int SplitterPosition
        {
            get { return pending >= 0 ? pending : SplitterDistance; }
            set { pending = value; Apply(); }
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); Apply(); }

        void Apply()
        {
            if (pending < 0) return;
            int len = Orientation == Orientation.Vertical ? Width : Height;
            if (pending < Panel1MinSize || pending > len - Panel2MinSize - SplitterWidth) return;
            try { SplitterDistance = pending; pending = -1; } catch (Exception) { }
        }
    }
}
