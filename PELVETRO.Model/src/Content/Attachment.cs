/*
 * Holds the values of one Attachment as plain data: ten private fields, each behind a public
 * read-write property whose getter returns the field and whose setter stores the assigned value
 * unchanged. The class has no constructor logic, no checks and no methods that combine fields.
 * Callers may therefore set and read properties in any order, and every field keeps its type
 * default until it is assigned.
 */
namespace PELVETRO.Model.Content
{
    public class Attachment
    {
        /// <summary>
        /// AID and FID are decimal, so a key that was never assigned reads as 0, which cannot be
        /// told apart from an explicit 0.
        /// </summary>
        private decimal aid;
        private decimal fid;
        private string attaName;
        private string attaPath;
        /// <summary>
        /// The size is text, not a number, so comparing or summing sizes needs parsing first, and
        /// an unset size reads as null.
        /// </summary>
        private string attaSize;
        private string attaFormat;
        private string attaRemarks;
        /// <summary>
        /// DOWNLOADS changes only by assignment; no member here increments it.
        /// </summary>
        private decimal downloads;
        private string downloadLever;
        /// <summary>
        /// RoleList is a single string, so how several roles are separated within it is left to the
        /// code that writes and reads it.
        /// </summary>
        private string roleList;

        public decimal AID
        {
            get
            {
                return this.aid;
            }
            set
            {
                this.aid = value;
            }
        }

        public decimal FID
        {
            get
            {
                return this.fid;
            }
            set
            {
                this.fid = value;
            }
        }

        public string AttaName
        {
            get
            {
                return this.attaName;
            }
            set
            {
                this.attaName = value;
            }
        }

        public string AttaPath
        {
            get
            {
                return this.attaPath;
            }
            set
            {
                this.attaPath = value;
            }
        }

        public string AttaSize
        {
            get
            {
                return this.attaSize;
            }
            set
            {
                this.attaSize = value;
            }
        }

        public string AttaFormat
        {
            get
            {
                return this.attaFormat;
            }
            set
            {
                this.attaFormat = value;
            }
        }

        public string AttaRemarks
        {
            get
            {
                return this.attaRemarks;
            }
            set
            {
                this.attaRemarks = value;
            }
        }

        public decimal DOWNLOADS
        {
            get
            {
                return this.downloads;
            }
            set
            {
                this.downloads = value;
            }
        }

        public string DownloadLever
        {
            get
            {
                return this.downloadLever;
            }
            set
            {
                this.downloadLever = value;
            }
        }

        public string RoleList
        {
            get
            {
                return this.roleList;
            }
            set
            {
                this.roleList = value;
            }
        }
    }
}
