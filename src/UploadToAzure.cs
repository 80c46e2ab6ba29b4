using System;
using System.Configuration;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;

namespace DrareZa
{
    /// <summary>
    /// Files a saved mail or attachment with the service, under the client alone (kind "2") or
    /// under an elementary policy ("0"), a life policy ("1") or a claim ("3"), then uploads it to
    /// the agency's container under the name that the service records after "container/":
    /// clientNum/newId.ext.
    /// </summary>
    class UploadToAzure
    {
        public async Task UploadEmailAsync(string filePath, string clientNum, string clientId, string ext, string kind, string myHatza, string polNumber, string subject, string notes, string folderName)
        {
            ServiceAuth serviceAuth = new ServiceAuth();
            string agencyId = Global.Ua.Split('|')[0];
            string newId;
            if (kind == "2")
                newId = await serviceAuth.GetInsertedIdClient(clientId, clientNum, filePath, agencyId, folderName, Global.UserName, subject, notes, folderName);
            else
                newId = await serviceAuth.GetInsertedIdClaimPol(clientId, clientNum, filePath, agencyId, folderName, Global.UserName, kind, myHatza, polNumber, subject, notes);
            if (string.IsNullOrEmpty(newId))
                throw new Exception("הקובץ לא נרשם במערכת, לנסות שוב מאוחר יותר");

            CloudStorageAccount storageAccount = CloudStorageAccount.Parse(ConfigurationManager.ConnectionStrings["StorageConnectionString"].ConnectionString);
            CloudBlobContainer container = storageAccount.CreateCloudBlobClient().GetContainerReference(Global.Ua.Substring(9, 5));
            await container.CreateIfNotExistsAsync();
            CloudBlockBlob blob = container.GetBlockBlobReference(clientNum + "/" + newId + "." + ext);
            await blob.UploadFromFileAsync(filePath);
        }
    }
}
