/*
 * Passes attachment reads and writes from callers to two data-access classes, building a new
 * AttachmentDA or AttachmentExtDA inside every method, so no data-access object outlives a call.
 * The only shared state is the static attachments DataSet, which the two static list methods read.
 * The instance methods share nothing and need no call order.
 */
using PELVETRO.Model.Content;
using PELVETRO.DAL.Content;
using System.Data;
using PELVETRO.DAL.Content.Ext;

namespace PELVETRO.BLL.Content
{
    public class AttachmentBL
    {
        /// <summary>
        /// Static, so one reference is shared by every caller in the process. GETALLTCmsAttachments
        /// tests it against null to choose whether to query.
        /// </summary>
        private static DataSet attachments = null;

        public static DataSet GetAllAttachments()
        {
            return GETALLTCmsAttachments(false);
        }

        /// <summary>
        /// Goes to the database when the static field is null or reload is true. Otherwise it
        /// returns whatever object that field holds.
        /// </summary>
        public static DataSet GETALLTCmsAttachments(bool reload)
        {
            if (attachments == null || reload)
            {
                AttachmentDA dal = new AttachmentDA();
                return dal.GETALLTCmsAttachment();
            }
            else
                return attachments;
        }

        public int GetPK()
        {
            AttachmentDA dal = new AttachmentDA();
            return dal.GetPK();
        }

        public int Add(Attachment attachment)
        {
            AttachmentDA dal = new AttachmentDA();
            return dal.Add(attachment);
        }

        public Attachment GetAttachment(decimal AID)
        {
            AttachmentDA dal = new AttachmentDA();
            return dal.GetAttachment(AID);
        }

        public int UpdateAttachment(Attachment attachment)
        {
            AttachmentDA dal = new AttachmentDA();
            return dal.Update(attachment);
        }

        public int DeleteAttachment(decimal AID)
        {
            AttachmentDA dal = new AttachmentDA();
            // The decimal id reaches int through its text form. 15m gives "15" and then 15, while
            // a value with a fraction or a trailing scale, such as 15.0m giving "15.0", makes
            // int.Parse throw FormatException.
            return dal.Delete(int.Parse(AID.ToString()));
        }

        public DataSet GetAttachmentByFID(decimal FID)
        {
            DAL.Content.Ext.AttachmentExtDA attachmentext = new DAL.Content.Ext.AttachmentExtDA();
            return attachmentext.GetAttachmentByFID(FID);
        }

        public int DeleteAttachmentByFID(decimal FID)
        {
            DAL.Content.Ext.AttachmentExtDA attachmentext = new DAL.Content.Ext.AttachmentExtDA();
            return attachmentext.DeleteAttachmentByFID(FID);
        }

        public DataSet GetAttachmentBySID(decimal SID)
        {
            DAL.Content.Ext.AttachmentExtDA attachmentext = new DAL.Content.Ext.AttachmentExtDA();
            return attachmentext.GetAttachmentBySID(SID);
        }
    }
}
