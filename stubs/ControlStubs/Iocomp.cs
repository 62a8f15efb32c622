// Stand-in for the Iocomp instrumentation control library, which no package registry serves. It
// keeps only the types and members the program's forms use, built on the framework's TextBox.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Iocomp.Types
{
    public enum PrecisionStyle { FixedDecimalPoints, SignificantDigits }
}

namespace Iocomp.Delegates
{
    public delegate void ValueDoubleEventHandler(object sender, Iocomp.Classes.ValueDoubleEventArgs e);
}

namespace Iocomp.Classes
{
    public class ValueDoubleEventArgs : EventArgs { }

    public class TextFormatting
    {
        public int Precision { get; set; }
        public Iocomp.Types.PrecisionStyle PrecisionStyle { get; set; }
        public string UnitsText { get; set; } = string.Empty;
    }

    public class ValueDouble
    {
        private readonly Action<double> actSet;
        internal double dblValue;

        internal ValueDouble(Action<double> _actSet) { actSet = _actSet; }

        public double AsDouble { get { return dblValue; } set { actSet(value); } }
    }

    public class ValueString
    {
        private readonly Action<string> actSet;
        internal string strValue = string.Empty;

        internal ValueString(Action<string> _actSet) { actSet = _actSet; }

        public string AsString { get { return strValue; } set { actSet(value); } }
    }

    /// <summary>A field that shows its value in a text box, read-only unless an edit control.</summary>
    public class ControlBase : UserControl
    {
        protected readonly TextBox txtValue = new TextBox() { Dock = DockStyle.Fill, ReadOnly = true };
        protected bool blnLoading;

        public ControlBase()
        {
            Controls.Add(txtValue);
        }

        public void LoadingBegin() { blnLoading = true; }
        public void LoadingEnd() { blnLoading = false; }
    }

    public class EditBase : ControlBase
    {
        public EditBase()
        {
            txtValue.ReadOnly = false;
            // The person's entry is taken on Enter or on leaving the field.
            txtValue.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) TakeEntry(); };
            txtValue.Leave += (sender, e) => TakeEntry();
        }

        protected virtual void TakeEntry() { }
    }

    /// <summary>Shows a double with its precision and units.</summary>
    public class DoubleControl : EditBase
    {
        public DoubleControl()
        {
            Value = new ValueDouble(setValue);
            showValue();
        }

        public ValueDouble Value { get; }
        public TextFormatting TextFormatting { get; } = new TextFormatting();
        public event Iocomp.Delegates.ValueDoubleEventHandler ValueChanged;

        private void setValue(double dblNewValue)
        {
            bool blnChanged = (dblNewValue != Value.dblValue);
            Value.dblValue = dblNewValue;
            showValue();
            if (blnChanged && !blnLoading)
                ValueChanged?.Invoke(this, new ValueDoubleEventArgs());
        }

        private void showValue()
        {
            // Precision is always applied as fixed decimal places, and PrecisionStyle is held but
            // never read, whereas the Iocomp control formats by significant digits when
            // PrecisionStyle is SignificantDigits.
            txtValue.Text = Value.dblValue.ToString("F" + TextFormatting.Precision, CultureInfo.CurrentCulture) + TextFormatting.UnitsText;
        }

        protected override void TakeEntry()
        {
            string strEntry = txtValue.Text.Trim();
            if (TextFormatting.UnitsText.Length > 0)
                strEntry = strEntry.Replace(TextFormatting.UnitsText.Trim(), string.Empty);
            if (double.TryParse(strEntry, NumberStyles.Float, CultureInfo.CurrentCulture, out double dblEntry))
                setValue(dblEntry);
            showValue();
        }
    }
}

namespace Iocomp.Instrumentation.Standard
{
    using Iocomp.Classes;

    public class EditDouble : DoubleControl { }

    public class DisplayDouble : DoubleControl
    {
        public DisplayDouble() { txtValue.ReadOnly = true; }
    }

    public class DisplayString : ControlBase
    {
        public DisplayString() { Value = new ValueString(strNew => txtValue.Text = Value.strValue = strNew); }

        public ValueString Value { get; }
    }

    public class EditString : EditBase
    {
        public EditString()
        {
            Value = new ValueString(strNew => txtValue.Text = Value.strValue = strNew);
            txtValue.TextChanged += (sender, e) => Value.strValue = txtValue.Text;
        }

        public ValueString Value { get; }
        public int MaxLength { get { return txtValue.MaxLength; } set { txtValue.MaxLength = value; } }
        public HorizontalAlignment TextAlign { get { return txtValue.TextAlign; } set { txtValue.TextAlign = value; } }
    }
}
