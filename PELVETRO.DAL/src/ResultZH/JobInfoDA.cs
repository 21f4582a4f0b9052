/*
 * Maps the JobInfo model to T_CGZH_JOBINFO for insert, update, delete and lookup by SID. Add and
 * Update share BuildParameters, so both bind the same 32 named values. Add inserts _param.SID as
 * given, so the key comes from the caller, for example from GetPK beforehand. GetJobInfo reads the
 * first matching row back into a JobInfo: text columns go through ToString and numeric ones
 * through ReadDecimal.
 */
using System;
using System.Data;
using DAL;
using HFFramework.Data;
using PELVETRO.Common;
using PELVETRO.Model.ResultZH;

namespace PELVETRO.DAL.ResultZH
{
    /// <summary>
    /// JobInfoDA 的摘要说明
    /// </summary>
    public class JobInfoDA : DABase
    {
        /// <summary>
        /// Every column, including SID, HITS and CHECKSTATE, comes from the caller's object;
        /// nothing is defaulted in this statement.
        /// </summary>
        private const string ADD_TCgzhJobinfo = "insert into T_CGZH_JOBINFO  (SID,USERID,IINFOTYPE,TRUENAME,CARDNO,SEX,BIRTHDAY,HUKOU,HOUSE,ADDRESS,POSTCODE,PHONE,MOBILE,EMAIL,HOMEPAGE,PROFESSIONAL,SCHOOL,EDUCATION,FOREIGNL,FOREIGNLP,WORKAGE,WANTWORKIN,HOPESALARY,MONTHLYREQUEST,APPLYPOSITIONS,SPECIFICPOSITIONS,NATUREWORK,PROFILE,REGDATE,CHECKSTATE,HITS,COMMENTS) values (@SID,@USERID,@IINFOTYPE,@TRUENAME,@CARDNO,@SEX,@BIRTHDAY,@HUKOU,@HOUSE,@ADDRESS,@POSTCODE,@PHONE,@MOBILE,@EMAIL,@HOMEPAGE,@PROFESSIONAL,@SCHOOL,@EDUCATION,@FOREIGNL,@FOREIGNLP,@WORKAGE,@WANTWORKIN,@HOPESALARY,@MONTHLYREQUEST,@APPLYPOSITIONS,@SPECIFICPOSITIONS,@NATUREWORK,@PROFILE,@REGDATE,@CHECKSTATE,@HITS,@COMMENTS)";

        /// <summary>
        /// SID is set to the same value it is matched on. Every other column, HITS included, is
        /// overwritten, so Update with an object read earlier replaces any hits added since by
        /// UpdateHIts.
        /// </summary>
        private const string UPDATE_TCgzhJobinfo = "update T_CGZH_JOBINFO  set  SID=@SID,USERID=@USERID,IINFOTYPE=@IINFOTYPE,TRUENAME=@TRUENAME,CARDNO=@CARDNO,SEX=@SEX,BIRTHDAY=@BIRTHDAY,HUKOU=@HUKOU,HOUSE=@HOUSE,ADDRESS=@ADDRESS,POSTCODE=@POSTCODE,PHONE=@PHONE,MOBILE=@MOBILE,EMAIL=@EMAIL,HOMEPAGE=@HOMEPAGE,PROFESSIONAL=@PROFESSIONAL,SCHOOL=@SCHOOL,EDUCATION=@EDUCATION,FOREIGNL=@FOREIGNL,FOREIGNLP=@FOREIGNLP,WORKAGE=@WORKAGE,WANTWORKIN=@WANTWORKIN,HOPESALARY=@HOPESALARY,MONTHLYREQUEST=@MONTHLYREQUEST,APPLYPOSITIONS=@APPLYPOSITIONS,SPECIFICPOSITIONS=@SPECIFICPOSITIONS,NATUREWORK=@NATUREWORK,PROFILE=@PROFILE,REGDATE=@REGDATE,CHECKSTATE=@CHECKSTATE,HITS=@HITS,COMMENTS=@COMMENTS  WHERE SID=@SID";

        private const string DELETE_TCgzhJobinfo = "delete from  T_CGZH_JOBINFO  where SID=@SID";

        /// <summary>
        /// No ORDER BY, so row order is whatever the database returns.
        /// </summary>
        private const string GET_ALL_TCgzhJobinfo = "select * from  T_CGZH_JOBINFO";

        private const string GET_PK = "select SEQ_T_CGZH_JOBINFO.nextval from dual";

        private const string GET_ONE_JOBINFO = "select * from  T_CGZH_JOBINFO  where SID=@SID";

        /// <summary>
        /// Each call consumes a sequence value. int.Parse throws if the value's text is not an
        /// integer within int range.
        /// </summary>
        public int GetPK()
        {
            DataSet ds = dal.ExecuteDataset(GET_PK);
            return int.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// Add returns the ExecuteNonQuery result, not a key; the SID it inserts must already be
        /// set on _param.
        /// </summary>
        public int Add(JobInfo _param)
        {
            QueryParameterCollection col = BuildParameters(_param);
            return dal.ExecuteNonQuery(ADD_TCgzhJobinfo, col);
        }

        /// <summary>
        /// The row to change is the one whose SID equals _param.SID.
        /// </summary>
        public int Update(JobInfo _param)
        {
            QueryParameterCollection col = BuildParameters(_param);
            return dal.ExecuteNonQuery(UPDATE_TCgzhJobinfo, col);
        }

        public int Delete(int SID)
        {
            QueryParameterCollection col = new QueryParameterCollection();
            col.Add("SID", SID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TCgzhJobinfo, col);
        }

        public DataSet GETALLTCgzhJobinfo()
        {
            return dal.ExecuteDataset(GET_ALL_TCgzhJobinfo);
        }

        /// <summary>
        /// Returns null when the DataSet is null or has no rows; otherwise only the first row is
        /// mapped.
        /// </summary>
        public JobInfo GetJobInfo(decimal SID)
        {
            QueryParameterCollection col = new QueryParameterCollection();
            col.Add("SID", SID, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(GET_ONE_JOBINFO, col);
            if (ds == null || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0)
                return null;

            DataRow row = ds.Tables[0].Rows[0];
            JobInfo info = new JobInfo();
            // Numeric columns go through ReadDecimal, so a database NULL becomes 0 instead of
            // failing conversion.
            info.SID = ReadDecimal(row, "SID");
            info.USERID = ReadDecimal(row, "USERID");
            // DBNull.ToString() gives an empty string, so NULL text columns become "" rather than
            // null.
            info.IINFOTYPE = row["IINFOTYPE"].ToString();
            info.TRUENAME = row["TRUENAME"].ToString();
            info.CARDNO = row["CARDNO"].ToString();
            info.SEX = row["SEX"].ToString();
            info.BIRTHDAY = row["BIRTHDAY"].ToString();
            info.HUKOU = row["HUKOU"].ToString();
            info.HOUSE = row["HOUSE"].ToString();
            info.ADDRESS = row["ADDRESS"].ToString();
            info.POSTCODE = row["POSTCODE"].ToString();
            info.PHONE = row["PHONE"].ToString();
            info.MOBILE = row["MOBILE"].ToString();
            info.EMAIL = row["EMAIL"].ToString();
            info.HOMEPAGE = row["HOMEPAGE"].ToString();
            info.PROFESSIONAL = row["PROFESSIONAL"].ToString();
            info.SCHOOL = row["SCHOOL"].ToString();
            info.EDUCATION = row["EDUCATION"].ToString();
            info.FOREIGNL = row["FOREIGNL"].ToString();
            info.FOREIGNLP = row["FOREIGNLP"].ToString();
            info.WORKAGE = row["WORKAGE"].ToString();
            info.WANTWORKIN = row["WANTWORKIN"].ToString();
            info.HOPESALARY = row["HOPESALARY"].ToString();
            info.MONTHLYREQUEST = row["MONTHLYREQUEST"].ToString();
            info.APPLYPOSITIONS = row["APPLYPOSITIONS"].ToString();
            info.SPECIFICPOSITIONS = row["SPECIFICPOSITIONS"].ToString();
            info.NATUREWORK = row["NATUREWORK"].ToString();
            info.PROFILE = row["PROFILE"].ToString();
            // REGDATE is passed to StringUtil.Convert2DateTime as text, not read as a DateTime
            // directly.
            info.REGDATE = StringUtil.Convert2DateTime(row["REGDATE"].ToString());
            info.CHECKSTATE = ReadDecimal(row, "CHECKSTATE");
            info.HITS = ReadDecimal(row, "HITS");
            info.COMMENTS = ReadDecimal(row, "COMMENTS");
            return info;
        }

        /// <summary>
        /// Example: a NULL HITS column gives "" and returns 0, as does the literal text "null";
        /// "12" is handed to StringUtil.Convert2Decimal.
        /// </summary>
        private static decimal ReadDecimal(DataRow row, string column)
        {
            string text = row[column].ToString();
            if (text.Equals("null") || text.Equals(""))
                return 0m;
            return StringUtil.Convert2Decimal(text);
        }

        /// <summary>
        /// The parameter names must match the placeholders in both ADD_TCgzhJobinfo and
        /// UPDATE_TCgzhJobinfo. A new column needs both SQL strings, this method and GetJobInfo
        /// changed together.
        /// </summary>
        private static QueryParameterCollection BuildParameters(JobInfo _param)
        {
            QueryParameterCollection col = new QueryParameterCollection();
            col.Add("SID", _param.SID, DbType.VarNumeric);
            col.Add("USERID", _param.USERID, DbType.VarNumeric);
            col.Add("IINFOTYPE", _param.IINFOTYPE, DbType.AnsiString);
            col.Add("TRUENAME", _param.TRUENAME, DbType.AnsiString);
            col.Add("CARDNO", _param.CARDNO, DbType.AnsiString);
            col.Add("SEX", _param.SEX, DbType.AnsiString);
            col.Add("BIRTHDAY", _param.BIRTHDAY, DbType.AnsiString);
            col.Add("HUKOU", _param.HUKOU, DbType.AnsiString);
            col.Add("HOUSE", _param.HOUSE, DbType.AnsiString);
            col.Add("ADDRESS", _param.ADDRESS, DbType.AnsiString);
            col.Add("POSTCODE", _param.POSTCODE, DbType.AnsiString);
            col.Add("PHONE", _param.PHONE, DbType.AnsiString);
            col.Add("MOBILE", _param.MOBILE, DbType.AnsiString);
            col.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            col.Add("HOMEPAGE", _param.HOMEPAGE, DbType.AnsiString);
            col.Add("PROFESSIONAL", _param.PROFESSIONAL, DbType.AnsiString);
            col.Add("SCHOOL", _param.SCHOOL, DbType.AnsiString);
            col.Add("EDUCATION", _param.EDUCATION, DbType.AnsiString);
            col.Add("FOREIGNL", _param.FOREIGNL, DbType.AnsiString);
            col.Add("FOREIGNLP", _param.FOREIGNLP, DbType.AnsiString);
            col.Add("WORKAGE", _param.WORKAGE, DbType.AnsiString);
            col.Add("WANTWORKIN", _param.WANTWORKIN, DbType.AnsiString);
            col.Add("HOPESALARY", _param.HOPESALARY, DbType.AnsiString);
            col.Add("MONTHLYREQUEST", _param.MONTHLYREQUEST, DbType.AnsiString);
            col.Add("APPLYPOSITIONS", _param.APPLYPOSITIONS, DbType.AnsiString);
            col.Add("SPECIFICPOSITIONS", _param.SPECIFICPOSITIONS, DbType.AnsiString);
            col.Add("NATUREWORK", _param.NATUREWORK, DbType.AnsiString);
            col.Add("PROFILE", _param.PROFILE, DbType.AnsiString);
            // REGDATE is the only value bound as DateTime; the rest are bound as AnsiString or
            // VarNumeric.
            col.Add("REGDATE", _param.REGDATE, DbType.DateTime);
            col.Add("CHECKSTATE", _param.CHECKSTATE, DbType.VarNumeric);
            col.Add("HITS", _param.HITS, DbType.VarNumeric);
            col.Add("COMMENTS", _param.COMMENTS, DbType.VarNumeric);
            return col;
        }
    }
}
