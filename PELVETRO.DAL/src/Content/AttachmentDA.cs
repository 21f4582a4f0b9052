/*
 * Reads and writes rows of T_CMS_ATTACHMENT through the inherited dal helper, pairing each SQL
 * constant in the sql region with one public method. To create a row, a caller can draw a fresh
 * key from the table's Oracle sequence with GetPK and put it in the AID of the Attachment passed
 * to Add, because Add inserts whatever AID it is given. Update and Delete find the row by AID.
 * GetAttachment maps the first matching row back into an Attachment, turning database NULL numbers
 * into 0 and NULL text into empty strings. The class declares no instance fields, only constants.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.Content;
using PELVETRO.Common;
using DAL; 
namespace PELVETRO.DAL.Content
{
	public class AttachmentDA : DABase
	{

		#region sql
		/// <summary>
		/// Column order here must stay matched to the values list. Each @ name is bound by Add
		/// under the same name without the @.
		/// </summary>
		private const string ADD_TCmsAttachment = "insert into T_CMS_ATTACHMENT  (AID,FID,ATTA_NAME,ATTA_PATH,ATTA_SIZE,ATTA_FORMAT,ATTA_REMARKS,DOWNLOADS,DOWNLOAD_LEVER,ROLE_LIST) values (@AID,@FID,@AttaName,@AttaPath,@AttaSize,@AttaFormat,@AttaRemarks,@DOWNLOADS,@DownloadLever,@RoleList)";

		/// <summary>
		/// AID is in both SET and WHERE, so the update rewrites every listed column of the matched
		/// row but never moves it to another key.
		/// </summary>
		private const string UPDATE_TCmsAttachment = "update T_CMS_ATTACHMENT  set  AID=@AID,FID=@FID,ATTA_NAME=@AttaName,ATTA_PATH=@AttaPath,ATTA_SIZE=@AttaSize,ATTA_FORMAT=@AttaFormat,ATTA_REMARKS=@AttaRemarks,DOWNLOADS=@DOWNLOADS,DOWNLOAD_LEVER=@DownloadLever,ROLE_LIST=@RoleList  WHERE AID=@AID";

		private const string DELETE_TCmsAttachment = "delete from  T_CMS_ATTACHMENT  where AID=@AID";

		private const string GET_ALL_TCmsAttachment = "select * from  T_CMS_ATTACHMENT";

		/// <summary>
		/// Each execution advances the Oracle sequence, so a value that is drawn and never inserted
		/// is skipped for good.
		/// </summary>
		private const string GET_PK = "select SEQ_T_CMS_ATTACHMENT.nextval from dual";

		private const string GET_ONE_ATTACHMENT = "select * from  T_CMS_ATTACHMENT  where AID=@AID";

        #endregion


        /// <summary>
        /// 获取PK
        /// </summary>
        /// <returns>int</returns>
        public int GetPK()
        {
            DataSet ds;
            // The sequence query yields one row with one column.
            ds = dal.ExecuteDataset(GET_PK);
            // The value is read as text and parsed, so a sequence value beyond Int32 range makes
            // int.Parse throw OverflowException.
            return int.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// 添加TCmsAttachment
        /// </summary>
        /// <param name="_param"></param>
        /// <returns>int</returns>
        public int Add(Attachment _param)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            // AID and FID are bound as VarNumeric here, while Delete and GetAttachment bind AID as
            // Decimal.
            parameters.Add("AID", _param.AID, DbType.VarNumeric);
            parameters.Add("FID", _param.FID, DbType.VarNumeric);
            parameters.Add("AttaName", _param.AttaName, DbType.AnsiString);
            parameters.Add("AttaPath", _param.AttaPath, DbType.AnsiString);
            parameters.Add("AttaSize", _param.AttaSize, DbType.AnsiString);
            parameters.Add("AttaFormat", _param.AttaFormat, DbType.AnsiString);
            parameters.Add("AttaRemarks", _param.AttaRemarks, DbType.AnsiString);
            parameters.Add("DOWNLOADS", _param.DOWNLOADS, DbType.VarNumeric);
            parameters.Add("DownloadLever", _param.DownloadLever, DbType.AnsiString);
            parameters.Add("RoleList", _param.RoleList, DbType.AnsiString);
            // Returns the result of ExecuteNonQuery, not a key; the key is whatever AID the caller
            // set before calling.
            return dal.ExecuteNonQuery(ADD_TCmsAttachment, parameters);
        }

        /// <summary>
        /// 更新TCmsAttachment
        /// </summary>
        /// <param name="_param"></param>
        /// <returns>int</returns>
        public int Update(Attachment _param)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("AID", _param.AID, DbType.VarNumeric);
            parameters.Add("FID", _param.FID, DbType.VarNumeric);
            parameters.Add("AttaName", _param.AttaName, DbType.AnsiString);
            parameters.Add("AttaPath", _param.AttaPath, DbType.AnsiString);
            parameters.Add("AttaSize", _param.AttaSize, DbType.AnsiString);
            parameters.Add("AttaFormat", _param.AttaFormat, DbType.AnsiString);
            parameters.Add("AttaRemarks", _param.AttaRemarks, DbType.AnsiString);
            parameters.Add("DOWNLOADS", _param.DOWNLOADS, DbType.VarNumeric);
            parameters.Add("DownloadLever", _param.DownloadLever, DbType.AnsiString);
            parameters.Add("RoleList", _param.RoleList, DbType.AnsiString);
            // Because the WHERE matches on AID, an Attachment whose AID has no row updates
            // nothing.
            return dal.ExecuteNonQuery(UPDATE_TCmsAttachment, parameters);
        }

        /// <summary>
        /// 删除TCmsAttachment
        /// </summary>
        /// <param name="AID"></param>
        /// <returns>int</returns>
        public int Delete(int AID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            // Delete takes an int key while GetAttachment takes a decimal one; both are bound as
            // Decimal.
            parameters.Add("AID", AID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TCmsAttachment, parameters);
        }

        /// <summary>
        /// 以DataSet获取所有TCmsAttachment
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet GETALLTCmsAttachment()
        {
            // The query has no filter and no ORDER BY, so rows come back in whatever order the
            // database returns them.
            return dal.ExecuteDataset(GET_ALL_TCmsAttachment);
        }

        /// <summary>
        /// 获得Attachment
        /// </summary>
        /// <param name="AID"></param>
        /// <returns></returns>
        public Attachment GetAttachment(decimal AID)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("AID", AID, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(GET_ONE_ATTACHMENT, parameters);
            // A null DataSet, a null first table or an empty result all return null, so callers
            // must check before use.
            if (ds == null || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0)
                return null;
            Attachment _attachment = new Attachment();
            // A database NULL comes back as DBNull.Value, whose ToString() is empty, so a NULL AID
            // becomes 0. The text null is treated the same way. Any other text, such as "57", goes
            // to StringUtil.Convert2Decimal.
            if (ds.Tables[0].Rows[0]["AID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["AID"].ToString().Equals(""))
            {
                _attachment.AID = 0;
            }
            else
            {
                _attachment.AID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["AID"].ToString());
            }
            // FID follows the same NULL-to-0 rule as AID.
            if (ds.Tables[0].Rows[0]["FID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["FID"].ToString().Equals(""))
            {
                _attachment.FID = 0;
            }
            else
            {
                _attachment.FID = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["FID"].ToString());
            }
            // The DataRow indexer returns DBNull.Value, not null, for a NULL column. This test
            // therefore passes, and a NULL ATTA_NAME becomes an empty string through ToString().
            // The text columns below behave the same way.
            if (ds.Tables[0].Rows[0]["ATTA_NAME"] != null)
                _attachment.AttaName = ds.Tables[0].Rows[0]["ATTA_NAME"].ToString();
            if (ds.Tables[0].Rows[0]["ATTA_PATH"] != null)
                _attachment.AttaPath = ds.Tables[0].Rows[0]["ATTA_PATH"].ToString();
            if (ds.Tables[0].Rows[0]["ATTA_SIZE"] != null)
                _attachment.AttaSize = ds.Tables[0].Rows[0]["ATTA_SIZE"].ToString();
            if (ds.Tables[0].Rows[0]["ATTA_FORMAT"] != null)
                _attachment.AttaFormat = ds.Tables[0].Rows[0]["ATTA_FORMAT"].ToString();
            if (ds.Tables[0].Rows[0]["ATTA_REMARKS"] != null)
                _attachment.AttaRemarks = ds.Tables[0].Rows[0]["ATTA_REMARKS"].ToString();
            // DOWNLOADS uses the same NULL-or-null-text-to-0 rule as the key columns.
            if (ds.Tables[0].Rows[0]["DOWNLOADS"].ToString().Equals("null") || ds.Tables[0].Rows[0]["DOWNLOADS"].ToString().Equals(""))
            {
                _attachment.DOWNLOADS = 0;
            }
            else
            {
                _attachment.DOWNLOADS = StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["DOWNLOADS"].ToString());
            }
            if (ds.Tables[0].Rows[0]["DOWNLOAD_LEVER"] != null)
                _attachment.DownloadLever = ds.Tables[0].Rows[0]["DOWNLOAD_LEVER"].ToString();
            if (ds.Tables[0].Rows[0]["ROLE_LIST"] != null)
                _attachment.RoleList = ds.Tables[0].Rows[0]["ROLE_LIST"].ToString();
            return _attachment;
        }

	}
}
