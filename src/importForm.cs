/*
 * Downloads a backup from an appliance given by address, user and password, saves it as a
 * timestamped file in the temp folder and returns its path through backupFileName. The OK handler
 * blocks on fetchBackup, which logs in over REST and keeps the session cookie in its own container
 * for the backup and logout calls. Any failure shows a message and leaves the dialog open.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace policyViewer
{
    public partial class importForm : Form
    {
        public string backupFileName = "";

        public importForm()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                Uri appliance = new Uri(textBoxAddress.Text.Trim());
                string user = textBoxUser.Text;
                string password = textBoxPassword.Text;
                // Task.Run moves the awaits off the UI thread's context, so blocking on the result
                // here does not deadlock.
                byte[] backup = Task.Run(() => fetchBackup(appliance, user, password)).GetAwaiter().GetResult();
                // Only the host goes into the file name, so the port is dropped.
                string fileName = Path.Combine(Path.GetTempPath(), appliance.Host + "_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".backup");
                File.WriteAllBytes(fileName, backup);
                backupFileName = fileName;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ie)
            {
                MessageBox.Show("Import failed:\r\n" + textBoxAddress.Text + "\r\n\r\n" + (ie.InnerException ?? ie).Message);
            }
        }

        /// <summary>
        /// Logs in to the appliance's REST interface, fetches a backup and logs out
        /// </summary>
        private static async Task<byte[]> fetchBackup(Uri appliance, string user, string password)
        {
            // Keeps only the scheme, host and port, so any path typed into the address is
            // discarded.
            string rest = appliance.GetLeftPart(UriPartial.Authority) + "/Konfigurator/REST";
            using (HttpClientHandler handler = new HttpClientHandler() { CookieContainer = new CookieContainer() })
            using (HttpClient client = new HttpClient(handler))
            {
                HttpResponseMessage login = await client.PostAsync(rest + "/login?userName=" + Uri.EscapeDataString(user) + "&pass=" + Uri.EscapeDataString(password), null);
                if (!login.IsSuccessStatusCode) { throw new Exception("Login refused: " + (int)login.StatusCode + " " + login.ReasonPhrase); }
                HttpResponseMessage backup = await client.PostAsync(rest + "/backup", null);
                backup.EnsureSuccessStatusCode();
                byte[] data = await backup.Content.ReadAsByteArrayAsync();
                // The logout response is not checked, because the backup bytes have already been
                // read.
                await client.PostAsync(rest + "/logout", null);
                return data;
            }
        }
    }
}
