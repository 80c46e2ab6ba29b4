/*
 * Lets the user pick the mail item currently selected in Outlook and upload its chosen
 * attachments, with comments and a folder name, to a client found through a remote service. The
 * upload can target the client alone or one of that client's elementary policies, life policies or
 * claims. Load copies the mail's subject, sender, recipients and attachment names into the form. A
 * search fills dataGridClients, and clicking a row writes the client's id and number into hidden
 * text boxes and loads records for the chosen target. Picking a record writes its id into another
 * hidden box, and the save handler reads all three boxes. A client must therefore be clicked
 * before records, folders or a save can work, and Global.ListClients collects every client clicked
 * during the session.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.IO;
using DrareZa.Model;

namespace DrareZa
{
    public partial class RadSaveAttachment : Telerik.WinControls.UI.RadForm
    {

        /// <summary>
        /// Only builds the controls; nothing is read from Outlook until the Load event runs
        /// RadSaveAttachment_Load.
        /// </summary>
        public RadSaveAttachment()
        {
            InitializeComponent();
        }
      

        /// <summary>
        /// Live search on each key release, but only while the search-by list is on its first
        /// entry; the other entries search only through radSearchBttn_Click. If the token is
        /// missing or shorter than 100 characters, it first tries to restore a login from settings,
        /// and it stops with a message if that still leaves no usable token. Text shorter than 2
        /// characters sends no request.
        /// </summary>
        private async void clientSearchTxt_KeyUp(object sender, KeyEventArgs e)
        {
            int searchBy = searchByDrpdn.SelectedIndex;
            if (searchBy == 0)
            {
                string valName = clientSearchTxt.Text;
                if (Global.AccessToken == null || Global.AccessToken.Length < 100)
                {
                    RadLogin login = new RadLogin();
                    login.loadLoginFromSettings();
                    if (Global.AccessToken == null || Global.AccessToken.Length < 100)
                    {
                        MessageBox.Show("נדרש קודם להתחבר", "מגדלור מערכות");
                        return;
                    }
                }
                if (valName.Length >= 2 && Global.AccessToken != null)
                {
                    // The contact radio only switches this second argument from "0|1|0" to
                    // "1|1|0"; the string is passed to GetZenranorClientsAsync unchanged.
                    string clientContact = "0|1|0";
                    if (cntctRdo.IsChecked)
                    {
                        clientContact = "1|1|0";
                    }

                    ServiceAuth serviceAuth = new ServiceAuth();
                    List<ClientDetails> clntJson = await serviceAuth.GetZenranorClientsAsync(valName, clientContact);

                    // After the await, grid updates are posted through BeginInvoke. An empty
                    // result, or one for a text the user has since changed, leaves the grid as is.
                    this.dataGridClients.BeginInvoke(new Action(() =>
                    {
                        if (clntJson.Count > 0 && valName == clientSearchTxt.Text)
                        {
                            this.dataGridClients.DataSource = clntJson;
                            // Id and ClientNum are hidden but stay in the row;
                            // dataGridClients_Click reads them by cell position 0 and 1, so they
                            // must remain the first two columns of ClientDetails.
                            this.dataGridClients.Columns["Id"].IsVisible = false;
                            this.dataGridClients.Columns["ClientNum"].IsVisible = false;

                        }
                    }));
                }
            }

        }

        /// <summary>
        /// Turns a clicked client row into the shared selection. Cells 0 and 1 go into the hidden
        /// id and number boxes, and the clicked cell's text becomes the name shown in
        /// SaveToClientTxt. The client is added once per Id to the session history, and
        /// loadAssociated then refreshes records for whichever target radio is checked.
        /// </summary>
        private void dataGridClients_Click(object sender, EventArgs e)
        {


            if (dataGridClients.SelectedRows.Count > 0)
            {
                // clientIdTxt and clientNumTxt are the state that the record loaders, the folder
                // checkbox and the save handler read later.
                clientIdTxt.Text = dataGridClients.CurrentRow.Cells[0].Value.ToString();
                clientNumTxt.Text = dataGridClients.CurrentRow.Cells[1].Value.ToString();
                if (dataGridClients.CurrentCell != null)
                {
                    SaveToClientTxt.Text = dataGridClients.CurrentCell.Text;
                    // These conversions sit outside the try below, so a non-numeric id or number
                    // ends the handler with an exception before the history list or record combos
                    // are touched.
                    int clntId = Convert.ToInt32(dataGridClients.CurrentRow.Cells[0].Value);
                    int clntNum = Convert.ToInt32(dataGridClients.CurrentRow.Cells[1].Value);
                    string clntFullName = dataGridClients.CurrentCell.Text;
                    try
                    {
                        // The Any check keeps one history entry per Id; clicking the same client
                        // again adds nothing, even if the clicked cell's text differs.
                        bool isClnt = Global.ListClients.Any(x => x.Id == clntId);
                        if (!isClnt) Global.ListClients.Add(new ClientDetails()
                        {
                            Id = clntId,
                            ClientNum = clntNum,
                            FullName = clntFullName
                        });
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    // Reached when no cell is current; the id and number boxes were already
                    // updated above, but records are not reloaded.
                    return;
                }
               
                loadAssociated();
            }
        }

        /// <summary>
        /// The target radios share one group box, so only the loader for the checked one runs; with
        /// ClientRdo checked none runs. Unticking the folder box, when it was ticked, runs
        /// chckBoxFldrs_ToggleStateChanged and puts the folder controls back in free-text mode for
        /// the new client.
        /// </summary>
        private void loadAssociated()
        {
            if (elmPolRdo.IsChecked) elmPolLoad(!AllElmChk.Checked);
            if (lfePolRdo.IsChecked) LifePolLoad();
            if (claimRdo.IsChecked) loadClaims();
            chckBoxFldrs.Checked = false;
        }

        /// <summary>
        /// activePol is passed as the opposite of the all box, so an unticked box requests true.
        /// Only the elementary combo is enabled. The request uses whatever client id the hidden box
        /// holds at call time, so toggling the radio before any client is clicked sends an empty
        /// id. Binding and column setup run on the UI thread after the await.
        /// </summary>
        private async void elmPolLoad(bool activePol)
        {
            radMcLife.Enabled = false;
            radMcClaim.Enabled = false;
            radMcElem.Enabled = true;
            string clientId = clientIdTxt.Text;

          
            ServiceAuth serviceAuth = new ServiceAuth();
            List<ElemPolDetails> elemJson = await serviceAuth.GetElemPolAsync(clientId,activePol);
            radMcElem.BeginInvoke(new Action(() =>
            {
            radMcElem.EditorControl.TableElement.Font = new Font("Microsoft Sans Serif", 10);


                radMcElem.DataSource = elemJson;
                // An empty list clears the record id and combo text, so an id chosen for an
                // earlier client is not sent with this one.
                if (elemJson.Count == 0)
                {
                    PolClaimId_Selected.BeginInvoke(new MethodInvoker(() => PolClaimId_Selected.Text = ""));
                    radMcElem.BeginInvoke(new MethodInvoker(() => radMcElem.Text = ""));
                }
                else
                {
                    // The combo shows polnumber, while its value, and the id later copied into
                    // PolClaimId_Selected, is MisparHatza.
                    radMcElem.DisplayMember = "polnumber";
                    radMcElem.ValueMember = "MisparHatza";

                    // Headers are set by column position 1 to 7 with column 0 hidden, so this
                    // depends on the property order of ElemPolDetails.
                    radMcElem.EditorControl.Columns[1].HeaderText = "מתאריך";
                    radMcElem.EditorControl.Columns[2].HeaderText = "מבוטח";
                    radMcElem.EditorControl.Columns[3].HeaderText = "חברה";
                    radMcElem.EditorControl.Columns[4].HeaderText = "ענף";
                    radMcElem.EditorControl.Columns[5].HeaderText = "פוליסה";
                    radMcElem.EditorControl.Columns[6].HeaderText = "רשוי";
                    radMcElem.EditorControl.Columns[7].HeaderText = "יצרן";
                    radMcElem.EditorControl.Columns[0].IsVisible = false;

                    radMcElem.AutoSizeDropDownToBestFit = true;


                    radMcElem.AutoFilter = true;
                    // Both descriptors start with an empty value and are joined by Or. With
                    // AutoFilter on, the combo fills typed text into them, so a row stays visible
                    // when either numcar or polnumber contains that text.
                    CompositeFilterDescriptor firstCompositeFilter = new CompositeFilterDescriptor();
                    FilterDescriptor firstDescriptorName = new FilterDescriptor("numcar", FilterOperator.Contains, "");
                    FilterDescriptor secondDescriptorName = new FilterDescriptor("polnumber", FilterOperator.Contains, "");

                    firstCompositeFilter.FilterDescriptors.Add(firstDescriptorName);
                    firstCompositeFilter.FilterDescriptors.Add(secondDescriptorName);
                    firstCompositeFilter.LogicalOperator = FilterLogicalOperator.Or;

                    this.radMcElem.EditorControl.FilterDescriptors.Add(firstCompositeFilter);
                }


            }));
        }

     

        /// <summary>
        /// Same pattern as elmPolLoad for life policies: only the life combo is enabled, an empty
        /// result clears the record id and text, and otherwise MISPAR_POLISA_O_HESHBON is shown
        /// with ID as the value.
        /// </summary>
        private async void LifePolLoad()
        {

            radMcLife.Enabled = true;
            radMcClaim.Enabled = false;
            radMcElem.Enabled = false;
            string clientId = clientIdTxt.Text;

          
            ServiceAuth serviceAuth = new ServiceAuth();

            List<LifePolDetails> lifeJson = await serviceAuth.GetLifePolAsync(clientId);
            radMcElem.BeginInvoke(new Action(() =>
            {
                radMcLife.DataSource = lifeJson;
                radMcLife.EditorControl.TableElement.Font = new Font("Microsoft Sans Serif", 10);
                if (lifeJson.Count == 0)
                {
                    PolClaimId_Selected.BeginInvoke(new MethodInvoker(() => PolClaimId_Selected.Text = ""));
                    radMcLife.BeginInvoke(new MethodInvoker(() => radMcLife.Text = ""));
                }
                else
                {
                    radMcLife.DisplayMember = "MISPAR_POLISA_O_HESHBON";
                    radMcLife.ValueMember = "ID";
                    radMcLife.AutoSizeDropDownToBestFit = true;

                    // Headers go by position 1 to 6 with column 0 hidden, relying on the property
                    // order of LifePolDetails.
                    radMcLife.EditorControl.Columns[1].HeaderText = "מבוטח";
                    radMcLife.EditorControl.Columns[2].HeaderText = "פוליסה";
                    radMcLife.EditorControl.Columns[3].HeaderText = "מתאריך";
                    radMcLife.EditorControl.Columns[4].HeaderText = "חברה";
                    radMcLife.EditorControl.Columns[5].HeaderText = "סוג";
                    radMcLife.EditorControl.Columns[6].HeaderText = "מוצר";
                    radMcLife.EditorControl.Columns[0].IsVisible = false;
                    radMcLife.AutoSizeDropDownToBestFit = true;
                    radMcLife.AutoFilter = true;
                    CompositeFilterDescriptor firstCompositeFilter = new CompositeFilterDescriptor();
                    // Typed text filters on the shown policy-or-account field only.
                    FilterDescriptor firstDescriptorName = new FilterDescriptor("MISPAR_POLISA_O_HESHBON", FilterOperator.Contains, "");


                    firstCompositeFilter.FilterDescriptors.Add(firstDescriptorName);

                    firstCompositeFilter.LogicalOperator = FilterLogicalOperator.Or;

                    this.radMcLife.EditorControl.FilterDescriptors.Add(firstCompositeFilter);
                }


            }));


        }

        /// <summary>
        /// Same pattern for claims: only the claim combo is enabled, numclaim is shown and ID
        /// becomes the value. Typing filters rows whose numcar, polnum or numclaim contains the
        /// text.
        /// </summary>
        private async void loadClaims()
        {
            radMcLife.Enabled = false;
            radMcClaim.Enabled = true;
            radMcElem.Enabled = false;
            string clientId = clientIdTxt.Text;

            
            ServiceAuth serviceAuth = new ServiceAuth();
            List<ClaimDetails> claimJson = await serviceAuth.GetClaimPolAsync(clientId);
            radMcElem.BeginInvoke(new Action(() =>
            {
            radMcClaim.DataSource = claimJson;
                radMcClaim.EditorControl.TableElement.Font = new Font("Microsoft Sans Serif", 10);
            if (claimJson.Count == 0)
            {
                PolClaimId_Selected.BeginInvoke(new MethodInvoker(() => PolClaimId_Selected.Text = ""));
                radMcClaim.BeginInvoke(new MethodInvoker(() => radMcClaim.Text = ""));
            }
            else
            {
                radMcClaim.DisplayMember = "numclaim";
                radMcClaim.ValueMember = "ID";

                // Nine headers by position 1 to 9 with column 0 hidden, relying on the property
                // order of ClaimDetails.
                radMcClaim.EditorControl.Columns[1].HeaderText = "תביעה";
                radMcClaim.EditorControl.Columns[2].HeaderText = "מבוטח";
                radMcClaim.EditorControl.Columns[3].HeaderText = "ת.נזק";
                radMcClaim.EditorControl.Columns[4].HeaderText = "רשוי";
                radMcClaim.EditorControl.Columns[5].HeaderText = "ענף";
                radMcClaim.EditorControl.Columns[6].HeaderText = "פוליסה";
                radMcClaim.EditorControl.Columns[7].HeaderText = "חברה";
                radMcClaim.EditorControl.Columns[8].HeaderText = "סוג";
                radMcClaim.EditorControl.Columns[9].HeaderText = "מצב";
                radMcClaim.EditorControl.Columns[0].IsVisible = false;
                radMcClaim.AutoSizeDropDownToBestFit = true;
                radMcClaim.AutoFilter = true;
                CompositeFilterDescriptor firstCompositeFilter = new CompositeFilterDescriptor();
                FilterDescriptor firstDescriptorName = new FilterDescriptor("numcar", FilterOperator.Contains, "");
                FilterDescriptor secondDescriptorName = new FilterDescriptor("polnum", FilterOperator.Contains, "");
                FilterDescriptor thirdDescriptorName = new FilterDescriptor("numclaim", FilterOperator.Contains, "");

                firstCompositeFilter.FilterDescriptors.Add(firstDescriptorName);
                firstCompositeFilter.FilterDescriptors.Add(secondDescriptorName);
                firstCompositeFilter.FilterDescriptors.Add(thirdDescriptorName);

                firstCompositeFilter.LogicalOperator = FilterLogicalOperator.Or;

                this.radMcClaim.EditorControl.FilterDescriptors.Add(firstCompositeFilter);
            }
            }));
        }

        /// <summary>
        /// Choosing the client target disables all three record combos, since no policy or claim is
        /// needed. Each radio's handler acts only for the radio being checked, not the one unchecked.
        /// </summary>
        private void ClientRdo_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (!ClientRdo.IsChecked) return;
            // PolClaimId_Selected keeps the last record id; the save handler ignores it while
            // ClientRdo is checked and sends "0" instead.
            radMcLife.Enabled = false;
            radMcClaim.Enabled = false;
            radMcElem.Enabled = false;
        }

      
        private void elmPolRdo_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Each check sends a fresh request, even when the same client's list was already
            // loaded.
            if (elmPolRdo.IsChecked) elmPolLoad(!AllElmChk.Checked);
        }

        private void lfePolRdo_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (lfePolRdo.IsChecked) LifePolLoad();
        }

        private void claimRdo_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (claimRdo.IsChecked) loadClaims();
        }



        /// <summary>
        /// Only the first item of the current Outlook explorer selection is read, and only a
        /// MailItem fills the form; anything else leaves it empty. Attachments are listed in
        /// Outlook's order, and saveEmailToCmd_Click relies on that to match checked entries back
        /// to attachments by position.
        /// </summary>
        private void RadSaveAttachment_Load(object sender, EventArgs e)
        {

            radGroupBox1.GroupBoxElement.Header.Fill.BackColor = Color.LightBlue;
            radGroupBox2.GroupBoxElement.Header.Fill.BackColor = Color.LightBlue;
            radGroupBox3.GroupBoxElement.Header.Fill.BackColor = Color.LightBlue;
            // Creating the Application object through COM attaches to the running Outlook, whose
            // ActiveExplorer gives the user's current selection.
            Outlook.Application olApplication = new Outlook.Application();
            if (olApplication.ActiveExplorer().Selection.Count > 0)
            {
                // Outlook collections are 1-based, so index 1 is the first selected item.
                object selObject = olApplication.ActiveExplorer().Selection[1];
                if (selObject is Outlook.MailItem)
                {
                    Outlook.MailItem mailItem = (selObject as Outlook.MailItem);

                    string subj = mailItem.Subject;
                    // Double quotes are stripped from the subject; if nothing is left, a fixed
                    // placeholder is shown instead.
                    subjectTxt.Text = subj.Replace("\"", "");
                    if (subjectTxt.Text.Length == 0) { subjectTxt.Text = "ללא נושא"; }
                    radSndrTxt.Text = mailItem.SenderEmailAddress;
                    radToTxt.Text = mailItem.To;
                    // Focus is posted rather than called directly because the form is not yet
                    // shown during Load.
                    clientSearchTxt.BeginInvoke(new MethodInvoker(() => clientSearchTxt.Focus()));

                    Outlook.Attachments oAttachments = mailItem.Attachments;
                    
                    // Runs from 1 to Count because the Attachments collection is 1-based; list
                    // entry k therefore holds attachment k + 1.
                    for (int i = 1; i <= oAttachments.Count; i++)
                    {

                        Outlook.Attachment oAttachment = oAttachments[i];

                        RadCheckedListDataItem item = new RadCheckedListDataItem();
                        // Entries show DisplayName, while the saved file name is built later from
                        // FileName.
                        item.Text = oAttachment.DisplayName;
                        radChckDdlAttchmnts.Items.Add(item);
             

                    }   
                    radChckDdlAttchmnts.ListElement.Font = new Font("Microsoft Sans Serif", 10);
                    // When the index changes, this runs searchByDrpdn_SelectedIndexChanged, which
                    // clears the search box and turns on name search for clients.
                    searchByDrpdn.SelectedIndex = 0;
                    clientSearchTxt.BeginInvoke(new MethodInvoker(() => clientSearchTxt.Focus()));
                }

              
            }
           
        }


        /// <summary>
        /// Loads the selected client's folders into cboFldrs. The combo is enabled before the
        /// empty-id check, and an empty id shows a message without any request. An empty result
        /// puts the default folder text back. Otherwise column 0 gets a header and a width of 140,
        /// and typed text filters on FolderName.
        /// </summary>
        private async void ClientFoldersLoad()
        {
            cboFldrs.Enabled = true;
            string clientId = clientIdTxt.Text;
            if(clientId == "" || clientId == null )
            {
                MessageBox.Show("לא נבחר לקוח");
                return;
            }
            ServiceAuth serviceAuth = new ServiceAuth();
            List<ClientFolders> listFldrs = await serviceAuth.GetClientFoldersAsync(clientId);
            cboFldrs.BeginInvoke(new Action(() =>
            {
                cboFldrs.DataSource = listFldrs;
                cboFldrs.EditorControl.TableElement.Font = new Font("Microsoft Sans Serif", 10);
                if (listFldrs.Count == 0)
                {
                 cboFldrs.BeginInvoke(new MethodInvoker(() => cboFldrs.Text = "מייל"));
                }
                else
                {
                   
                    cboFldrs.EditorControl.Columns[0].HeaderText = "תיקייה";
                    cboFldrs.EditorControl.Columns[0].Width = 140; 
                    cboFldrs.AutoFilter = true;
                    CompositeFilterDescriptor firstCompositeFilter = new CompositeFilterDescriptor();
                    FilterDescriptor firstDescriptorName = new FilterDescriptor("FolderName", FilterOperator.Contains, "");

                    firstCompositeFilter.FilterDescriptors.Add(firstDescriptorName);

                    this.cboFldrs.EditorControl.FilterDescriptors.Add(firstCompositeFilter);
                }
          

            }));
        }
        /// <summary>
        /// Saves each checked attachment to a temp folder, uploads it and deletes the temp copy. It
        /// requires a client id and number and, unless ClientRdo is checked, a record id. Outlook's
        /// selection is read again at click time, so the checklist positions are matched against
        /// whatever item is selected then, not the one read in Load.
        /// </summary>
        private async void saveEmailToCmd_Click(object sender, EventArgs e)
        {
            string clientid = clientIdTxt.Text;
            string clientnum = clientNumTxt.Text;
            // Both hidden boxes are filled only by dataGridClients_Click, so this message means no
            // client row has been clicked yet.
            if (clientid.Length == 0 || clientnum.Length == 0)
            {
                MessageBox.Show("לא נבחר לקוח לשמירת הודעה", "מגדלור מערכות");
                return;
            }
            string myHatza = PolClaimId_Selected.Text;
            // For policy or claim targets, the id comes from the combo handlers; typed text that
            // matches no row leaves it empty or at an earlier choice.
            if (!ClientRdo.IsChecked && myHatza.Length == 0)
            {
                MessageBox.Show("לא נבחר פוליסה/תביעה לאן לשמור", "מגדלור מערכות");
                return;
            }


            Outlook.Application oApp = new Outlook.Application();

            if (oApp.ActiveExplorer().Selection.Count > 0)
            {
                object selObject = oApp.ActiveExplorer().Selection[1];
                // The temp folder is Global.OutlookPath("Attachments") with a trailing separator.
                // It is created here if missing, and every file path below is built by string
                // concatenation onto it.
                string tempDir = Global.OutlookPath("Attachments") + System.IO.Path.DirectorySeparatorChar;
                if (selObject is Outlook.MailItem)
                {
                    Outlook.MailItem mailItem = (selObject as Outlook.MailItem);
                    Directory.CreateDirectory(tempDir);
                    Outlook.Attachments oAttachments = mailItem.Attachments;
                    // With nothing checked, the else branch below shows a message and focuses the
                    // list without touching Outlook files.
                    int selectedFiles = radChckDdlAttchmnts.CheckedItems.Count;
               

                    if (selectedFiles > 0)
                    {
                        // The waiting indicator is shown once before the loop and hidden on every
                        // exit path below, whether the loop finishes or returns early.
                        this.pictureLoad.BeginInvoke(new Action(() =>
                        {
                            this.pictureLoad.Visible = true;
                            this.pictureLoad.StartWaiting();
                        }));
                        // Each checked entry scans all attachments, but only the one whose 1-based
                        // index is one more than the entry's list index is saved and uploaded.
                        foreach (var checkedItem in radChckDdlAttchmnts.CheckedItems)
                        {
                            for (int i = 1; i <= oAttachments.Count; i++)
                            {
                                Microsoft.Office.Interop.Outlook.Attachment oAttachment = oAttachments[i];
                                // An attachment is uploaded only when it is the one listed at the
                                // checked item's place, since the list holds the attachments in
                                // their order, by DisplayName, which may differ from FileName.
                                if (radChckDdlAttchmnts.Items.IndexOf(checkedItem) == i - 1)
                                {
                                    // Example: FileName "Report v2.final.PDF" gives extFile "pdf"
                                    // and attchFile[0] "Report v2". The regex strips only a
                                    // trailing run of characters outside digits, Latin and Hebrew
                                    // letters, so nothing is removed here. RemoveCharsString
                                    // leaves the space, and as the third attachment the file
                                    // becomes "Report v2_3.pdf". A name with no dot, such as
                                    // "README", yields "README_1.readme" as the first attachment.
                                    string extFile = oAttachment.FileName.Split('.').Last().ToLower();
                                    string[] attchFile = oAttachment.FileName.Split('.');
                                    string attchFileName = attchFile[0];
                                    string pureAttchName = Regex.Replace(attchFileName, @"[^0-9a-zA-Zא-ת]+$", "");
                                    pureAttchName = RemoveCharsString(pureAttchName);
                                    
                                    // The _i suffix keeps two attachments with the same cleaned
                                    // name from writing to the same temp file.
                                    string fileNamePath = tempDir + pureAttchName + "_" + i.ToString() + "." + extFile;

                                    try
                                    {
                                        // A path that resolves outside the temp folder is reported
                                        // like a save failure and stops the loop. Attachments
                                        // already uploaded in this click stay uploaded.
                                        if (!IsPathInsideFolder(fileNamePath, tempDir))
                                        {
                                            throw new IOException();
                                        }
                                        oAttachment.SaveAsFile(fileNamePath);
                                    }
                                    catch (Exception)
                                    {
                                        MessageBox.Show("בעיה בשמירת קובץ " + oAttachment.FileName + " לנתיב " + tempDir);
                                        this.pictureLoad.BeginInvoke(new Action(() =>
                                        {
                                            this.pictureLoad.Visible = false;
                                            this.pictureLoad.StopWaiting();
                                        }));
                                        return;
                                    }
                                    // For the client target, kind "2", record id "0" and an empty
                                    // record number are sent. For record targets, kind is "0", "1"
                                    // or "3" depending on the checked radio, with the id from
                                    // PolClaimId_Selected and the number taken from that combo's
                                    // text.
                                    UploadToAzure uploadToAzure = new UploadToAzure();
                                    try
                                    {
                                        if (ClientRdo.IsChecked)
                                        {
                                            await uploadToAzure.UploadEmailAsync(fileNamePath, clientnum, clientid, extFile, "2", "0", "", pureAttchName,commentsTxt.Text, fldrNameTxt.Text);
                                        }
                                        else
                                        {
                                            string kind ="0";
                                            string polNumber = radMcElem.Text;
                                            if (lfePolRdo.IsChecked)
                                            {
                                                kind = "1";
                                                polNumber = radMcLife.Text;
                                            }
                                            if (claimRdo.IsChecked)
                                            {
                                                kind = "3";
                                                polNumber = radMcClaim.Text;
                                            }
                                            // Only the text before the first colon is kept, so
                                            // "12345:A" sends "12345"; text with no colon is sent
                                            // whole.
                                            string[] polnumberSplt = polNumber.Split(':');
                                            string polnum = polNumber;
                                            if (polnumberSplt.Length > 1)
                                            {
                                                polnum = polnumberSplt[0];
                                            }
                                            // The folder comes from the free-text folder box, as in
                                            // the client-only branch.
                                            await uploadToAzure.UploadEmailAsync(fileNamePath, clientnum, clientid, extFile, kind, myHatza, polnum, pureAttchName, commentsTxt.Text, fldrNameTxt.Text);
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        // Shows the exception message with its inner exception,
                                        // then stops, leaving later checked attachments
                                        // unprocessed.
                                        MessageBox.Show(ex.Message + " " + ex.InnerException?.ToString(), "מגדלור מערכות");
                                        this.pictureLoad.BeginInvoke(new Action(() =>
                                        {
                                            this.pictureLoad.Visible = false;
                                            this.pictureLoad.StopWaiting();
                                        }));
                                        return;
                                    }


                                    // The temp copy is deleted only after its upload returns
                                    // without an exception.
                                    if (File.Exists(fileNamePath))
                                    {
                                        // If file found, delete it    
                                        File.Delete(fileNamePath);
                                    }

                                }

                            }

                        }
                        this.pictureLoad.BeginInvoke(new Action(() =>
                        {
                            this.pictureLoad.Visible = false;
                            this.pictureLoad.StopWaiting();
                        }));
                        // Shown only when every checked attachment went through without an early
                        // return.
                        MessageBox.Show("קבצים שנבחרו נשמרו בהצלחה", "מגדלור מערכות");
                    }

                    else
                    {
                        MessageBox.Show("לא נבחרו קבצים לשמירה", "מגדלור מערכות");
                        radChckDdlAttchmnts.Focus();
                    }

                }
                if (selObject is Outlook.Attachment)
                {
                    Outlook.Attachment attachment = (selObject as Outlook.Attachment);
                    string fileAttchName = attachment.FileName;
                    string tempMsgFile = Path.Combine(tempDir, Path.GetFileName(fileAttchName));
                    if (IsPathInsideFolder(tempMsgFile, tempDir))
                    {
                        attachment.SaveAsFile(tempMsgFile);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the selected row's MisparHatza into PolClaimId_Selected, using "0" when the cell
        /// value is null. Text that selects no row leaves the previous id in place.
        /// </summary>
        private void radMcElem_SelectedValueChanged(object sender, EventArgs e)
        {       
            GridViewDataRowInfo row = radMcElem.SelectedItem as GridViewDataRowInfo;
            if (row != null && row.Cells.Count > 0)
            {
                string idVal = (row.Cells["MisparHatza"].Value)?.ToString() ?? "0";
                PolClaimId_Selected.BeginInvoke(new MethodInvoker(() => PolClaimId_Selected.Text = idVal));
            }
        }

     
        /// <summary>
        /// Same as the elementary handler, but reads the life row's ID cell.
        /// </summary>
        private void radMcLife_SelectedValueChanged(object sender, EventArgs e)
        {
            GridViewDataRowInfo row = radMcLife.SelectedItem as GridViewDataRowInfo;
            if (row != null && row.Cells.Count > 0)
            {
                string idVal = (row.Cells["ID"].Value)?.ToString() ?? "0";
                PolClaimId_Selected.BeginInvoke(new MethodInvoker(() => PolClaimId_Selected.Text = idVal));
            }
        }

        /// <summary>
        /// Same again for claims, reading the ID cell.
        /// </summary>
        private void radMcClaim_SelectedValueChanged(object sender, EventArgs e)
        {
            GridViewDataRowInfo row = radMcClaim.SelectedItem as GridViewDataRowInfo;
            if (row != null && row.Cells.Count > 0)
            {
                string idVal = (row.Cells["ID"].Value)?.ToString() ?? "0";
                PolClaimId_Selected.BeginInvoke(new MethodInvoker(() => PolClaimId_Selected.Text = idVal));
            }
        }

        /// <summary>
        /// While the elementary radio is checked, ticking "all" reloads elementary policies with
        /// activePol false; unticking reloads them with true.
        /// </summary>
        private void AllElmChk_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // With another target radio checked, the box state is only stored and is read by the
            // next elementary load.
            if (!elmPolRdo.IsChecked) return;
            if (AllElmChk.Checked) elmPolLoad(false);
            else elmPolLoad(true);
        
        }

        /// <summary>
        /// Switching the search type clears the search box without running a search, since KeyUp is
        /// not raised. Only the name search keeps the clients-or-contacts group enabled, and it
        /// resets that group to clients. The two email entries prefill the box with the mail's
        /// sender or recipients when StringExt.IsValidEmail accepts them, and otherwise show a
        /// message.
        /// </summary>
        private void searchByDrpdn_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            int searchBy = searchByDrpdn.SelectedIndex;
            clientSearchTxt.Text = "";
            if (searchBy == 0)
            {
                clntRdo.IsChecked = true;
                radGroupBox1.Enabled = true;
            }
            else
            {
                radGroupBox1.Enabled = false;
            }
            if (searchBy == 3 && radSndrTxt.Text.Length > 0)
            {
                if (StringExt.IsValidEmail(radSndrTxt.Text))
                {
                    clientSearchTxt.Text = radSndrTxt.Text;
                }
                else
                {
                    MessageBox.Show("מייל לא תקין לחיפוש");
                }
            }
            if (searchBy == 4 && radToTxt.Text.Length > 0)
            {
                if (StringExt.IsValidEmail(radToTxt.Text))
                {
                    clientSearchTxt.Text = radToTxt.Text;
                }
                else
                {
                    MessageBox.Show("מייל לא תקין לחיפוש");
                }
            }
        }
        /// <summary>
        /// Both paths are resolved to full form, so segments such as ".." are applied before
        /// comparing. The folder is forced to end with a separator, so a sibling like
        /// "Attachments2" does not count as inside "Attachments". Example: folder
        /// "C:\T\Attachments" and path "C:\T\Attachments\..\x.pdf" resolve to "C:\T\Attachments\"
        /// and "C:\T\x.pdf", giving false. The comparison ignores case.
        /// </summary>
        private static bool IsPathInsideFolder(string path, string folder)
        {
            string fullFolder = Path.GetFullPath(folder);
            if (!fullFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                fullFolder += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Removes every occurrence of each listed character. Spaces, underscores, brackets, double
        /// quotes and letters are kept, so "a(b)-c d" becomes "abc d".
        /// </summary>
        private string RemoveCharsString(string str)
        {
            string[] charsToRemove = new string[] { "@", ",", ".", ";", "'", "!", "#", "$", "%", "^", "&", "*", "(", ")", "?", "<", ">", "+", "-", "/", "=", "`", "~", "\\", ":" };
            foreach (var c in charsToRemove)
            {
                str = str.Replace(c, string.Empty);
            }
            return str;
        }
        /// <summary>
        /// Runs the search type chosen in searchByDrpdn after the same login check as the key
        /// search. Every type needs at least 2 characters in the search box, even the email types,
        /// which search by the sender or recipient box instead of the typed text. An empty result
        /// leaves the grid unchanged.
        /// </summary>
        private async void radSearchBttn_Click(object sender, EventArgs e)
        {
            string valName = clientSearchTxt.Text;
            if (Global.AccessToken == null || Global.AccessToken.Length < 100)
            {
                RadLogin login = new RadLogin();
                login.loadLoginFromSettings();
                if (Global.AccessToken == null || Global.AccessToken.Length < 100)
                {
                    MessageBox.Show("נדרש קודם להתחבר", "מגדלור מערכות");
                    return;
                }
            }
            if (valName.Length >= 2 && Global.AccessToken != null)
            {
                string clientContact = "0|1|0";
                int searchBy = searchByDrpdn.SelectedIndex;
              
                ServiceAuth serviceAuth = new ServiceAuth();
                switch (searchBy)
                {
                    // Name search as in clientSearchTxt_KeyUp, but without the check that the text
                    // is unchanged when the reply arrives.
                    case 0:
                        if (cntctRdo.IsChecked)
                        {
                            clientContact = "1|1|0";
                        }
                        List<ClientDetails> clntJson = await serviceAuth.GetZenranorClientsAsync(valName, clientContact);

                        this.dataGridClients.BeginInvoke(new Action(() =>
                        {
                            if (clntJson.Count > 0)
                            {
                                this.dataGridClients.DataSource = clntJson;

                                this.dataGridClients.Columns["Id"].IsVisible = false;
                                this.dataGridClients.Columns["ClientNum"].IsVisible = false;

                            }
                        }));
                        break;
                    // The id and numcar searches never read the contact radio, so they always send
                    // "0|1|0".
                    case 1:
                        List<ClientDetails> clntJsonIdNum = await serviceAuth.GetZenranorClientsIdnumAsync(valName, clientContact);
                        this.dataGridClients.BeginInvoke(new Action(() =>
                        {
                            if (clntJsonIdNum.Count > 0)
                            {
                                this.dataGridClients.DataSource = clntJsonIdNum;

                                this.dataGridClients.Columns["Id"].IsVisible = false;
                                this.dataGridClients.Columns["ClientNum"].IsVisible = false;
                            }
                        }));
                        break;
                    case 2:
                        List<ClientDetails> clntJsonNumCar = await serviceAuth.GetZenranorClientsNumcarAsync(valName, clientContact);
                        this.dataGridClients.BeginInvoke(new Action(() =>
                        {
                            if (clntJsonNumCar.Count > 0)
                            {
                                this.dataGridClients.DataSource = clntJsonNumCar;

                                this.dataGridClients.Columns["Id"].IsVisible = false;
                                this.dataGridClients.Columns["ClientNum"].IsVisible = false;

                            }
                        }));
                        break;
                    // Sends the sender box content with "2|1|0", and only when it passes
                    // StringExt.IsValidEmail.
                    case 3:
                        if (radSndrTxt.Text.Length > 0 && StringExt.IsValidEmail(radSndrTxt.Text))
                        {
                            List<ClientDetails> clntJsonEmailSnd = await serviceAuth.GetZenranorClientsEmailAsync(radSndrTxt.Text, "2|1|0");
                            this.dataGridClients.BeginInvoke(new Action(() =>
                            {
                                if (clntJsonEmailSnd.Count > 0)
                                {
                                    this.dataGridClients.DataSource = clntJsonEmailSnd;

                                    this.dataGridClients.Columns["Id"].IsVisible = false;
                                    this.dataGridClients.Columns["ClientNum"].IsVisible = false;

                                }
                            }));
                        }
                        else
                        {
                            MessageBox.Show("מייל לא תקין לחיפוש");
                        }
                        break;
                    // Same as the sender case, using the recipient box.
                    case 4:
                        if (radToTxt.Text.Length > 0 && StringExt.IsValidEmail(radToTxt.Text))
                        {
                            List<ClientDetails> clntJsonEmailTo = await serviceAuth.GetZenranorClientsEmailAsync(radToTxt.Text, "2|1|0");
                            this.dataGridClients.BeginInvoke(new Action(() =>
                            {
                                if (clntJsonEmailTo.Count > 0)
                                {
                                    this.dataGridClients.DataSource = clntJsonEmailTo;

                                    this.dataGridClients.Columns["Id"].IsVisible = false;
                                    this.dataGridClients.Columns["ClientNum"].IsVisible = false;

                                }
                            }));
                        }
                        else
                        {
                            MessageBox.Show("מייל לא תקין לחיפוש");
                        }
                        break;

                }

            }
        }

        /// <summary>
        /// Mirrors radMcClaim_SelectedValueChanged, so typing that moves the selection also updates
        /// the record id.
        /// </summary>
        private void radMcClaim_TextChanged(object sender, EventArgs e)
        {
            GridViewDataRowInfo row = radMcClaim.SelectedItem as GridViewDataRowInfo;
            if (row !=null && row.Cells.Count> 0)
            {
                string idVal = (row.Cells["ID"].Value)?.ToString() ?? "0";
                PolClaimId_Selected.BeginInvoke(new MethodInvoker(() => PolClaimId_Selected.Text = idVal));
            }
           
        }

        /// <summary>
        /// Mirrors radMcLife_SelectedValueChanged for typed text.
        /// </summary>
        private void radMcLife_TextChanged(object sender, EventArgs e)
        {
            GridViewDataRowInfo row = radMcLife.SelectedItem as GridViewDataRowInfo;
            if (row !=null && row.Cells.Count> 0)
            {
                string idVal = (row.Cells["ID"].Value)?.ToString() ?? "0";
                PolClaimId_Selected.BeginInvoke(new MethodInvoker(() => PolClaimId_Selected.Text = idVal));
            }
        }

        /// <summary>
        /// Mirrors radMcElem_SelectedValueChanged for typed text.
        /// </summary>
        private void radMcElem_TextChanged(object sender, EventArgs e)
        {
            GridViewDataRowInfo row = radMcElem.SelectedItem as GridViewDataRowInfo;
            if (row != null && row.Cells.Count > 0)
            {
                string idVal = (row.Cells["MisparHatza"].Value)?.ToString() ?? "0";
                PolClaimId_Selected.BeginInvoke(new MethodInvoker(() => PolClaimId_Selected.Text = idVal));
            }
        }

        /// <summary>
        /// Shows the session's clicked clients, one per Id, by binding Global.ListClients itself.
        /// The rows carry Id and ClientNum like search results, so clicking one works the same way.
        /// An empty history leaves the grid unchanged.
        /// </summary>
        private void HistoryClientsBtn_Click(object sender, EventArgs e)
        {
            List<ClientDetails> clntJson = Global.ListClients;
            this.dataGridClients.BeginInvoke(new Action(() =>
            {
                if (clntJson.Count > 0)
                {
                    this.dataGridClients.DataSource = clntJson;
                    this.dataGridClients.Columns["Id"].IsVisible = false;
                    this.dataGridClients.Columns["ClientNum"].IsVisible = false;

                }
            }));
        }

        /// <summary>
        /// The client check runs before either branch, so ticking or unticking with no client
        /// clicked shows a message, and the box keeps its new state. Ticking switches to the folder
        /// combo and loads folders; unticking goes back to the free-text box and resets the combo
        /// text.
        /// </summary>
        private void chckBoxFldrs_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            string clientId = clientIdTxt.Text;
            if (clientId == "" || clientId == null)
            {
                MessageBox.Show("לא נבחר לקוח");
                return;
            }
            if (chckBoxFldrs.Checked)
            {
                cboFldrs.BeginInvoke(new Action(() =>
                {
                    cboFldrs.Enabled = true;
                    fldrNameTxt.Enabled = false;
                }));

                ClientFoldersLoad();
            }
            else
            {
                cboFldrs.BeginInvoke(new Action(() =>
                {
                    fldrNameTxt.Enabled = true;
                    cboFldrs.Enabled = false;
                    cboFldrs.Text = "מייל";
                }));
            }
        }

        private void cboFldrs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a folder copies its name into the free-text box, which is what a save sends.
            fldrNameTxt.Text = cboFldrs.Text;
        }
    }
}
