/*
 * Lets the user file the mail item selected in Outlook under a client, and optionally under one of
 * that client's elementary policies, life policies or claims, by uploading it as a .msg file with
 * a subject, comments and folder name. A search, run from a key-up in clientSearchTxt or from the
 * search button in the mode chosen in searchByDrpdn, fills dataGridClients. Clicking a row stores
 * the client's Id and ClientNum in hidden text boxes and reloads the list for whichever target
 * radio is checked. Picking a row in that list writes its key into the hidden PolClaimId_Selected.
 * saveEmailToCmd_Click reads these hidden boxes, checks them, saves the Outlook item to a temp
 * file and passes it to UploadToAzure. Every lookup awaits a ServiceAuth call and then updates the
 * controls through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DrareZa.Model;
using DrareZa.Properties;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using MessageBox = System.Windows.Forms.MessageBox;

namespace DrareZa
{
    public partial class RadSaveEmail : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// InitializeComponent builds the controls and attaches every event handler below, so
        /// nothing here fires before it has run.
        /// </summary>
        public RadSaveEmail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Live search as the user types, used only in the client-name mode; the other search modes
        /// run only from radSearchBttn_Click.
        /// </summary>
        private async void clientSearchTxt_KeyUp(object sender, KeyEventArgs e)
        {
            int searchBy = searchByDrpdn.SelectedIndex;
            if (searchBy==0)
            { 
            string valName = clientSearchTxt.Text;
            string accessToken = Global.AccessToken;
            // A token shorter than 100 characters is treated as missing. One attempt is made to
            // reload it from saved settings through RadLogin, and Global.AccessToken is read again
            // afterwards.
            if (accessToken == null || accessToken.Length < 100)
            {
                RadLogin login = new RadLogin();
                login.loadLoginFromSettings();
                accessToken = Global.AccessToken;
                    if (accessToken == null || accessToken.Length < 100)
                    {
                        MessageBox.Show("נדרש קודם להתחבר", "מערכת דוגמה");
                        return;
                    }
                }
            // With fewer than two characters nothing is queried, so the grid keeps whatever it
            // already shows.
            if (valName.Length >= 2)
            {
                if (accessToken != null)
                {
                    // The second argument to the client lookup is "0|1|0" by default and becomes
                    // "1|1|0" when the contacts radio is checked. The email searches pass "2|1|0"
                    // instead.
                    string clientContact = "0|1|0";
                    if (cntctRdo.IsChecked)
                    {
                        clientContact = "1|1|0";
                    }


                    var serviceAuth = new ServiceAuth();
                    var clntJson = await serviceAuth.GetZenranorClientsAsync(valName, clientContact);

                    
                    dataGridClients.BeginInvoke((Action)(() =>
                    {
                        // When nothing is found, or the text has changed since, the grid keeps its
                        // previous results rather than being cleared.
                        if (clntJson.Count > 0 && valName == clientSearchTxt.Text)
                        {
                            // Binding replaces the grid's rows. Id and ClientNum are hidden, but
                            // they must stay as the first two columns, because
                            // dataGridClients_Click reads them by position as Cells[0] and
                            // Cells[1].
                            dataGridClients.DataSource = clntJson; // RadGridView  
                            dataGridClients.Columns["Id"].IsVisible = false;
                                dataGridClients.Columns["ClientNum"].IsVisible = false;
                        }
                    }));
                }
            }
            }
    }
        /// <summary>
        /// Loads the selected client's elementary policies into radMcElem. activePol is passed as
        /// the inverse of AllElmChk, so with "all" unchecked the value is true. Only this combo is
        /// left enabled, so only its list can be chosen from.
        /// </summary>
        private async void elmPolLoad(bool activePol)
        {
            radMcLife.Enabled = false;
            radMcClaim.Enabled = false;
            radMcElem.Enabled = true;
            // The client key comes from the hidden clientIdTxt, which is filled by
            // dataGridClients_Click. Before any row has been clicked it is empty and is sent as an
            // empty string.
            string clientId = clientIdTxt.Text;

            var serviceAuth = new ServiceAuth();
            var elemJson = await serviceAuth.GetElemPolAsync(clientId, activePol);

            
                radMcElem.BeginInvoke((Action)(() =>
            {
                this.radMcElem.EditorControl.TableElement.Font = new Font("Microsoft Sans Serif", 10f);
                radMcElem.DataSource = elemJson;

                // On an empty result the stored selection key and the combo text are both cleared.
                // This keeps a policy chosen for an earlier client from being used in a save for
                // the new one.
                if (elemJson.Count == 0)
                {
                    PolClaimId_Selected.BeginInvoke((MethodInvoker)(() => PolClaimId_Selected.Text = ""));
                    radMcElem.BeginInvoke((MethodInvoker)(() => radMcElem.Text = ""));
                }
                else
                {
                    // The combo shows polnumber, and its value is MisparHatza, which
                    // radMcElem_SelectedValueChanged copies into PolClaimId_Selected.
                    radMcElem.DisplayMember = "polnumber";
                    radMcElem.ValueMember = "MisparHatza";
                    // Headers are set by position, so this relies on the service returning the
                    // columns in a fixed order, with column 0 being the hidden one.
                    this.radMcElem.EditorControl.Columns[1].HeaderText = "מתאריך";
                    this.radMcElem.EditorControl.Columns[2].HeaderText = "מבוטח";
                    this.radMcElem.EditorControl.Columns[3].HeaderText = "חברה";
                    this.radMcElem.EditorControl.Columns[4].HeaderText = "ענף";
                    this.radMcElem.EditorControl.Columns[5].HeaderText = "פוליסה";
                    this.radMcElem.EditorControl.Columns[6].HeaderText = "רשוי";
                    this.radMcElem.EditorControl.Columns[7].HeaderText = "יצרן";

                    radMcElem.EditorControl.Columns[0].IsVisible = false;
                    radMcElem.AutoSizeDropDownToBestFit = true;
                    radMcElem.AutoFilter = true;
                    // The two Contains descriptors start with empty values and are OR-ed together.
                    // With AutoFilter on, the typed text can then match either numcar or
                    // polnumber, so a car registration finds its policy as well.
                    CompositeFilterDescriptor compositeFilter = new CompositeFilterDescriptor();
                    FilterDescriptor descriptor = new FilterDescriptor("numcar", FilterOperator.Contains, "");
                    FilterDescriptor descriptor2 = new FilterDescriptor("polnumber", FilterOperator.Contains, "");
                    compositeFilter.FilterDescriptors.Add(descriptor);
                    compositeFilter.FilterDescriptors.Add(descriptor2);
                    compositeFilter.LogicalOperator = FilterLogicalOperator.Or;
                    radMcElem.EditorControl.FilterDescriptors.Add(compositeFilter);
                }

            }));
        }
        /// <summary>
        /// Loads the selected client's life policies into radMcLife and disables the other two
        /// combos. Its structure matches elmPolLoad, but it uses different column names, and ID is
        /// the value that gets saved.
        /// </summary>
        private async void LifePolLoad()
        {
            radMcLife.Enabled = true;
            radMcClaim.Enabled = false;
            radMcElem.Enabled = false;
            string clientId = clientIdTxt.Text;

            var serviceAuth = new ServiceAuth();
            var lifeJson = await serviceAuth.GetLifePolAsync(clientId);

            
                radMcElem.BeginInvoke((Action)(() =>
            {
                radMcLife.DataSource = lifeJson;
                this.radMcLife.EditorControl.TableElement.Font = new Font("Microsoft Sans Serif", 10f);

                if (lifeJson.Count == 0)
                {
                    PolClaimId_Selected.BeginInvoke((MethodInvoker)(() => PolClaimId_Selected.Text = ""));
                    radMcLife.BeginInvoke((MethodInvoker)(() => radMcLife.Text = ""));
                }
                else
                {
                    // MISPAR_POLISA_O_HESHBON is both the display text and the only filtered
                    // field. ID is the value that radMcLife_SelectedValueChanged stores in
                    // PolClaimId_Selected.
                    radMcLife.DisplayMember = "MISPAR_POLISA_O_HESHBON";
                    radMcLife.ValueMember = "ID";
                    radMcLife.AutoSizeDropDownToBestFit = true;
                    this.radMcLife.EditorControl.Columns[1].HeaderText = "מבוטח";
                    this.radMcLife.EditorControl.Columns[2].HeaderText = "פוליסה";
                    this.radMcLife.EditorControl.Columns[3].HeaderText = "מתאריך";
                    this.radMcLife.EditorControl.Columns[4].HeaderText = "חברה";
                    this.radMcLife.EditorControl.Columns[5].HeaderText = "סוג";
                    this.radMcLife.EditorControl.Columns[6].HeaderText = "מוצר";
                    radMcLife.EditorControl.Columns[0].IsVisible = false;
                    radMcLife.AutoSizeDropDownToBestFit = true;
                    radMcLife.AutoFilter = true;
                    CompositeFilterDescriptor compositeFilter = new CompositeFilterDescriptor();
                    FilterDescriptor descriptor = new FilterDescriptor("MISPAR_POLISA_O_HESHBON", FilterOperator.Contains, "");
                    compositeFilter.FilterDescriptors.Add(descriptor);
                    compositeFilter.LogicalOperator = FilterLogicalOperator.Or;
                    radMcLife.EditorControl.FilterDescriptors.Add(compositeFilter);
                }
            }));
        }

        /// <summary>
        /// Loads the selected client's claims into radMcClaim and leaves only that combo enabled.
        /// The display member is numclaim and the saved value is ID.
        /// </summary>
        private async void loadClaims()
        {
            radMcLife.Enabled = false;
            radMcClaim.Enabled = true;
            radMcElem.Enabled = false;
            string clientId = clientIdTxt.Text;

            var serviceAuth = new ServiceAuth();
            var claimJson = await serviceAuth.GetClaimPolAsync(clientId);

            radMcElem.BeginInvoke((Action)(() =>
            {
                radMcClaim.DataSource = claimJson;
                this.radMcClaim.EditorControl.TableElement.Font = new Font("Microsoft Sans Serif", 10f);

                if (claimJson.Count == 0)
                {
                    PolClaimId_Selected.BeginInvoke((MethodInvoker)(() => PolClaimId_Selected.Text = ""));
                    radMcClaim.BeginInvoke((MethodInvoker)(() => radMcClaim.Text = ""));
                }
                else
                {
                    radMcClaim.DisplayMember = "numclaim";
                    radMcClaim.ValueMember = "ID";

                this.radMcClaim.EditorControl.Columns[1].HeaderText = "תביעה";
                this.radMcClaim.EditorControl.Columns[2].HeaderText = "מבוטח";
                this.radMcClaim.EditorControl.Columns[3].HeaderText = "ת.נזק";
                this.radMcClaim.EditorControl.Columns[4].HeaderText = "רשוי";
                this.radMcClaim.EditorControl.Columns[5].HeaderText = "ענף";
                this.radMcClaim.EditorControl.Columns[6].HeaderText = "פוליסה";
                this.radMcClaim.EditorControl.Columns[7].HeaderText = "חברה";
                this.radMcClaim.EditorControl.Columns[8].HeaderText = "סוג";
                this.radMcClaim.EditorControl.Columns[9].HeaderText = "מצב";
                    radMcClaim.EditorControl.Columns[0].IsVisible = false;
                    radMcClaim.AutoSizeDropDownToBestFit = true;
                    radMcClaim.AutoFilter = true;
                    // Typed text is matched against numcar, polnum or numclaim, because the three
                    // descriptors are OR-ed, so any one of the three fields can locate a claim.
                    CompositeFilterDescriptor compositeFilter = new CompositeFilterDescriptor();
                    FilterDescriptor descriptor = new FilterDescriptor("numcar", FilterOperator.Contains, "");
                    FilterDescriptor descriptor2 = new FilterDescriptor("polnum", FilterOperator.Contains, "");
                    FilterDescriptor descriptor3 = new FilterDescriptor("numclaim", FilterOperator.Contains, "");
                    compositeFilter.FilterDescriptors.Add(descriptor);
                    compositeFilter.FilterDescriptors.Add(descriptor2);
                    compositeFilter.FilterDescriptors.Add(descriptor3);
                    compositeFilter.LogicalOperator = FilterLogicalOperator.Or;
                    radMcClaim.EditorControl.FilterDescriptors.Add(compositeFilter);
                }
            }));
        }

        /// <summary>
        /// Fills cboFldrs with the selected client's folders. Unlike the policy loaders, it stops
        /// with a message when no client has been chosen.
        /// </summary>
        private async void ClientFoldersLoad()
        {
            cboFldrs.Enabled = true;
            string clientId = clientIdTxt.Text;
            if (clientId == "" || clientId == null)
            {
                MessageBox.Show("לא נבחר לקוח");
                return;
            }
            var serviceAuth = new ServiceAuth();
            var listFldrs = await serviceAuth.GetClientFoldersAsync(clientId);


            cboFldrs.BeginInvoke((Action)(() =>
            {
                cboFldrs.DataSource = listFldrs;
                this.cboFldrs.EditorControl.TableElement.Font = new Font("Microsoft Sans Serif", 10f);

                // With no folders, the combo text returns to the same default shown in
                // fldrNameTxt, so the save still has a folder name to use.
                if (listFldrs.Count == 0)
                {
                    cboFldrs.BeginInvoke((MethodInvoker)(() => cboFldrs.Text = "מייל"));
                }
                else
                {
                    // Only column 0 is configured, and the filter is keyed on FolderName, so the
                    // folder list is expected to have FolderName as its first column.
                    this.cboFldrs.EditorControl.Columns[0].HeaderText = "תיקייה";
                    this.cboFldrs.EditorControl.Columns[0].Width = 140;
                    cboFldrs.AutoFilter = true;
                    CompositeFilterDescriptor compositeFilter = new CompositeFilterDescriptor();
                    FilterDescriptor descriptor = new FilterDescriptor("FolderName", FilterOperator.Contains, "");
                    compositeFilter.FilterDescriptors.Add(descriptor);
                    cboFldrs.EditorControl.FilterDescriptors.Add(compositeFilter);
                }
            }));

        }

        /// <summary>
        /// Makes the clicked row the current client: it fills the hidden Id and ClientNum boxes,
        /// shows the name, records the client in the history, and reloads the policy or claim list
        /// for the active target.
        /// </summary>
        private void dataGridClients_Click(object sender, EventArgs e)
        {
            if (dataGridClients.SelectedRows.Count > 0)
            {

                // Cells[0] and Cells[1] are the hidden Id and ClientNum columns set up by the
                // binding code above. Any list bound to this grid has to keep that order.
                clientIdTxt.Text = dataGridClients.CurrentRow.Cells[0].Value.ToString();
                clientNumTxt.Text = dataGridClients.CurrentRow.Cells[1].Value.ToString();
                if (dataGridClients.CurrentCell != null)
                {
                    // The name shown is the text of whichever cell was clicked, and since the
                    // first two columns are hidden, this is one of the visible ones. When
                    // CurrentCell is null the method returns early and does not reload the lists.
                    SaveToClientTxt.Text = dataGridClients.CurrentCell.Text;
                    int id = Convert.ToInt32(dataGridClients.CurrentRow.Cells[0].Value);
                    int clientNum = Convert.ToInt32(dataGridClients.CurrentRow.Cells[1].Value);
                    string clientName = dataGridClients.CurrentCell.Text;
                    try
                    {
                        // A client goes into Global.ListClients only once per Id, so clicking the
                        // same client again adds nothing to the history. Any exception raised
                        // while adding is ignored.
                        var alreadyListed = Global.ListClients.Any(x => x.Id == id);
                        if(!alreadyListed)
                        Global.ListClients.Add(new ClientDetails { Id = id, ClientNum = clientNum, FullName = clientName });
                    }
                    catch (Exception) { }
                }
                else
                {
                    return;
                }
                // Reloads the list only if a policy or claim radio is checked. With the
                // client-only radio checked, the combos stay as they are.
                loadAssociated();

            }
        }
        /// <summary>
        /// The checks are independent, but the target radios share one group, so at most one loader
        /// runs. Unchecking chckBoxFldrs sends the folder choice back to the free-text box, because
        /// the folder list shown belonged to the client chosen before.
        /// </summary>
        private void loadAssociated()
        {
            if (elmPolRdo.IsChecked)
                elmPolLoad(!AllElmChk.Checked);
            if (lfePolRdo.IsChecked)
                LifePolLoad();
            if (claimRdo.IsChecked)
                loadClaims();
            chckBoxFldrs.Checked = false;
        }

        /// <summary>
        /// Saving to the client alone uses no policy or claim, so all three combos are disabled.
        /// Each radio's handler acts only for the radio being checked, not the one unchecked.
        /// </summary>
        private void ClientRdo_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (!ClientRdo.IsChecked) return;
            radMcLife.Enabled = false;
            radMcClaim.Enabled = false;
            radMcElem.Enabled = false;
        }

        /// <summary>
        /// The value passed is inverted, so an unchecked "all" box loads only active policies, in
        /// the same way as loadAssociated and AllElmChk_ToggleStateChanged.
        /// </summary>
        private void elmPolRdo_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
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
        /// Saves the mail currently selected in Outlook and uploads it. The client must be chosen,
        /// the cleaned subject must not be empty, and a policy or claim key is required unless the
        /// client-only radio is checked. Each failure shows a message and stops before anything is
        /// saved.
        /// </summary>
        private async void saveEmailToCmd_Click(object sender, EventArgs e)
        {

            string clientid = clientIdTxt.Text;
            string clientnum = clientNumTxt.Text;
            if (clientid.Length == 0 || clientnum.Length==0)
            {
                MessageBox.Show("לא נבחר לקוח לשמירת הודעה", "מערכת דוגמה");
                return;
            }

            // Removes one trailing run of characters that are not digits, Latin letters or Hebrew
            // letters; apostrophes, pipes, colons and tabs are then removed everywhere. Example:
            // "Re: Invoice!!" loses "!!" and then the colon, which gives "Re Invoice".
            string subject = Regex.Replace(subjectTxt.Text, "[^0-9a-zA-Zא-ת]+$", "");
            subject = subject.Replace("'", "").Replace("|", "").Replace(":", "").Replace("\t", "");
            if (subject.Length == 0)
            {
                MessageBox.Show("חסר נושא להודעת מייל", "מערכת דוגמה");
                return;
            }
            string myHatza = PolClaimId_Selected.Text;
            // PolClaimId_Selected is filled only by the combo handlers and cleared when a list
            // loads empty. The check therefore guarantees that some row was picked, but not that
            // it came from the list shown now.
            if (!ClientRdo.IsChecked && myHatza.Length == 0)
            {
                MessageBox.Show("לא נבחר פוליסה/תביעה לאן לשמור", "מערכת דוגמה");
                return;
            }

            // The spinner is shown and the button disabled only after all the checks, so failed
            // checks leave the form unchanged. Every return below reverses both.
            pictureLoad.BeginInvoke((Action)(() =>
            {
                pictureLoad.Visible = true;
                pictureLoad.StartWaiting();
            }));


            saveEmailToCmd.BeginInvoke((MethodInvoker)(() => saveEmailToCmd.Enabled = false));


            // Talks to the running Outlook through COM interop. The selection is read again here
            // instead of being taken from the form's load, so whatever is selected at click time
            // is what gets saved.
            Microsoft.Office.Interop.Outlook._Application oApp = new Microsoft.Office.Interop.Outlook.ApplicationClass();

            


            // Only the first selected item is saved, and only when it is a MailItem; with no
            // selection or a non-mail item the button comes back and a message says so.
            if (oApp.ActiveExplorer().Selection.Count > 0)
            {
                Object selObject = oApp.ActiveExplorer().Selection[1];
                if (selObject is Microsoft.Office.Interop.Outlook.MailItem)
                {
                    Microsoft.Office.Interop.Outlook.MailItem mailItem = selObject as Microsoft.Office.Interop.Outlook.MailItem;

                    // DateTime.Now.Ticks gives the temp file name, for example
                    // 638000000000000000.msg. This keeps names distinct between saves done one
                    // after another.
                    long time = System.DateTime.Now.Ticks;
                    string fileName = Convert.ToString(time);

                    // The folder is created if needed, because mailItem.SaveAs writes to a path
                    // whose directory must already exist.
                    string tempDir = Global.OutlookPath();
                    System.IO.Directory.CreateDirectory(tempDir);

                    string tempMsgFile = System.IO.Path.Combine(tempDir, fileName + ".msg");
                    try
                    {
                        // The item is written in Outlook's .msg format, and that file is what gets
                        // uploaded. A failure here ends the save with the folder path shown to the
                        // user.
                        mailItem.SaveAs(tempMsgFile, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("בעיה בשמירה לנתיב " + tempDir);
                        saveEmailToCmd.BeginInvoke((MethodInvoker)(() => saveEmailToCmd.Enabled = true));
                        pictureLoad.BeginInvoke((Action)(() =>
                        {
                            pictureLoad.Visible = false;
                            pictureLoad.StopWaiting();
                        }));
                        return; 
                    }
                    UploadToAzure uploadToAzure = new UploadToAzure();
                    string polClaimId = PolClaimId_Selected.Text;

                    // In the client-only branch the subject is shortened to 50 characters, through
                    // the Truncate extension, and the policy arguments are fixed at "2", "0" and
                    // an empty policy number. The policy branch passes the full cleaned subject.
                    string trimSubject = subject.Truncate(50);
                    if (ClientRdo.IsChecked)
                    {
                        try
                        {
                                // Both branches take the folder from fldrNameTxt.
                                await uploadToAzure.UploadEmailAsync(tempMsgFile, clientnum, clientid, "msg", "2", "0", "", trimSubject, commentsTxt.Text, fldrNameTxt.Text);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message+" "+ex.InnerException?.ToString(), "מערכת דוגמה");
                                saveEmailToCmd.BeginInvoke((MethodInvoker)(() => saveEmailToCmd.Enabled = true));
                                pictureLoad.BeginInvoke((Action)(() =>
                                {
                                    pictureLoad.Visible = false;
                                    pictureLoad.StopWaiting();
                                }));
                                return;
                            }
                            finally { System.IO.File.Delete(tempMsgFile); }
                    }
                    else
                    {
                        // The kind code is "0" for elementary, "1" for life and "3" for a claim,
                        // and the client-only call uses "2". The matching combo's text becomes the
                        // policy number.
                        string kind = "0";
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
                        // Only the part before the first colon is kept. For example, "12345:ABC"
                        // becomes "12345", and text without a colon is kept whole.
                        string[] polnumberSplt = polNumber.Split(':');
                        string polnum = polNumber;
                        if (polnumberSplt.Length>1)
                        {
                            polnum = polnumberSplt[0];
                        }
                        try
                        {
                           
                                // The finally below deletes the temp file after both success and
                                // failure. A failure shows the message and then returns, and the
                                // delete still runs.
                                await uploadToAzure.UploadEmailAsync(tempMsgFile, clientnum, clientid, "msg", kind, myHatza, polnum, subject, commentsTxt.Text, fldrNameTxt.Text);
                        }
                        catch(Exception ex)
                        {
                            MessageBox.Show(ex.Message + " " + ex.InnerException?.ToString(), "מערכת דוגמה");
                            saveEmailToCmd.BeginInvoke((MethodInvoker)(() => saveEmailToCmd.Enabled = true));
                            pictureLoad.BeginInvoke((Action)(() =>
                            {
                                pictureLoad.Visible = false;
                                pictureLoad.StopWaiting();
                            }));

                            return;
                        }
                        finally { System.IO.File.Delete(tempMsgFile); }
                        
                    }
                    // Reached only after a successful upload: the button and spinner are restored,
                    // and the success message is shown.
                    saveEmailToCmd.BeginInvoke((MethodInvoker)(() => saveEmailToCmd.Enabled = true));
                    pictureLoad.BeginInvoke((Action)(() =>
                    {
                        pictureLoad.Visible = false;
                        pictureLoad.StopWaiting();  
                    }));
                    MessageBox.Show("הודעת מייל נשמרה", "מערכת דוגמה");
                    return;
                }
            }
            // Reached when Outlook has no selection or the first selected item is not a MailItem.
            saveEmailToCmd.BeginInvoke((MethodInvoker)(() => saveEmailToCmd.Enabled = true));
            pictureLoad.BeginInvoke((Action)(() =>
            {
                pictureLoad.Visible = false;
                pictureLoad.StopWaiting();
            }));
            MessageBox.Show("לא נבחרה הודעת מייל לשמירה", "מערכת דוגמה");
        }

        /// <summary>
        /// Prefills the form from the mail selected in Outlook when it opens: subject, sender and
        /// recipients. If nothing is selected, or the item is not a mail, these fields stay empty.
        /// </summary>
        private void RadSaveEmail_Load(object sender, EventArgs e)
        {
            this.radGroupBox1.GroupBoxElement.Header.Fill.BackColor = Color.LightBlue;
            this.radGroupBox2.GroupBoxElement.Header.Fill.BackColor = Color.LightBlue;
            this.radGroupBox3.GroupBoxElement.Header.Fill.BackColor = Color.LightBlue;
            Microsoft.Office.Interop.Outlook._Application olApplication = new Microsoft.Office.Interop.Outlook.ApplicationClass();

            if (olApplication.ActiveExplorer().Selection.Count > 0)
            {
                Object selObject = olApplication.ActiveExplorer().Selection[1];
                if (selObject is Microsoft.Office.Interop.Outlook.MailItem)
                {
                    Microsoft.Office.Interop.Outlook.MailItem mailItem = selObject as Microsoft.Office.Interop.Outlook.MailItem;

                    string subject = mailItem.Subject;
                    // Double quotes are removed from the subject. An empty result becomes a
                    // default text, so that the save check for an empty subject does not fail when
                    // the mail had no subject.
                    subjectTxt.Text = subject.Replace("\"", "");

                    if (subjectTxt.Text.Length == 0)
                    {
                        subjectTxt.Text = "ללא נושא";
                    }
                    radSndrTxt.Text = mailItem.SenderEmailAddress;
                    radToTxt.Text = mailItem.To;
                    // Setting the index raises searchByDrpdn_SelectedIndexChanged. That clears the
                    // search box, checks the clients radio and enables the client/contact group.
                    searchByDrpdn.SelectedIndex = 0;
                    // The focus request is queued with BeginInvoke, so it runs after the load has
                    // finished and the form is shown.
                    clientSearchTxt.BeginInvoke((MethodInvoker)(() => clientSearchTxt.Focus()));
                }
            }

        }

        /// <summary>
        /// Copies the chosen elementary policy's MisparHatza into PolClaimId_Selected, which is
        /// what the save sends as the policy key. The TextChanged handler does the same thing, so
        /// typing that moves the selection also updates the key.
        /// </summary>
        private void radMcElem_SelectedValueChanged(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.GridViewDataRowInfo currentRow = (Telerik.WinControls.UI.GridViewDataRowInfo)radMcElem.SelectedItem;
            if(currentRow != null)
            {
                if (currentRow.Cells.Count > 0)
                    {
                        string idVal = currentRow.Cells["MisparHatza"].Value.ToString() == null ? "0" : currentRow.Cells["MisparHatza"].Value.ToString();

                        PolClaimId_Selected.BeginInvoke((MethodInvoker)(() => PolClaimId_Selected.Text = idVal));
                    }
                }
        }

        /// <summary>
        /// Copies the chosen life policy's ID into PolClaimId_Selected. radMcLife_TextChanged
        /// repeats this for changes made by typing.
        /// </summary>
        private void radMcLife_SelectedValueChanged(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.GridViewDataRowInfo currentRow = (Telerik.WinControls.UI.GridViewDataRowInfo)radMcLife.SelectedItem;
            if (currentRow != null)
            {
                if (currentRow.Cells.Count > 0)
                {
                    string idVal = currentRow.Cells["ID"].Value.ToString() == null ? "0" : currentRow.Cells["ID"].Value.ToString();
                    PolClaimId_Selected.BeginInvoke((MethodInvoker)(() => PolClaimId_Selected.Text = idVal));
                }
            }

        }

        /// <summary>
        /// Copies the chosen claim's ID into PolClaimId_Selected. radMcClaim_TextChanged repeats
        /// this for changes made by typing.
        /// </summary>
        private void radMcClaim_SelectedValueChanged(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.GridViewDataRowInfo currentRow = (Telerik.WinControls.UI.GridViewDataRowInfo)radMcClaim.SelectedItem;
            if (currentRow != null)
            {
                if (currentRow.Cells.Count > 0)
                {
                    string idVal = currentRow.Cells["ID"].Value.ToString() == null ? "0" : currentRow.Cells["ID"].Value.ToString();
                    PolClaimId_Selected.BeginInvoke((MethodInvoker)(() => PolClaimId_Selected.Text = idVal));
                }
            }
        }

        /// <summary>
        /// Toggling "all" reloads the elementary list only while that target is active: checked
        /// loads every policy, unchecked loads active ones only.
        /// </summary>
        private void AllElmChk_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (!elmPolRdo.IsChecked) return;
            if (AllElmChk.Checked) elmPolLoad(false);
            else elmPolLoad(true);
        }

        /// <summary>
        /// Runs the search in whichever mode searchByDrpdn shows. Modes 0 to 2 send the search box
        /// text to the name, identity or registration lookups. Modes 3 and 4 send the mail's sender
        /// or recipient address instead.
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
                    MessageBox.Show("נדרש קודם להתחבר", "מערכת דוגמה");
                    return;
                }
            }
            // This two-character check applies to the search box in every mode. The email modes
            // therefore run only when the box has text, normally the address copied in by
            // searchByDrpdn_SelectedIndexChanged.
            if (valName.Length >= 2)
            {
                string clientContact = "0|1|0";
                int searchBy = searchByDrpdn.SelectedIndex;

                if (accessToken != null)
                {
                    var serviceAuth = new ServiceAuth();

                    // Unlike the key-up search, these branches do not compare the result with the
                    // current text. Whatever reply arrives is bound, as long as it is not empty.
                    switch (searchBy)
                    {
                        case 0:
                            
                            if (cntctRdo.IsChecked)
                            {
                                clientContact = "1|1|0";
                            }


                            
                            var clntJson = await serviceAuth.GetZenranorClientsAsync(valName, clientContact);


                            dataGridClients.BeginInvoke((Action)(() =>
                            {
                                if (clntJson.Count > 0)
                                {
                                    dataGridClients.DataSource = clntJson; // RadGridView  
                                    dataGridClients.Columns["Id"].IsVisible = false;
                                    dataGridClients.Columns["ClientNum"].IsVisible = false;
                                }
                            }));
                            break;
                        case 1:
                            //idnum
                            var clntJsonIdNum = await serviceAuth.GetZenranorClientsIdnumAsync(valName, clientContact);


                            dataGridClients.BeginInvoke((Action)(() =>
                            {
                                if (clntJsonIdNum.Count > 0)
                                {
                                    dataGridClients.DataSource = clntJsonIdNum; // RadGridView  
                                    dataGridClients.Columns["Id"].IsVisible = false;
                                    dataGridClients.Columns["ClientNum"].IsVisible = false;
                                }
                            }));
                            break;
                        case 2:
                            //numcar
                            var clntJsonNumCar = await serviceAuth.GetZenranorClientsNumcarAsync(valName, clientContact);


                            dataGridClients.BeginInvoke((Action)(() =>
                            {
                                if (clntJsonNumCar.Count > 0)
                                {
                                    dataGridClients.DataSource = clntJsonNumCar; // RadGridView  
                                    dataGridClients.Columns["Id"].IsVisible = false;
                                    dataGridClients.Columns["ClientNum"].IsVisible = false;
                                }
                            }));
                            break;
                        case 3://sender email address
                            // The email is taken from the read-only sender box and has to pass
                            // IsValidEmail. Otherwise a message is shown and the grid is left
                            // alone.
                            if (radSndrTxt.Text.Length > 0 && radSndrTxt.Text.IsValidEmail())
                            {
                                var clntJsonEmailSnd = await serviceAuth.GetZenranorClientsEmailAsync(radSndrTxt.Text, "2|1|0");


                                dataGridClients.BeginInvoke((Action)(() =>
                                {
                                    if (clntJsonEmailSnd.Count > 0)
                                    {
                                        dataGridClients.DataSource = clntJsonEmailSnd; // RadGridView  
                                        dataGridClients.Columns["Id"].IsVisible = false;
                                        dataGridClients.Columns["ClientNum"].IsVisible = false;
                                    }
                                }));

                            }
                            else
                            {
                                MessageBox.Show("מייל לא תקין לחיפוש");
                            }
                            break;
                        case 4://to email
                            if (radToTxt.Text.Length > 0 && radToTxt.Text.IsValidEmail())
                            {
                                var clntJsonEmailTo = await serviceAuth.GetZenranorClientsEmailAsync(radToTxt.Text, "2|1|0");


                                dataGridClients.BeginInvoke((Action)(() =>
                                {
                                    if (clntJsonEmailTo.Count > 0)
                                    {
                                        dataGridClients.DataSource = clntJsonEmailTo; // RadGridView  
                                        dataGridClients.Columns["Id"].IsVisible = false;
                                        dataGridClients.Columns["ClientNum"].IsVisible = false;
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
        }

        /// <summary>
        /// Switches the search mode. The clients/contacts choice applies only to name search, so
        /// for any other mode the group is disabled, and name mode resets it to clients.
        /// </summary>
        private void searchByDrpdn_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            int searchBy = searchByDrpdn.SelectedIndex;
            // The box is cleared on every change, so text typed for one mode is never sent to
            // another mode's lookup.
            clientSearchTxt.Text = "";
            if (searchBy==0)
            {
                clntRdo.IsChecked = true;
                radGroupBox1.Enabled = true;
            }
            else
            {
                radGroupBox1.Enabled = false;
                // In the email modes the box is prefilled with the sender or recipient address
                // when it is valid. This prefill is what lets the search button's two-character
                // check pass.
                if(searchBy==3 && radSndrTxt.Text.Length>0)
                {
                    if (radSndrTxt.Text.IsValidEmail())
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
                    if (radToTxt.Text.IsValidEmail())
                    {
                        clientSearchTxt.Text = radToTxt.Text;
                    }
                    else
                    {
                        MessageBox.Show("מייל לא תקין לחיפוש");
                    }
                }

            }
        }

        /// <summary>
        /// Updates PolClaimId_Selected when the claim combo's text changes and a row is selected.
        /// Changes made by typing are covered this way, not only picks from the list.
        /// </summary>
        private void radMcClaim_TextChanged(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.GridViewDataRowInfo currentRow = (Telerik.WinControls.UI.GridViewDataRowInfo)radMcClaim.SelectedItem;
            if (currentRow != null)
            {
                if (currentRow.Cells.Count > 0)
                {
                    string idVal = currentRow.Cells["ID"].Value.ToString() == null ? "0" : currentRow.Cells["ID"].Value.ToString();
                    PolClaimId_Selected.BeginInvoke((MethodInvoker)(() => PolClaimId_Selected.Text = idVal));
                }
            }
        }

        private void radMcLife_TextChanged(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.GridViewDataRowInfo currentRow = (Telerik.WinControls.UI.GridViewDataRowInfo)radMcLife.SelectedItem;
            if (currentRow != null)
            {
                if (currentRow.Cells.Count > 0)
                {
                    string idVal = currentRow.Cells["ID"].Value.ToString() == null ? "0" : currentRow.Cells["ID"].Value.ToString();
                    PolClaimId_Selected.BeginInvoke((MethodInvoker)(() => PolClaimId_Selected.Text = idVal));
                }
            }
        }

        private void radMcElem_TextChanged(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.GridViewDataRowInfo currentRow = (Telerik.WinControls.UI.GridViewDataRowInfo)radMcElem.SelectedItem;
            if (currentRow != null)
            {
                if (currentRow.Cells.Count > 0)
                {
                    string idVal = currentRow.Cells["MisparHatza"].Value.ToString() == null ? "0" : currentRow.Cells["MisparHatza"].Value.ToString();
                    PolClaimId_Selected.BeginInvoke((MethodInvoker)(() => PolClaimId_Selected.Text = idVal));
                }
            }

        }

        /// <summary>
        /// Shows the clients clicked earlier in this session. This binds Global.ListClients itself,
        /// in the same Id, ClientNum, FullName layout that dataGridClients_Click reads by position.
        /// </summary>
        private void HistoryClientsBtn_Click(object sender, EventArgs e)
        {
            List<ClientDetails> clntJson = Global.ListClients;

            dataGridClients.BeginInvoke((Action)(() =>
            {
                if (clntJson.Count > 0)
                {
                    dataGridClients.DataSource = clntJson; // RadGridView  
                    dataGridClients.Columns["Id"].IsVisible = false;
                    dataGridClients.Columns["ClientNum"].IsVisible = false;
                }
            }));
        }

        /// <summary>
        /// Switches the folder between free text and the client's folder list. A client must be
        /// chosen first. Otherwise a message is shown and the checkbox keeps its new state.
        /// </summary>
        private void chckBoxFldrs_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            string clientId = clientIdTxt.Text;
            if (clientId == "" || clientId == null)
            {
                MessageBox.Show("לא נבחר לקוח");
                return;
            }
            // When checked, the text box is locked and the list is loaded. When unchecked, the
            // text box is unlocked and the list's text is reset. The save always reads
            // fldrNameTxt, which cboFldrs_SelectedIndexChanged keeps in step with the list.
            if (chckBoxFldrs.Checked)
            {
                cboFldrs.BeginInvoke((Action)(() =>
                {
                    fldrNameTxt.Enabled = false;
                    cboFldrs.Enabled = true;
                }));
                ClientFoldersLoad();
            }
            else
            {
                cboFldrs.BeginInvoke((Action)(() =>
                {
                    fldrNameTxt.Enabled = true;
                    cboFldrs.Enabled = false;
                    cboFldrs.Text = "מייל";
                }));
            }

        }

        private void cboFldrs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the chosen folder into fldrNameTxt, which the save reads as the folder name.
            fldrNameTxt.Text = cboFldrs.Text;
        }
    }
}
