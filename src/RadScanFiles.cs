/*
 * Lets the user find a client, browse that client's stored documents, and either open one document
 * or download the ticked ones into a local attachments folder. Client searches go through
 * ServiceAuth and fill dataGridClients. Clicking a client row records it in Global.ListClients,
 * loads its documents into radImgView and keeps them in Global.ListFiles, which the document
 * filter reads. Both download paths take the blob container name from Global.Ua and the blob name
 * from the row's FileName. They write into a folder from Global.OutlookPath, and every local file
 * name is checked by GetPathInFolder before it is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrareZa.Model;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using System.Security.Principal;
using System.IO;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using System.Configuration;
using Telerik.WinControls.UI;

namespace DrareZa
{
    public partial class RadScanFiles : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Sets up the document grid's tick column and clears the local Attachments and Downloads
        /// folders before the form is used.
        /// </summary>
        public RadScanFiles()
        {
            InitializeComponent();

            // AttachSelectedFiles_Click reads the tick from Cells[0], so this column, added before
            // any data is bound, must stay the first cell of each row; it binds to the items'
            // Selected field.
            GridViewCheckBoxColumn checkBoxColumn = new GridViewCheckBoxColumn();
            checkBoxColumn.DataType = typeof(Int32);
            checkBoxColumn.Name = "SelectedColumn";
            checkBoxColumn.FieldName = "Selected";
            checkBoxColumn.HeaderText = "בחר";
            this.radImgView.MasterTemplate.Columns.Add(checkBoxColumn);

            this.radImgView.ShowRowHeaderColumn = false;
            this.radImgView.AllowAddNewRow = false;

            /* Delete existing attachments in folder */ 
            DirectoryInfo attachments = Directory.CreateDirectory(Global.OutlookPath("Attachments"));
            // Empties the Attachments folder each time the window opens, so only files chosen in
            // this session are present. The folder is created first when it does not exist yet.
            foreach (FileInfo file in attachments.GetFiles())
            file.Delete();
                        
            // The Downloads folder is created here as well, and a failure to create it is only
            // reported, not rethrown.
            try
            {
                Directory.CreateDirectory(Global.OutlookPath("Downloads"));
            }
            catch
            {
                MessageBox.Show("לא ניתן לפתוח תיקיית הגדרות באלוני", "אלוני תוכנה");
            }
            // Removes files left by earlier double-click openings, in the same way as the
            // Attachments folder above.
            DirectoryInfo downloads = new DirectoryInfo(Global.OutlookPath("Downloads"));
            foreach (FileInfo file in downloads.GetFiles())
                file.Delete();
                                 
        }

        /// <summary>
        /// Searches as the user types, but only in name mode (dropdown index 0); the ID and licence
        /// modes search only from radSearchBttn_Click.
        /// </summary>
        private async void clientSearchTxt_KeyUp(object sender, KeyEventArgs e)
        {
            int searchBy = searchByDrpdn.SelectedIndex;
            if (searchBy == 0)
            {
                string valName = clientSearchTxt.Text;
                string accessToken = Global.AccessToken;
                // A token that is null or shorter than 100 characters counts as missing; the saved
                // login is reloaded once, and if the token is still missing the search stops with
                // a message.
                if (accessToken == null || accessToken.Length < 100)
                {
                    RadLogin login = new RadLogin();
                    login.loadLoginFromSettings();
                    accessToken = Global.AccessToken;
                    if (accessToken == null || accessToken.Length < 100)
                    {
                        MessageBox.Show("נדרש קודם להתחבר", "אלוני תוכנה");
                        return;
                    }
                }
                // Fewer than two characters sends no request, so a single keystroke does not
                // trigger a search.
                if (valName.Length >= 2 && accessToken != null)
                {
                    // The default flag string is replaced only when the contacts radio button is
                    // checked; the string is passed to the service unchanged.
                    string clientContact = "0|1|0";

                    if (cntctRdo.IsChecked)
                    {
                        clientContact = "1|1|0";
                    }
                    ServiceAuth serviceAuth = new ServiceAuth();
                    var clntJson = await serviceAuth.GetZenranorClientsAsync(valName, clientContact); //all

                    dataGridClients.BeginInvoke(new Action(() =>
                    {
                        // An empty result, or one for an older text, leaves the previous client
                        // list on screen.
                        if (clntJson.Count > 0 && valName == clientSearchTxt.Text)
                        {
                            dataGridClients.DataSource = clntJson;

                            dataGridClients.Columns["Id"].IsVisible = false;
                            dataGridClients.Columns["ClientNum"].IsVisible = false;

                            dataGridClients.ShowRowHeaderColumn = false;
                            dataGridClients.AllowAddNewRow = false;
                        }
                    }));
                }
            }
        }

        /// <summary>
        /// Picks the clicked client, adds it to the session history, then loads that client's
        /// document list into radImgView.
        /// </summary>
        private async void dataGridClients_Click(object sender, EventArgs e)
        {
            // The ID and display name are taken only when a row is selected. With no current row
            // (an empty grid) there is nothing to look up.
            if(dataGridClients.SelectedRows.Count>0)
            { 
                clientIdTxt.Text = dataGridClients.CurrentRow.Cells[0].Value.ToString();
                try
                {
                    SaveToClientTxt.Text = dataGridClients.CurrentCell.Text;
                }
                catch (Exception ex)
                {
                    return;
                }

            }
            if (dataGridClients.CurrentRow == null) return;
            // Cell 0 is read as the client Id and cell 1 as ClientNum; Convert.ToInt32 throws if
            // either holds a non-numeric value.
            int id = Convert.ToInt32(dataGridClients.CurrentRow.Cells[0].Value);
            int clientNum = Convert.ToInt32(dataGridClients.CurrentRow.Cells[1].Value);
            // CurrentCell is whichever cell was clicked, so the stored name is that cell's text.
            string fullName = dataGridClients.CurrentCell.Text;
            try
            {
                // The history holds one entry per Id: clicking the same client twice adds nothing
                // the second time.
                var alreadyExists = Global.ListClients.Any(x => x.Id == id);
                if(!alreadyExists)
                    Global.ListClients.Add(new ClientDetails
                    {
                        Id = id,
                        ClientNum = clientNum,
                        FullName = fullName
                    });
            }
            catch (Exception ex)
            {
                return;
            }

            ServiceAuth serviceAuth = new ServiceAuth();
            // The request uses clientIdTxt, which the block above fills from the selected row.
            var imgFiles = await serviceAuth.GetImgFilesAsync(clientIdTxt.Text);

            radImgView.BeginInvoke(new Action(() =>
            {
                radImgView.DataSource = imgFiles;

                // Each column name must match a column generated from the bound items, otherwise
                // the lookup fails inside the queued action.
                radImgView.Columns["ID"].IsVisible = false;
                radImgView.Columns["SelectedColumn"].Width = 30;
                radImgView.Columns["ClientId"].IsVisible = false;
                radImgView.Columns["AgencyId"].IsVisible = false;
                radImgView.Columns["FileName"].IsVisible = false;

                radImgView.Columns["DocDate"].ReadOnly = true;
                radImgView.Columns["DocDate"].HeaderText = "תאריך";
                radImgView.Columns["DocDate"].Width = 60;
                // Shows day, month and four-digit year separated by slashes.
                radImgView.Columns["DocDate"].FormatString = "{0:dd/MM/yyyy}";

                radImgView.Columns["DocName"].ReadOnly = true;
                radImgView.Columns["DocName"].HeaderText = "שם מסמך";
                radImgView.Columns["DocName"].Width = 200;

                radImgView.Columns["FolderName"].ReadOnly = true;
                radImgView.Columns["FolderName"].HeaderText = "תיקיה";
                radImgView.Columns["FolderName"].Width = 60;

                radImgView.Columns["Note"].ReadOnly = true;
                radImgView.Columns["Note"].HeaderText = "הערות";
                radImgView.Columns["Note"].Width = 200;

                radImgView.Columns["Ext"].HeaderText = "סוג";
                radImgView.Columns["Ext"].ReadOnly = true;
                radImgView.Columns["Ext"].Width = 30;
            }));

            // Keeps the full unfiltered list for SearchDocTxt_KeyUp, which filters it and restores
            // it.
            Global.ListFiles = imgFiles;
        }


        /// <summary>
        /// Filters the shown documents by the typed text against DocName, Note and FolderName.
        /// </summary>
        private void SearchDocTxt_KeyUp(object sender, KeyEventArgs e)
        {
            // Does nothing until a client has been picked, since SaveToClientTxt is filled only by
            // a row click.
            if (SaveToClientTxt.Text.Length > 0)
            {
                string strTxt = SearchDocTxt.Text;
                var src = Global.ListFiles;

                // Two or more characters filter the list; for example, deleting down to one
                // character, such as "a", shows the full list again.
                if (strTxt.Length > 1)
                {
                    var listAllFiles = new List<ImgFiles>();

                    // string.Contains is an ordinal, case-sensitive match, so "Report" does not
                    // match "report".
                    var listFilesDocName = src.Where(doc => !string.IsNullOrEmpty(doc.DocName) && doc.DocName.Contains(strTxt)).ToList();
                    var listFilesNote = src.Where(doc => !string.IsNullOrEmpty(doc.Note) && doc.Note.Contains(strTxt)).ToList();
                    var listFilesFolder = src.Where(doc => !string.IsNullOrEmpty(doc.FolderName) && doc.FolderName.Contains(strTxt)).ToList();

                    // The three match lists are appended one after another, and a document matching
                    // in more than one field is listed once.
                    listAllFiles.AddRange(listFilesDocName);
                    listAllFiles.AddRange(listFilesNote);
                    listAllFiles.AddRange(listFilesFolder);

                    radImgView.BeginInvoke(new Action(() =>
                    {
                        radImgView.DataSource = listAllFiles.Distinct().ToList();
                    }));
                }
                else
                {
                    // Binds the same list object kept in Global.ListFiles, so ticks set while the
                    // full list was shown stay on its items.
                    radImgView.DataSource = src;
                }
            }
        }

        /// <summary>
        /// Downloads every ticked document from blob storage into the Attachments folder and closes
        /// the form if at least one download succeeded.
        /// </summary>
        private void AttachSelectedFiles_Click(object sender, EventArgs e)
        {
            AttachSelectedFiles.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => AttachSelectedFiles.Enabled = false));
            radWaitingBar1.BeginInvoke(new Action(() =>
            {
                radWaitingBar1.Visible = true;
                radWaitingBar1.StartWaiting();
            }));

            int cnt = 0;
            List<string> filesToAttach = new List<string>();

            string ua = Global.Ua;
            // The container name is the five characters of Global.Ua starting at index 9; a Ua
            // shorter than 14 characters makes Substring throw before anything is downloaded.
            string agentName = ua.Substring(9, 5);

            string storedName = "";
            string docName= "";
            var fileext = "";

            // The storage account comes from the "StorageConnectionString" entry in the
            // application configuration.
            CloudStorageAccount storageAccount = CloudStorageAccount.Parse(ConfigurationManager.ConnectionStrings["StorageConnectionString"].ConnectionString);
            CloudBlobClient cloudBlobClient = storageAccount.CreateCloudBlobClient();
            CloudBlobContainer cloudBlobContainer = cloudBlobClient.GetContainerReference(agentName);

            Directory.CreateDirectory(Global.OutlookPath("Attachments"));
            for (int i = 0; i <= radImgView.Rows.Count - 1; ++i)
            {
                // Convert.ToBoolean turns null into false and any non-zero integer into true, so
                // an unset tick counts as not selected.
                var isSelected = Convert.ToBoolean(radImgView.Rows[i].Cells[0].Value);
                if (isSelected == true)
                {
                    storedName = radImgView.Rows[i].Cells["FileName"].Value.ToString();
                    // Removes the "container/" part from the stored name: FileName "X/a.pdf" with
                    // container "X" gives blob name "a.pdf". Replace removes every occurrence, not
                    // only a leading one.
                    string blobName = storedName.Replace(agentName + "/", "");
                    docName = radImgView.Rows[i].Cells["DocName"].Value.ToString();
                    fileext = radImgView.Rows[i].Cells["Ext"].Value.ToString();

                    CloudBlockBlob blockBlob = cloudBlobContainer.GetBlockBlobReference(blobName);

                    // Builds the local file name from DocName: it removes every ".ext" occurrence,
                    // ':', '/' and the two-character sequence backslash-quote, then appends the
                    // extension once. For example, DocName "a:b/c.pdf" with Ext "pdf" gives
                    // "abc.pdf". Other characters that are invalid in paths are not removed here,
                    // so GetPathInFolder or File.Create can still throw.
                    string fullFilename = docName.Replace("." + fileext, "").Replace(":", "").Replace("/", "").Replace("\\\"", "") + "." + fileext;

                    // A failed download is reported per file, its partial file removed and not
                    // counted, and the loop goes on to the next selected row.
                    string attachmentPath = null;
                    try
                    {
                        attachmentPath = GetPathInFolder(Global.OutlookPath("Attachments"), fullFilename);
                        // File.Create overwrites an existing file, so two ticked rows that produce
                        // the same local name leave only the later download.
                        using (var fileStream = System.IO.File.Create(attachmentPath))
                        {
                            blockBlob.DownloadToStream(fileStream);
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("קובץ לא קיים או חסר", "אלוני תוכנה");
                        if (attachmentPath != null) File.Delete(attachmentPath);
                        continue;
                    }

                    filesToAttach.Add(Global.OutlookPath("Attachments", fullFilename));

                    cnt++;
                }

            }
            // cnt counts the files downloaded.
            if (cnt == 0)
            {
                // The same message appears when no row was ticked and when every ticked download
                // failed.
                MessageBox.Show("לא נבחרו קבצים לצירוף", "אלוני תוכנה");

                AttachSelectedFiles.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => AttachSelectedFiles.Enabled = true));

                radWaitingBar1.BeginInvoke(new Action(() =>
                {
                    radWaitingBar1.StopWaiting();
                    radWaitingBar1.Visible = false;
                }));
            }
            else
            {
                    // The window closes once at least one file was downloaded. The downloaded files
                    // stay in the Attachments folder.
                    this.Close();

                AttachSelectedFiles.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => AttachSelectedFiles.Enabled = true));

                radWaitingBar1.BeginInvoke(new Action(() =>
                {
                    radWaitingBar1.StopWaiting();
                    radWaitingBar1.Visible = false;
                }));
            }

        }

        /// <summary>
        /// Downloads the double-clicked document into the Downloads folder and opens it with the
        /// program the system associates with its extension.
        /// </summary>
        private void radImgView_DoubleClick(object sender, EventArgs e)
        {
            if (radImgView.CurrentRow == null) return;
            radWaitingBar1.BeginInvoke(new Action(() =>
            {
                radWaitingBar1.Visible = true;
                radWaitingBar1.StartWaiting();
            }));

            string storedName = "";
            string docName = "";
            string ua = Global.Ua;
            string agentName = ua.Substring(9, 5);

            string fileext = radImgView.CurrentRow.Cells["Ext"].Value.ToString();

            // The extension check ignores case, so "MSG" and "Eml" are also refused and nothing is
            // downloaded for them.
            if (fileext.ToLower() == "msg" || fileext.ToLower() == "eml")
            {

                MessageBox.Show("לא ניתן לפתוח 2 חלונות באוטלוק", "אלוני תוכנה");
                
            }
            else
            {
                CloudStorageAccount storageAccount = CloudStorageAccount.Parse(ConfigurationManager.ConnectionStrings["StorageConnectionString"].ConnectionString);
                CloudBlobClient cloudBlobClient = storageAccount.CreateCloudBlobClient();
                CloudBlobContainer cloudBlobContainer = cloudBlobClient.GetContainerReference(agentName);

                Directory.CreateDirectory(Global.OutlookPath("Downloads"));
                storedName = radImgView.CurrentRow.Cells["FileName"].Value.ToString();
                // The blob name and the local file name are built the same way as in
                // AttachSelectedFiles_Click.
                string blobName = storedName.Replace(agentName + "/", "");
                docName = radImgView.CurrentRow.Cells["DocName"].Value.ToString();

                CloudBlockBlob blockBlob = cloudBlobContainer.GetBlockBlobReference(blobName);

                string fullFilename = docName.Replace("." + fileext, "").Replace(":", "").Replace("/", "").Replace("\\\"", "") + "." + fileext;
                try
                {
                    string downloadPath = GetPathInFolder(Global.OutlookPath("Downloads"), fullFilename);
                    using (var fileStream = System.IO.File.Create(downloadPath))
                    {
                        blockBlob.DownloadToStream(fileStream);
                    }
                    // Process.Start is given a file path, so the file opens in the program
                    // associated with its extension; that program's failure to start also lands in
                    // the catch below.
                    Process.Start(downloadPath);
                }

                catch (Exception ex)
                {
                    
                    // The exception text is appended to the message, so path, storage and launch
                    // errors are shown as they are.
                    MessageBox.Show("קובץ לא קיים או חסר " + ex.Message, "אלוני תוכנה");
                }
            }

            // Runs on both branches, so the bar is hidden after a refused extension as well as
            // after a download.
            radWaitingBar1.BeginInvoke(new Action(() =>
            {
                radWaitingBar1.Visible = false;
                radWaitingBar1.StopWaiting();
            }));
        }


        /// <summary>
        /// Returns the full path of fileName inside folder, or throws IOException if the result
        /// would leave the folder. For folder "C:\d\Att" and name "..\x.pdf", the result
        /// "C:\d\x.pdf" fails the check; an absolute name also fails, because Path.Combine returns
        /// it unchanged.
        /// </summary>
        private static string GetPathInFolder(string folder, string fileName)
        {
            // The trailing separator keeps a sibling such as "C:\d\AttOther" from passing the
            // prefix test against "C:\d\Att".
            string basePath = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                throw new IOException("Invalid file name: " + fileName);
            return fullPath;
        }

        /// <summary>
        /// Starts the form in name mode, the only mode that searches while typing.
        /// </summary>
        private void RadScanFiles_Load(object sender, EventArgs e)
        {
            searchByDrpdn.SelectedIndex = 0;
            // The focus call is queued with BeginInvoke, so it runs after the Load handler has
            // returned.
            clientSearchTxt.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => clientSearchTxt.Focus()));
        }

        /// <summary>
        /// Runs the search chosen in the dropdown: 0 by client name, 1 by ID number, 2 by licence
        /// number.
        /// </summary>
        private async void radSearchBttn_Click(object sender, EventArgs e)
        {
            string valName = clientSearchTxt.Text;
            string accessToken = Global.AccessToken;
            if (accessToken == null || accessToken.Length < 100)
            {
                RadLogin login = new RadLogin();
                login.loadLoginFromSettings();
                accessToken = Global.AccessToken;
                if (accessToken == null || accessToken.Length < 100)
                {
                    MessageBox.Show("נדרש קודם להתחבר", "אלוני תוכנה");
                    return;
                }
            }
            if (valName.Length >= 2 && accessToken != null)
            {
                // Only the name search changes the flag string for contacts; ID and licence
                // searches always send the default.
                string clientContact = "0|1|0";
                int searchBy = searchByDrpdn.SelectedIndex;

                ServiceAuth serviceAuth = new ServiceAuth();
                // With no dropdown item selected (index -1), no case matches and no request is
                // made.
                switch (searchBy)
                {
                    case 0: //Client name
                        if (cntctRdo.IsChecked)
                        {
                            clientContact = "1|1|0";
                        }
                        var clntJson = await serviceAuth.GetZenranorClientsAsync(valName, clientContact); //all
                        dataGridClients.BeginInvoke(new Action(() =>
                        {
                            // Unlike the typing search, the result is shown even if the text has
                            // changed since the request was sent.
                            if (clntJson.Count > 0)
                            {
                                dataGridClients.DataSource = clntJson;

                                dataGridClients.Columns["Id"].IsVisible = false;
                                dataGridClients.Columns["ClientNum"].IsVisible = false;
                            }
                        }));
                        break;
                    case 1: //Id Number
                        var clientDetailsIdnum = await serviceAuth.GetZenranorClientsIdnumAsync(valName, clientContact); 
                        dataGridClients.BeginInvoke(new Action(() =>
                        {
                            if (clientDetailsIdnum.Count > 0)
                            {
                                dataGridClients.DataSource = clientDetailsIdnum;

                                dataGridClients.Columns["Id"].IsVisible = false;
                                dataGridClients.Columns["ClientNum"].IsVisible = false;
                            }
                        }));
                        break;
                    case 2: //Car Numer
                        var clientDetailsCarnum = await serviceAuth.GetZenranorClientsNumcarAsync(valName, clientContact); 
                        
                        dataGridClients.BeginInvoke(new Action(() =>
                        {
                            if (clientDetailsCarnum.Count > 0)
                            {
                                dataGridClients.DataSource = clientDetailsCarnum;

                                dataGridClients.Columns["Id"].IsVisible = false;
                                dataGridClients.Columns["ClientNum"].IsVisible = false;
                            }
                        }));
                        break;
                }


            }

        }

        /// <summary>
        /// Shows the clients picked during this session from Global.ListClients, so one can be
        /// chosen again without searching.
        /// </summary>
        private void HistoryClientsBtn_Click(object sender, EventArgs e)
        {
            
            var clntJson = Global.ListClients;
            dataGridClients.BeginInvoke(new Action(() =>
            {
                // An empty history leaves the grid as it is.
                if (clntJson.Count > 0)
                {
                    dataGridClients.DataSource = clntJson;

                    dataGridClients.Columns["Id"].IsVisible = false;
                    dataGridClients.Columns["ClientNum"].IsVisible = false;
                }
            }));
        }
    }
}
