/*
 * Wraps the HTTP calls to the web service rooted at Global.ZenranorUrl: client searches by several
 * keys, lists of policies, claims, image files and folders, registering uploaded files, getting a
 * bearer token, and loading user-access data. Each data call reads the token from
 * Global.AccessToken at call time and sends it as a Bearer header on a fresh HttpClient. On a 401
 * it starts LoginSilent, which reads saved credentials from Settings.ini, gets a new token and
 * user-access data, stores them in static Global members and rewrites the file. A token must be in
 * Global before any other call can authenticate, and GetUserAccessAsync depends on that token.
 * Read calls report failure as an empty list, and insert calls report it as an empty string.
 */
using DrareZa.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DrareZa
{
    /// <summary>
    /// Has no fields of its own. All shared state is in the static Global members, so separate
    /// instances, such as the one LoginSilent creates, see the same token and user data.
    /// </summary>
    class ServiceAuth
    {

        // Full details async
        public async Task<List<ClientDetails>> GetZenranorClientsAsync(string strSearch, string clientContact)
        {
            // Starts as an empty list, so every non-success path returns an empty list instead of
            // null. Only a success replaces it with the deserialized records.
            List<ClientDetails> clntDtls = new List<ClientDetails>();

            // strSearch is URI-escaped and null becomes an empty value, so a search such as a&b
            // arrives as one parameter instead of splitting the query.
            string baseUrl = Global.ZenranorUrl + "/api/FullNameApi/GetNamesProc?strSearch=" + Uri.EscapeDataString(strSearch ?? "") + "&strParams=" + clientContact;

            // ORs TLS 1.1 and 1.2 into the process-wide ServicePointManager setting and keeps any
            // protocols already enabled. Each method repeats this, so each one works no matter
            // which is called first.
            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            // Read once when the call starts, so a token that LoginSilent replaces later only
            // affects requests started after that.
            string accessToken = Global.AccessToken;

            // A new client is made for each call and is disposed, with its Authorization header,
            // when the method returns.
            using (HttpClient client = new HttpClient())
            {

                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + accessToken);
                // GetAsync failures such as an unreachable host are not caught here and reach the
                // caller as exceptions. Only HTTP status failures turn into an empty list.
                using (HttpResponseMessage response = await client.GetAsync(baseUrl))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        string responseBody = await response.Content.ReadAsStringAsync();
                        // On success the body must be a bare JSON array of client records, unlike
                        // the later calls that unwrap a Data property.
                        clntDtls = JsonConvert.DeserializeObject<List<ClientDetails>>(responseBody);
                        return clntDtls;
                    }
                    else
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            // LoginSilent is async void and not awaited. This line returns at its
                            // first await, and the empty list goes back before any new token is
                            // stored, so the caller has to run the search again to use the
                            // refreshed token.
                            LoginSilent();
                        }

                        // Any failure status other than 401 also gives the empty list, with no
                        // error raised and no login attempt.
                        return clntDtls;
                    }
                }
            }
        }


        // Full details by numcar async
        public async Task<List<ClientDetails>> GetZenranorClientsNumcarAsync(string strSearch, string clientContact)
        {
            List<ClientDetails> clntDtls = new List<ClientDetails>();

            // Same flow as GetZenranorClientsAsync, sent to GetNumCarProc with the same escaping
            // of strSearch and the same bare-array response.
            string baseUrl = Global.ZenranorUrl + "/api/FullNameApi/GetNumCarProc?strSearch=" + Uri.EscapeDataString(strSearch ?? "") + "&strParams=" + clientContact;

            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            string accessToken = Global.AccessToken;

            using (HttpClient client = new HttpClient())
            {

                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + accessToken);
                using (HttpResponseMessage response = await client.GetAsync(baseUrl))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        string responseBody = await response.Content.ReadAsStringAsync();
                        clntDtls = JsonConvert.DeserializeObject<List<ClientDetails>>(responseBody);
                        return clntDtls;
                    }
                    else
                    {
                        // As in the name search, a 401 starts an unawaited silent login and this
                        // call still returns an empty list.
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            LoginSilent();
                        }

                        return clntDtls;
                    }
                }
            }
        }


        // Full details by idnum async
        public async Task<List<ClientDetails>> GetZenranorClientsIdnumAsync(string strSearch, string clientContact)
        {
            List<ClientDetails> clntDtls = new List<ClientDetails>();

            // Same flow as GetZenranorClientsAsync, sent to GetIdnumProc. Empty, failure and 401
            // handling are the same.
            string baseUrl = Global.ZenranorUrl + "/api/FullNameApi/GetIdnumProc?strSearch=" + Uri.EscapeDataString(strSearch ?? "") + "&strParams=" + clientContact;

            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            string accessToken = Global.AccessToken;

            using (HttpClient client = new HttpClient())
            {

                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + accessToken);
                using (HttpResponseMessage response = await client.GetAsync(baseUrl))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        string responseBody = await response.Content.ReadAsStringAsync();
                        clntDtls = JsonConvert.DeserializeObject<List<ClientDetails>>(responseBody);
                        return clntDtls;
                    }
                    else
                    {
                        // Starts the silent login in the background. The result of this call is
                        // still the empty list.
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            LoginSilent();
                        }

                        return clntDtls;
                    }
                }
            }
        }


        // Full details by email async
        public async Task<List<ClientDetails>> GetZenranorClientsEmailAsync(string strSearch, string clientContact)
        {
            List<ClientDetails> clntDtls = new List<ClientDetails>();

            // Same flow as GetZenranorClientsAsync, sent to GetEmailProc. A null search is sent as
            // an empty value.
            string baseUrl = Global.ZenranorUrl + "/api/FullNameApi/GetEmailProc?strSearch=" + Uri.EscapeDataString(strSearch ?? "") + "&strParams=" + clientContact;

            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            string accessToken = Global.AccessToken;

            using (HttpClient client = new HttpClient())
            {

                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + accessToken);
                using (HttpResponseMessage response = await client.GetAsync(baseUrl))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        string responseBody = await response.Content.ReadAsStringAsync();
                        clntDtls = JsonConvert.DeserializeObject<List<ClientDetails>>(responseBody);
                        return clntDtls;
                    }
                    else
                    {
                        // The 401 path matches the other searches: a background re-login and an
                        // empty result.
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            LoginSilent();
                        }

                        return clntDtls;
                    }
                }
            }
        }

        // get Elementary policies async
        public async Task<List<ElemPolDetails>> GetElemPolAsync(string clientId, bool activePol)
        {
            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            string accessToken = Global.AccessToken;

            // Starts as an empty list, so failure paths return an empty list and not null.
            List<ElemPolDetails> elemDtls = new List<ElemPolDetails>();
            var baseUrl = "";

            // true requests elemGridStr and false requests elemGridStrAll. Both get the same
            // myClient value.
            if (activePol)
            {
                baseUrl = Global.ZenranorUrl + "/api/ElemGrdApi/elemGridStr/?myClient=" + clientId;
            }
            else
            {
                baseUrl = Global.ZenranorUrl + "/api/ElemGrdApi/elemGridStrAll/?myClient=" + clientId;
            }

            using (HttpClient client = new HttpClient())
            {

                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + accessToken);
                using (HttpResponseMessage response = await client.GetAsync(baseUrl))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        string responseBody = await response.Content.ReadAsStringAsync();
                        // From here on, responses are a JSON object with the records under its
                        // Data property, not a bare array as in the client searches.
                        JObject jsonObj = JObject.Parse(responseBody);
                        // If Data is not a JSON array, this cast throws InvalidCastException. If
                        // Data is absent, arrCollection is null and the next line throws.
                        JArray arrCollection = (JArray)jsonObj["Data"];
                        // Turns the array back into text and deserializes that text into the typed
                        // policy records.
                        elemDtls = JsonConvert.DeserializeObject<List<ElemPolDetails>>(arrCollection.ToString());
                        return elemDtls;
                    }
                    else
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            // A 401 starts the same unawaited re-login as the search calls, and
                            // the empty list is returned.
                            LoginSilent();
                        }

                        return elemDtls;
                    }
                }
            }
        }


        // get Claim policies  async
        public async Task<List<ClaimDetails>> GetClaimPolAsync(string clientId)
        {
            List<ClaimDetails> claimDtls = new List<ClaimDetails>();

            // Claims for one client, read with the same Data-wrapped response shape as
            // GetElemPolAsync.
            string baseUrl = Global.ZenranorUrl + "/api/ClaimGrdApi/GetClaimByClientStr?myClient=" + clientId;

            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            string accessToken = Global.AccessToken;

            using (HttpClient client = new HttpClient())
            {

                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + accessToken);
                using (HttpResponseMessage response = await client.GetAsync(baseUrl))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        string responseBody = await response.Content.ReadAsStringAsync();
                        JObject jsonObj = JObject.Parse(responseBody);
                        // Needs a Data array in the body, as in GetElemPolAsync.
                        JArray arrCollection = (JArray)jsonObj["Data"];
                        claimDtls = JsonConvert.DeserializeObject<List<ClaimDetails>>(arrCollection.ToString());
                        return claimDtls;
                    }
                    else
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            // A 401 only starts the background re-login. This call still returns
                            // no claims.
                            LoginSilent();
                        }

                        return claimDtls;

                    }
                }
            }
        }


        // get life policies async
        public async Task<List<LifePolDetails>> GetLifePolAsync(string clientId)
        {
            List<LifePolDetails> lifeDtls = new List<LifePolDetails>();

            // Life policies for one client, with the same Data-wrapped response and failure
            // handling as the other list calls.
            string baseUrl = Global.ZenranorUrl + "/api/LifePol/LifepolGridStr?myClient=" + clientId;

            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            string accessToken = Global.AccessToken;

            using (HttpClient client = new HttpClient())
            {

                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + accessToken);
                using (HttpResponseMessage response = await client.GetAsync(baseUrl))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        string responseBody = await response.Content.ReadAsStringAsync();
                        JObject jsonObj = JObject.Parse(responseBody);
                        JArray arrCollection = (JArray)jsonObj["Data"];
                        lifeDtls = JsonConvert.DeserializeObject<List<LifePolDetails>>(arrCollection.ToString());
                        return lifeDtls;
                    }
                    else
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            // A 401 triggers LoginSilent without waiting, so the list returned
                            // here stays empty.
                            LoginSilent();
                        }

                        return lifeDtls;
                    }
                }
            }
        }

        // get img files by client async    
        public async Task<List<ImgFiles>> GetImgFilesAsync(string clientId)
        {
            List<ImgFiles> imgDtls = new List<ImgFiles>();

            // Image file records for one client. The response is unwrapped from Data as in the
            // policy calls.
            string baseUrl = Global.ZenranorUrl + "/api/Files/ImageFilesFldrByClientGrp?myClient=" + clientId + "&grp=1" + clientId;

            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            string accessToken = Global.AccessToken;

            using (HttpClient client = new HttpClient())
            {

                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + accessToken);
                using (HttpResponseMessage response = await client.GetAsync(baseUrl))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        string responseBody = await response.Content.ReadAsStringAsync();
                        JObject jsonObj = JObject.Parse(responseBody);
                        JArray arrCollection = (JArray)jsonObj["Data"];
                        imgDtls = JsonConvert.DeserializeObject<List<ImgFiles>>(arrCollection.ToString());
                        return imgDtls;

                    }
                    else
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            // A 401 triggers LoginSilent without waiting, and the result is still
                            // the empty list.
                            LoginSilent();
                        }

                        return imgDtls;
                    }
                }
            }
        }

        // get img files filter async    
        public async Task<List<ImgFiles>> GetImgFilesFilterAsync(string clientId)
        {
            List<ImgFiles> imgDtls = new List<ImgFiles>();

            // Sends exactly the same request as GetImgFilesAsync and parses it the same way, so
            // both return the same list for a given clientId.
            string baseUrl = Global.ZenranorUrl + "/api/Files/ImageFilesFldrByClientGrp?myClient=" + clientId + "&grp=1" + clientId;

            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            string accessToken = Global.AccessToken;

            using (HttpClient client = new HttpClient())
            {

                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + accessToken);
                using (HttpResponseMessage response = await client.GetAsync(baseUrl))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        string responseBody = await response.Content.ReadAsStringAsync();
                        JObject jsonObj = JObject.Parse(responseBody);
                        JArray arrCollection = (JArray)jsonObj["Data"];
                        imgDtls = JsonConvert.DeserializeObject<List<ImgFiles>>(arrCollection.ToString());
                        return imgDtls;

                    }
                    else
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            LoginSilent();
                        }

                        return imgDtls;
                    }
                }
            }
        }


        // get client folder by client async   
        public async Task<List<ClientFolders>> GetClientFoldersAsync(string clientId)
        {
            List<ClientFolders> clntFolders = new List<ClientFolders>();

            // Folder list for one client, with grp fixed at 1 and the result unwrapped from Data.
            string baseUrl = Global.ZenranorUrl + "/api/Files/GetFoldersByClient?myClient=" + clientId + "&grp=1";

            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            string accessToken = Global.AccessToken;

            using (HttpClient client = new HttpClient())
            {

                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + accessToken);
                using (HttpResponseMessage response = await client.GetAsync(baseUrl))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        string responseBody = await response.Content.ReadAsStringAsync();
                        JObject jsonObj = JObject.Parse(responseBody);
                        JArray arrCollection = (JArray)jsonObj["Data"];
                        clntFolders = JsonConvert.DeserializeObject<List<ClientFolders>>(arrCollection.ToString());
                        return clntFolders;
                    }
                    else
                    {
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            // A 401 triggers LoginSilent without waiting, and the result is still
                            // the empty list.
                            LoginSilent();
                        }

                        return clntFolders;
                    }
                }
            }
        }


        // get user token async
        public async Task<Token> GetZenranorTokenAsync(string usrTxt, string pwdTxt)
        {
            // Needs no existing token. This is the call that produces one, so it sends no
            // Authorization header.
            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            using (HttpClient client = new HttpClient())
            {
                // Returned unchanged when the status is a failure, so callers check its
                // AccessToken instead of catching an error. LoginSilent treats a null or empty
                // value as bad credentials.
                Token token = new Token();

                var keysValues = new List<KeyValuePair<string, string>>();

                // Form fields for a password-grant token request. resource is the service root
                // with a trailing slash.
                keysValues.Add(new KeyValuePair<string, string>("resource", Global.ZenranorUrl + "/"));
                keysValues.Add(new KeyValuePair<string, string>("username", usrTxt));
                keysValues.Add(new KeyValuePair<string, string>("password", pwdTxt));
                keysValues.Add(new KeyValuePair<string, string>("grant_type", "password"));

                // FormUrlEncodedContent encodes each key and value, so a password containing & or
                // = is sent intact.
                var content = new FormUrlEncodedContent(keysValues);

                // A network failure surfaces as HttpRequestException, which LoginSilent catches
                // around this call.
                HttpResponseMessage response = await client.PostAsync(Global.ZenranorUrl + "/token", content);


                if (response.IsSuccessStatusCode)
                {
                    string responseBody = await response.Content.ReadAsStringAsync();
                    // The token JSON is mapped onto Token. LoginSilent then copies its AccessToken
                    // and UserId into Global.
                    token = JsonConvert.DeserializeObject<Token>(responseBody);
                    return token;
                }
                else
                {
                    return token;
                }
            }
        }

        // get user access async
        public async Task<bool> GetUserAccessAsync()
        {
            string baseUrl = Global.ZenranorUrl + "/api/UserAgency/GetUserData";

            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            // Needs a valid token already in Global.AccessToken, which is why LoginSilent calls
            // this only after storing the new one.
            string accessToken = Global.AccessToken;

            using (HttpClient client = new HttpClient())
            {
                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + accessToken);
                using (HttpResponseMessage response = await client.GetAsync(baseUrl))
                using (HttpContent content = response.Content)
                {
                    // The body is read before the status is checked, so it is read even for a
                    // failure but kept only on success.
                    string result = await content.ReadAsStringAsync();
                    // On success the raw body text, not a parsed object, becomes Global.Ua, and
                    // LoginSilent later writes that text into Settings.ini.
                    if (response.IsSuccessStatusCode && result != null)
                    {
                        //Insert to user access in Global
                        Global.Ua = result;                      
                        return true;
                    }
                    // Returning false leaves the previous Global.Ua as it was and does not start a
                    // re-login.
                    return false;

                }
            }
        }


        // insert email file to dbase async
        public async Task<string> GetInsertedIdClient(string clientId, string clientNum, string fileName, string agencyId, string folderClient, string userId, string subject, string Notes, string folderName)
        {
            // Posts the file's metadata and returns the record id that the server assigns, or an
            // empty string when the status is a failure.
            string baseUrl = Global.ZenranorUrl + "/InsertToDb/GetInsertedFileClientId";

            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            string accessToken = Global.AccessToken;

            using (HttpClient client = new HttpClient())
            {

                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + accessToken);

                // Only the extension of the value from Helper.Right is used. The name sent to the
                // server comes from subject.
                string fileNameRight = Helper.Right(fileName, 96 );
                            
                // GetExtension includes the leading dot and returns an empty string when there is
                // no extension. With subject Invoice and a file ending in .pdf, the posted name is
                // Invoice.pdf; with no extension it is just Invoice.
                string ext = System.IO.Path.GetExtension(fileNameRight);

                var keysValues = new List<KeyValuePair<string, string>>();
                keysValues.Add(new KeyValuePair<string, string>("clientId", clientId));
                keysValues.Add(new KeyValuePair<string, string>("clientNum", clientNum));
                // The stored file name is the subject plus the original extension. The fileName
                // argument itself is never posted.
                keysValues.Add(new KeyValuePair<string, string>("fileName", subject + ext));
                keysValues.Add(new KeyValuePair<string, string>("agencyId", agencyId));
                keysValues.Add(new KeyValuePair<string, string>("folderClient", folderClient));
                keysValues.Add(new KeyValuePair<string, string>("userId", userId));
                keysValues.Add(new KeyValuePair<string, string>("Notes", Notes));
                keysValues.Add(new KeyValuePair<string, string>("FolderName", folderName));

                var content = new FormUrlEncodedContent(keysValues);

                HttpResponseMessage response = await client.PostAsync(baseUrl, content);

                if (response.IsSuccessStatusCode)
                {
                    string responseBody = await response.Content.ReadAsStringAsync();

                    // The server answers with JSON whose newId becomes the return value.
                    InsertResponse insertResp = JsonConvert.DeserializeObject<InsertResponse>(responseBody);
                    return insertResp.newId;
                }
                else
                {
                    // An empty string tells the caller the insert failed. Unlike the read calls, a
                    // 401 here does not start LoginSilent.
                    return "";
                }
            }
        }


        // insert Claim\Pol file  to dbase async
        public async Task<string> GetInsertedIdClaimPol(string clientId, string clientNum, string fileName, string agencyId, string folderClient, string userId, string kind, string myHatza, string polNumber, string subject, string Notes)
        {

            // Defaults to the policy endpoint. A kind of "3" switches to the claim endpoint, and
            // the same test below picks the form key for polNumber.
            string baseUrl = Global.ZenranorUrl + "/InsertToDb/GetInsertedFilePolId";

            if (kind == "3")
            {
                baseUrl = Global.ZenranorUrl + "/InsertToDb/GetInsertedFileClaimId";
            }

            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            string accessToken = Global.AccessToken;

            using (HttpClient client = new HttpClient())
            {

                client.DefaultRequestHeaders.Add("Authorization", "Bearer " + accessToken);

                // Same naming as GetInsertedIdClient: only the extension is kept, and it is added
                // to subject.
                string fileNameShort = Helper.Right(fileName, 96);

                string ext = System.IO.Path.GetExtension(fileNameShort);

                var keysValues = new List<KeyValuePair<string, string>>();
                keysValues.Add(new KeyValuePair<string, string>("clientId", clientId));
                keysValues.Add(new KeyValuePair<string, string>("clientNum", clientNum));
                // With subject Report and a file ending in .docx, the posted fileName is
                // Report.docx.
                keysValues.Add(new KeyValuePair<string, string>("fileName", subject + ext));
                keysValues.Add(new KeyValuePair<string, string>("agencyId", agencyId));
                keysValues.Add(new KeyValuePair<string, string>("folderClient", folderClient));
                keysValues.Add(new KeyValuePair<string, string>("userId", userId));
                // kind is also posted, so the server gets kind=3 with claimNumber, or any other
                // kind with polNumber.
                keysValues.Add(new KeyValuePair<string, string>("kind", kind));
                keysValues.Add(new KeyValuePair<string, string>("myHatza", myHatza));
                keysValues.Add(new KeyValuePair<string, string>("Notes", Notes));

                // With kind "3" the polNumber argument is posted under the key claimNumber. For
                // every other kind, including null, it is posted as polNumber.
                if (kind == "3")
                { keysValues.Add(new KeyValuePair<string, string>("claimNumber", polNumber)); }
                else
                { keysValues.Add(new KeyValuePair<string, string>("polNumber", polNumber)); }



                var content = new FormUrlEncodedContent(keysValues);

                HttpResponseMessage response = await client.PostAsync(baseUrl, content);

                if (response.IsSuccessStatusCode)
                {
                    string responseBody = await response.Content.ReadAsStringAsync();

                    InsertResponse insertResp = JsonConvert.DeserializeObject<InsertResponse>(responseBody);
                    // Returns the server's newId for the inserted claim or policy file. A failure
                    // status returns an empty string below.
                    return insertResp.newId;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Re-authenticates from saved credentials without asking the user. It is async void, so
        /// callers cannot await it, and it reports problems only through message boxes and by
        /// opening the RadLogin form.
        /// </summary>
        public async void LoginSilent()
        {
            // Does nothing when no settings file exists, so the old token stays in Global.
            if (System.IO.File.Exists(Global.OutlookPath("Settings", "Settings.ini")))
            {
                // The file text is passed through Helper.Unprotect. A null result leads to the
                // outer else, which deletes the file.
                string userCreds = Helper.Unprotect(System.IO.File.ReadAllText(Global.OutlookPath("Settings", "Settings.ini")));

                if (userCreds != null)

                {

                    // The saved record is pipe-separated, and only the first two fields, user name
                    // and password, are read here.
                    string[] splitVals = userCreds.Split(new[] { '|' });

                    // Exactly six fields are required. Any other count deletes the settings file,
                    // so later 401s find no file and do nothing.
                    if (userCreds.Contains("|") && splitVals.Length == 6)
                    {

                        var usr = splitVals[0];

                        var pwd = splitVals[1];

                        // Folders for settings and attachments. They are created below, only after
                        // a usable token arrives.
                        var pathFldr = Global.OutlookPath("Settings");

                        var pathAttch = Global.OutlookPath("Attachments");




                        // A fresh instance is enough because the token and user data are stored in
                        // static Global members.
                        ServiceAuth serviceAuth = new ServiceAuth();

                        Token token;
                        try
                        {
                            // Only HttpRequestException is caught. It ends the attempt with a
                            // message and leaves Global unchanged.
                            token = await serviceAuth.GetZenranorTokenAsync(usr, pwd);
                        }
                        catch (HttpRequestException)
                        {
                            MessageBox.Show("בעיה בגישה לשירות, לנסות שוב מאוחר יותר", "תוכנת ביטוח");
                            return;
                        }

                        // A null or empty AccessToken is treated as wrong credentials: the user is
                        // marked logged out and RadLogin is shown for a manual login.
                        if (token.AccessToken == "" || token.AccessToken == null)
                        {
                            MessageBox.Show("שם משתמש ו/או סיסמה לא נכונים", "תוכנת ביטוח");
                            Global.IsLoggedIn = false;

                            var myFormLogin = new RadLogin();

                            myFormLogin.Show();
                            return;
                        }

                        try
                        {
                            // CreateDirectory does nothing when the folder already exists. A
                            // failure here shows a message but does not stop the login.
                            System.IO.Directory.CreateDirectory(pathFldr);

                            System.IO.Directory.CreateDirectory(pathAttch);

                        }
                        catch
                        {
                            MessageBox.Show("לא ניתן לפתוח תיקיית הגדרות בתוכנה", "תוכנת ביטוח");
                        }

                        // Set to true, which picks the longer saved-record form that also stores
                        // the access token.
                        var isRememberPwd = true;

                        //Keep to Global
                        Global.AccessToken = token.AccessToken;

                        // The new token is stored in Global.AccessToken before GetUserAccessAsync
                        // runs, so that call and later data calls send it. The token's UserId
                        // becomes Global.UserName.
                        Global.UserName = token.UserId;

                        Global.UserLogin = usr;

                        Global.PasswordLogin = pwd;

                        Global.IsRememberPwd = isRememberPwd;



                        // Must run after Global.AccessToken is updated. On success it has already
                        // put the body into Global.Ua.
                        bool isUa = await serviceAuth.GetUserAccessAsync();
                        // On failure the method returns with the new token already in Global but
                        // without rewriting Settings.ini.
                        if (!isUa)
                        {
                            MessageBox.Show("בעיה בגישה לשירות, לנסות שוב מאוחר יותר", "תוכנת ביטוח");
                            return;
                        }
                        string userAccess = Global.Ua;

                        try
                        {
                            string pathStr = Global.OutlookPath("Settings", "Settings.ini");

                            // Record layout, joined by pipes: user, password, a 0 or 1 flag, the
                            // user-access text, and, when the flag is 1, the access token.
                            string usrCreds = usr + "|" + pwd + "|0|" + userAccess;

                            if (isRememberPwd)
                            { usrCreds = usr + "|" + pwd + "|1|" + userAccess + "|" + token.AccessToken; }

                            // The whole record goes through Helper.Protect before it is written,
                            // matching the Helper.Unprotect read at the top.
                            usrCreds = Helper.Protect(usrCreds);

                            // new StreamWriter(path) creates the file or truncates an existing
                            // one, so either branch replaces the whole content.
                            if (!System.IO.File.Exists(pathStr))
                            {
                                using (System.IO.StreamWriter sw = new StreamWriter(pathStr))
                                {
                                    sw.Write(usrCreds);
                                    sw.Close();
                                }
                            }
                            else
                            {
                                using (System.IO.StreamWriter sw = new StreamWriter(pathStr))
                                {
                                    sw.Write(usrCreds);
                                    sw.Close();
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // Any exception while building or writing the record shows a message
                            // and opens RadLogin, even though Global already holds the new token.
                            MessageBox.Show("לא ניתן לקבל תוקן", "תוכנת ביטוח");

                            var myFormLogin = new RadLogin();

                            myFormLogin.Show();
                        }
                    }
                    else
                    {
                        // A record that does not split into exactly six fields is discarded by
                        // deleting the file.
                        System.IO.File.Delete(Global.OutlookPath("Settings", "Settings.ini"));
                    }
                }
                else
                {
                    // Reached when Helper.Unprotect returns null. The unreadable file is deleted.
                    System.IO.File.Delete(Global.OutlookPath("Settings", "Settings.ini"));
                }
            }
        }
    }
}
