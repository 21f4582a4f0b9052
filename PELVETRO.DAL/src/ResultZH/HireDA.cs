/*
 * Data access for the T_CGZH_HIRE table: a key from an Oracle sequence, insert, full-row update,
 * delete by COM_ID, a read of all rows, and a read of one row mapped onto a Hire model. The insert
 * does not create its own key, so ComId must already be set on the model, for example from GetPK,
 * before Add is called. Inserts, updates and deletes return the row count reported by the
 * inherited dal. GetHire returns null when no row has the key.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.ResultZH;

namespace PELVETRO.DAL.ResultZH
{
    /// <summary>
    /// Hire 类说明:
    /// 数据访问类：Hire 的摘要说明。
    /// </summary>
    public class HireDA : global::DAL.DABase
    {
        #region --SQL语句--

        /// <summary>
        /// The column list and the value list line up one to one. Adding a column means adding it
        /// in both places and adding a matching parameter in Add and Update.
        /// </summary>
        private const string ADD_TCgzhHire = "insert into T_CGZH_HIRE " +
                                             " (COM_ID,USERID,COMNAME,COMFILE,LINKER,FAX,EMAIL,REGDATE,CHECKSTATE,HITS,COMMENTS,PHONE,POSTCODE,ADDRESS) " +
                                             " values (@ComId,@USERID,@COMNAME,@COMFILE,@LINKER,@FAX,@EMAIL,@REGDATE,@CHECKSTATE,@HITS,@COMMENTS,@PHONE,@POSTCODE,@ADDRESS)";

        /// <summary>
        /// Every column is rewritten from the model, so fields not loaded on it are written with
        /// whatever the model holds. The same ComId both matches the row and sets COM_ID to itself.
        /// </summary>
        private const string UPDATE_TCgzhHire = "update T_CGZH_HIRE " +
                                                " set  COM_ID=@ComId,USERID=@USERID,COMNAME=@COMNAME,COMFILE=@COMFILE,LINKER=@LINKER,FAX=@FAX,EMAIL=@EMAIL,REGDATE=@REGDATE,CHECKSTATE=@CHECKSTATE,HITS=@HITS,COMMENTS=@COMMENTS,PHONE=@PHONE,POSTCODE=@POSTCODE,ADDRESS=@ADDRESS " +
                                                " WHERE COM_ID=@ComId";

        private const string DELETE_TCgzhHire = "delete from  T_CGZH_HIRE  where COM_ID=@ComId";

        private const string GET_ALL_TCgzhHire = "select * from  T_CGZH_HIRE";

        /// <summary>
        /// This reads from Oracle's one-row dual table. Each call takes a new value from the
        /// sequence, whether or not the insert that follows succeeds.
        /// </summary>
        private const string GET_PK = "select SEQ_T_CGZH_HIRE.nextval from dual";
        private const string GET_ONE_HIRE = "select * from  T_CGZH_HIRE  where COM_ID=@ComId";

        #endregion

        /// <summary>
        /// 得到序列的下一个ID
        /// </summary>
        /// <returns></returns>
        public int GetPK()
        {
            DataSet ds = dal.ExecuteDataset(GET_PK);
            // The single cell is turned to text and parsed as an int, so a sequence value of 1051
            // becomes "1051" and then 1051.
            return int.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int Add(PELVETRO.Model.ResultZH.Hire _param)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            // Each name added here matches an @ placeholder in ADD_TCgzhHire.
            param.Add("ComId", _param.ComId, DbType.VarNumeric);
            param.Add("USERID", _param.USERID, DbType.VarNumeric);
            param.Add("COMNAME", _param.COMNAME, DbType.AnsiString);
            param.Add("COMFILE", _param.COMFILE, DbType.AnsiString);
            param.Add("LINKER", _param.LINKER, DbType.AnsiString);
            param.Add("FAX", _param.FAX, DbType.AnsiString);
            param.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            param.Add("REGDATE", _param.REGDATE, DbType.DateTime);
            param.Add("CHECKSTATE", _param.CHECKSTATE, DbType.VarNumeric);
            param.Add("HITS", _param.HITS, DbType.VarNumeric);
            param.Add("COMMENTS", _param.COMMENTS, DbType.VarNumeric);
            param.Add("PHONE", _param.PHONE, DbType.AnsiString);
            param.Add("POSTCODE", _param.POSTCODE, DbType.AnsiString);
            param.Add("ADDRESS", _param.ADDRESS, DbType.AnsiString);
            // Returns the affected row count, which is 1 for a successful insert.
            return dal.ExecuteNonQuery(ADD_TCgzhHire, param);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int Update(PELVETRO.Model.ResultZH.Hire _param)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("ComId", _param.ComId, DbType.VarNumeric);
            param.Add("USERID", _param.USERID, DbType.VarNumeric);
            param.Add("COMNAME", _param.COMNAME, DbType.AnsiString);
            param.Add("COMFILE", _param.COMFILE, DbType.AnsiString);
            param.Add("LINKER", _param.LINKER, DbType.AnsiString);
            param.Add("FAX", _param.FAX, DbType.AnsiString);
            param.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            param.Add("REGDATE", _param.REGDATE, DbType.DateTime);
            param.Add("CHECKSTATE", _param.CHECKSTATE, DbType.VarNumeric);
            param.Add("HITS", _param.HITS, DbType.VarNumeric);
            param.Add("COMMENTS", _param.COMMENTS, DbType.VarNumeric);
            param.Add("PHONE", _param.PHONE, DbType.AnsiString);
            param.Add("POSTCODE", _param.POSTCODE, DbType.AnsiString);
            param.Add("ADDRESS", _param.ADDRESS, DbType.AnsiString);
            // Returns 0 when no row has the given ComId, so a caller can tell an update of a
            // missing record from a success.
            return dal.ExecuteNonQuery(UPDATE_TCgzhHire, param);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ComId"></param>
        /// <returns></returns>
        public int Delete(int ComId)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("ComId", ComId, DbType.Decimal);
            // Deleting a missing COM_ID is not an error; the count is simply 0.
            return dal.ExecuteNonQuery(DELETE_TCgzhHire, param);
        }

        /// <summary>
        /// 获取单表的全部查询结果信息
        /// </summary>
        /// <returns></returns>
        public DataSet GETALLTCgzhHire()
        {
            // Returns every column of every row, unsorted and unfiltered.
            return dal.ExecuteDataset(GET_ALL_TCgzhHire);
        }

        /// <summary>
        /// Loads one hire record by key and copies its columns onto a new Hire, turning NULL
        /// numbers into 0.
        /// </summary>
        public Hire GetHire(decimal ComId)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("ComId", ComId, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(GET_ONE_HIRE, param);
            // A missing row gives null. A found row has every table column, because the query
            // selects *.
            if (ds == null || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0) return null;

            Hire model = new Hire();

            // A NULL column arrives as DBNull, whose ToString is an empty string, so the empty
            // check maps NULL to 0. The "null" check also catches the literal text null.
            if (ds.Tables[0].Rows[0]["COM_ID"].ToString().Equals("null") || (ds.Tables[0].Rows[0]["COM_ID"].ToString().Equals("")))
            {
                model.ComId = 0;
            }
            else
            {
                // A non-empty value is parsed by StringUtil.Convert2Decimal, so "12" gives 12.
                model.ComId = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["COM_ID"].ToString());

            }


            if (ds.Tables[0].Rows[0]["USERID"].ToString().Equals("null") || (ds.Tables[0].Rows[0]["USERID"].ToString().Equals("")))
            {
                model.USERID = 0;
            }
            else
            {
                model.USERID = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["USERID"].ToString());

            }

            // These checks on the cell pass even for NULL, because a NULL cell holds DBNull rather
            // than null. Such a column therefore becomes an empty string.
            if (ds.Tables[0].Rows[0]["COMNAME"] != null) model.COMNAME = ds.Tables[0].Rows[0]["COMNAME"].ToString();

            if (ds.Tables[0].Rows[0]["COMFILE"] != null) model.COMFILE = ds.Tables[0].Rows[0]["COMFILE"].ToString();
            if (ds.Tables[0].Rows[0]["LINKER"] != null) model.LINKER = ds.Tables[0].Rows[0]["LINKER"].ToString();
            if (ds.Tables[0].Rows[0]["FAX"] != null) model.FAX = ds.Tables[0].Rows[0]["FAX"].ToString();
            if (ds.Tables[0].Rows[0]["EMAIL"] != null) model.EMAIL = ds.Tables[0].Rows[0]["EMAIL"].ToString();
            // The date is read back through its text form and converted by
            // StringUtil.Convert2DateTime.
            if (ds.Tables[0].Rows[0]["REGDATE"] != null) model.REGDATE = PELVETRO.Common.StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["REGDATE"].ToString());
            if (ds.Tables[0].Rows[0]["CHECKSTATE"].ToString().Equals("null") || (ds.Tables[0].Rows[0]["CHECKSTATE"].ToString().Equals("")))
            {
                model.CHECKSTATE = 0;
            }
            else
            {
                model.CHECKSTATE = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["CHECKSTATE"].ToString());

            }

            // HITS and COMMENTS follow the same NULL-to-0 rule as COM_ID.
            if (ds.Tables[0].Rows[0]["HITS"].ToString().Equals("null") || (ds.Tables[0].Rows[0]["HITS"].ToString().Equals("")))
            {
                model.HITS = 0;
            }
            else
            {
                model.HITS = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["HITS"].ToString());

            }

            if (ds.Tables[0].Rows[0]["COMMENTS"].ToString().Equals("null") || (ds.Tables[0].Rows[0]["COMMENTS"].ToString().Equals("")))
            {
                model.COMMENTS = 0;
            }
            else
            {
                model.COMMENTS = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["COMMENTS"].ToString());

            }

            if (ds.Tables[0].Rows[0]["PHONE"] != null) model.PHONE = ds.Tables[0].Rows[0]["PHONE"].ToString();
            if (ds.Tables[0].Rows[0]["POSTCODE"] != null) model.POSTCODE = ds.Tables[0].Rows[0]["POSTCODE"].ToString();
            if (ds.Tables[0].Rows[0]["ADDRESS"] != null) model.ADDRESS = ds.Tables[0].Rows[0]["ADDRESS"].ToString();
            return model;
        }
    }
}
