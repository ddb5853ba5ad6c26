/*
 * Builds the about dialog's title, name and version labels from application metadata, and its
 * description from the executing assembly's attribute.
 */
using System.Reflection;
using System.Windows.Forms;

namespace policyViewer
{
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            this.Text = "About " + Application.ProductName;
            this.labelProductName.Text = Application.ProductName;
            this.labelVersion.Text = "Version " + Application.ProductVersion;
            // The assembly must declare a description attribute, because GetCustomAttribute
            // returns null when it is absent.
            this.textBoxDescription.Text = ((AssemblyDescriptionAttribute)assembly.GetCustomAttribute(typeof(AssemblyDescriptionAttribute))).Description;
        }
    }
}
