/*
 * Defines two data holders with no logic: ImgFiles for one document entry, and ClientFolders
 * holding only a folder name.
 */
using System;

namespace DrareZa.Model
{
    class ImgFiles
    {
        public string ID { get; set; }
        public string  ClientId { get; set; }
        public DateTime DocDate { get; set; }
        public string FolderName { get; set; }
        public string DocName { get; set; }
        public string FileName { get; set; }
        public string Note { get; set; }
        public int AgencyId { get; set; }
        /// <summary>
        /// Nullable, so a record may have no Kind.
        /// </summary>
        public int? Kind { get; set; }
        public string Ext { get; set; }
    }

    public class ClientFolders
    {
        public string FolderName { get; set; }
    }
}
