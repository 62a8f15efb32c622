// Stand-in for IPAddressControlLib's IPAddressControl, which no package registry serves: four
// number fields whose Text is the fields joined by dots ("..." when empty).
using System;
using System.Linq;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : UserControl
    {
        private readonly TextBox[] txtFields = new TextBox[4];

        public IPAddressControl()
        {
            FlowLayoutPanel pnlFields = new FlowLayoutPanel() { Dock = DockStyle.Fill, Margin = Padding.Empty, WrapContents = false };
            for (int i = 0; i < txtFields.Length; i++)
            {
                txtFields[i] = new TextBox() { Width = 28, MaxLength = 3, BorderStyle = BorderStyle.None, Margin = Padding.Empty };
                int intNext = Math.Min(i + 1, txtFields.Length - 1);
                // Only digits are typed into a field; a dot moves on to the next field.
                txtFields[i].KeyPress += (sender, e) =>
                {
                    e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
                    if (e.KeyChar == '.')
                        txtFields[intNext].Focus();
                };
                pnlFields.Controls.Add(txtFields[i]);
                if (i < txtFields.Length - 1)
                    pnlFields.Controls.Add(new Label() { Text = ".", Width = 6, Margin = Padding.Empty });
            }
            Controls.Add(pnlFields);
        }

        public bool AllowInternalTab { get; set; }
        public bool AutoHeight { get; set; }

        public bool ReadOnly
        {
            get { return txtFields[0].ReadOnly; }
            set { foreach (TextBox txtField in txtFields) txtField.ReadOnly = value; }
        }

        /// <summary>
        /// Setting it keeps only digits and dots (a configuration block pads addresses with NUL
        /// bytes) and fills the fields from the dotted parts.
        /// </summary>
        public override string Text
        {
            get { return string.Join(".", txtFields.Select(txtField => txtField.Text)); }
            set
            {
                string[] strParts = new string((value ?? string.Empty).Where(c => char.IsDigit(c) || c == '.').ToArray()).Split('.');
                for (int i = 0; i < txtFields.Length; i++)
                    txtFields[i].Text = (i < strParts.Length) ? strParts[i] : string.Empty;
            }
        }
    }
}
