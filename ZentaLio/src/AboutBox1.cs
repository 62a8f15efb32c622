/*
 * Builds an about dialog entirely in code: a label filling the form shows the running assembly's
 * product name, version and description above an OK button docked at the bottom.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ZentaLio
{
    /// <summary>
    /// Shows the program's name, version and description from its assembly.
    /// </summary>
    public class AboutBox1 : Form
    {
        public AboutBox1()
        {
            Assembly asmProgram = Assembly.GetExecutingAssembly();
            // GetCustomAttribute gives null when the attribute is absent, so the assembly must
            // carry both a product and a description attribute or this constructor throws.
            string strProduct = asmProgram.GetCustomAttribute<AssemblyProductAttribute>().Product;

            Label lblAbout = new Label()
            {
                Dock = DockStyle.Fill,
                Text = string.Format("{0}\nVersion {1}\n\n{2}", strProduct, asmProgram.GetName().Version,
                    asmProgram.GetCustomAttribute<AssemblyDescriptionAttribute>().Description)
            };
            Button btnOK = new Button() { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(lblAbout);
            Controls.Add(btnOK);
            // Enter presses OK, and the button's OK result ends the dialog when it is shown with
            // ShowDialog.
            AcceptButton = btnOK;
            ClientSize = new Size(360, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Text = "About " + strProduct;
        }
    }
}
