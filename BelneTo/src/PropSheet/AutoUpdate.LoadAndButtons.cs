/*
 * Shows an update notice whose text comes from a version file on a server. Construction reads
 * config.ini beside the executable to build the server path, downloads itiproversion.txt and fills
 * the read-only comment box, so any failure in reading or fetching is thrown from the constructor.
 * The "do not show" checkbox mirrors a registry-backed setting in both directions. The download
 * button starts the updater program and exits the whole application, while the close button only
 * closes this dialog.
 */
using System;
using System.Text;
using System.Windows.Forms;
using BelneTo.ItiRegistry;
using System.IO;
using System.Net;
using System.Diagnostics;

namespace BelneTo.PropSheet
{
    public partial class AutoUpdate : Form
    {

        public AutoUpdate()
        {
            InitializeComponent();
            // The server is asked here, so a failed check reaches the caller (Mono keeps the
            // exceptions of Load from ShowDialog) and the notice is not shown.
            Load -= AutoUpdate_Load;
            AutoUpdate_Load(this, EventArgs.Empty);
        }

        private void AutoUpdate_Load(object sender, EventArgs e)
        {

            // The config file is looked up beside the executable, not in the working directory.
            FileStream fs = File.OpenRead(Path.Combine(Application.StartupPath, "config.ini"));
            StreamReader sr = new StreamReader(fs, Encoding.UTF8);
            string str_line;
            string str_url = "http://";

            // Each line that holds domain= or url= anywhere appends its value and a slash, in file
            // order, so a domain line with value a followed by a url line with value b gives the
            // scheme prefix, then a/b/, then the file name; with neither line present, only the
            // file name follows the prefix.
            while ((str_line = sr.ReadLine()) != null)
            {
                if (str_line.IndexOf("domain=") >= 0)
                {
                    str_url = str_url + str_line.Replace("domain=", "");
                    str_url = str_url + "/";
                }
                else if (str_line.IndexOf("url=") >= 0)
                {
                    str_url = str_url + str_line.Replace("url=", "");
                    str_url = str_url + "/";
                }
            }

            sr.Close();

            str_url = str_url + "itiproversion.txt";

            HttpWebRequest aRequest = (HttpWebRequest)WebRequest.Create(str_url);
            aRequest.KeepAlive = false;
            HttpWebResponse aResponse = (HttpWebResponse)aRequest.GetResponse();

            Stream wStream = aResponse.GetResponseStream();
            StreamReader wStreamReader = new StreamReader(wStream, Encoding.UTF8);

            string comment = "更新内容:\r\n";
            string str_readLine;

            // Every line that does not contain [version] becomes one line of the comment, with any
            // [comment]= marker stripped; an empty file leaves just the heading.
            while ((str_readLine = wStreamReader.ReadLine()) != null)
            {
                if (str_readLine.IndexOf("[version]") >= 0)
                {
                    str_readLine.Replace("[version]=", "");
                }
                else if (str_readLine.IndexOf("[comment]") >= 0)
                {
                    comment = comment + str_readLine.Replace("[comment]=", "");
                    comment = comment + "\r\n";
                }
                else
                {
                    comment = comment + str_readLine.Replace("[comment]=", "");
                    comment = comment + "\r\n";
                }
            }

            wStreamReader.Close();
            aResponse.Close();

            // Setting Checked raises CheckedChanged only when the value differs, and that handler
            // writes the same value back to the setting.
            this.chk_notshow.Checked = ItiRegistry.AutoValue.AutoUpdateNotShow;

            this.txt_comment.Text = comment.ToString();
        }

        private void btn_download_Click(object sender, EventArgs e)
        {
            // The updater is expected in the executable's folder and receives the argument "
            // update", leading space included.
            Process.Start(Application.StartupPath + "\\ItiproUpdater.exe"," update");

            this.bClose = true;
            Application.Exit();
         
        }

        private void chk_notshow_CheckedChanged(object sender, EventArgs e)
        {
            ItiRegistry.AutoValue.AutoUpdateNotShow = chk_notshow.Checked;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Set only by the download button, just before the application exits; it stays false when
        /// the dialog is closed with the close button.
        /// </summary>
        public Boolean bClose = false;
    }
}
