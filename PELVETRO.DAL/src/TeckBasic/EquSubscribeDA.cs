/*
 * Stores and reads equipment booking requests in T_EQU_SUBSCRIBE through the dal helper from
 * DABase. Add lets the database assign SID from SEQ_T_EQU_SUBSCRIBE and sets a fixed initial FLAG.
 * Update rewrites the other editable columns but leaves FLAG alone, so UpdateSubscribeFlag is the
 * method here that changes FLAG afterwards. GetNew and SearchSubscribe share one query that joins
 * requests to T_JC_EQUIPMENT and keeps those starting within the last 30 days.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.TeckBasic;


///<summary>
///数据访问类:EquSubscribeDA
///</summary>
namespace PELVETRO.DAL.TeckBasic
{
    public class EquSubscribeDA : global::DAL.DABase
    {
        #region Variables & Properties
        public EquSubscribeDA()
        {
        }
        #endregion
        /// <summary>
        /// SID and FLAG are filled in the SQL, not from parameters, so the model's SID and FLAG are
        /// ignored on insert and every new row starts with the same status text.
        /// </summary>
        private const string ADD_TEquSubscribe = "insert into T_EQU_SUBSCRIBE  (SID,EQU_SID,START_DATE,END_DATE,YUYUEREN,DEPARTMENT,PHONE,EMAIL,ZIP,ADDRESS,USE,REQUIRE,FLAG) values (SEQ_T_EQU_SUBSCRIBE.NEXTVAL,@EquSid,@StartDate,@EndDate,@YUYUEREN,@DEPARTMENT,@PHONE,@EMAIL,@ZIP,@ADDRESS,@USE,@REQUIRE,'未处理')";
        private const string UPDATE_TEquSubscribe = "update T_EQU_SUBSCRIBE  set    EQU_SID=@EquSid, START_DATE=@StartDate, END_DATE=@EndDate, YUYUEREN=@YUYUEREN, DEPARTMENT=@DEPARTMENT, PHONE=@PHONE, EMAIL=@EMAIL, ZIP=@ZIP, ADDRESS=@ADDRESS, USE=@USE, REQUIRE=@REQUIRE  WHERE SID=@sid";
        private const string DELETE_TEquSubscribe = "delete from  T_EQU_SUBSCRIBE  where SID=@sid";
        /// <summary>
        /// sysdate - 30 is Oracle date arithmetic in days, so a request whose start_date is 31 days
        /// before now is left out and one 29 days before is kept; the trailing space lets
        /// SearchSubscribe append further conditions.
        /// </summary>
        private const string GET_NEW_SUBSCRIBE = "select b.sid,a.equ_no,a.equ_name,b.yuyueren,b.department,b.phone,b.email,b.start_date,b.end_date,b.flag from t_jc_equipment a, t_equ_subscribe b where a.sid = b.equ_sid and b.start_date >= sysdate - 30 ";
        public int Add(EquSubscribe _param)
        {

            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("EquSid", _param.EquSid, System.Data.DbType.VarNumeric);
            parameters.Add("StartDate", _param.StartDate, System.Data.DbType.DateTime);
            parameters.Add("EndDate", _param.EndDate, System.Data.DbType.DateTime);
            parameters.Add("YUYUEREN", _param.YUYUEREN, System.Data.DbType.AnsiString);
            parameters.Add("DEPARTMENT", _param.DEPARTMENT, System.Data.DbType.AnsiString);
            parameters.Add("PHONE", _param.PHONE, System.Data.DbType.AnsiString);
            parameters.Add("EMAIL", _param.EMAIL, System.Data.DbType.AnsiString);
            parameters.Add("ZIP", _param.ZIP, System.Data.DbType.AnsiString);
            parameters.Add("ADDRESS", _param.ADDRESS, System.Data.DbType.AnsiString);
            parameters.Add("USE", _param.USE, System.Data.DbType.AnsiString);
            parameters.Add("REQUIRE", _param.REQUIRE, System.Data.DbType.AnsiString);
            return dal.ExecuteNonQuery(ADD_TEquSubscribe, parameters);


        }
        /// <summary>
        /// Writes the editable columns from the model and matches the row by SID; FLAG is not in
        /// the statement, so the status survives an update.
        /// </summary>
        public int Update(EquSubscribe _param)
        {

            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("SID", _param.SID, System.Data.DbType.VarNumeric);
            parameters.Add("EquSid", _param.EquSid, System.Data.DbType.VarNumeric);
            parameters.Add("StartDate", _param.StartDate, System.Data.DbType.DateTime);
            parameters.Add("EndDate", _param.EndDate, System.Data.DbType.DateTime);
            parameters.Add("YUYUEREN", _param.YUYUEREN, System.Data.DbType.AnsiString);
            parameters.Add("DEPARTMENT", _param.DEPARTMENT, System.Data.DbType.AnsiString);
            parameters.Add("PHONE", _param.PHONE, System.Data.DbType.AnsiString);
            parameters.Add("EMAIL", _param.EMAIL, System.Data.DbType.AnsiString);
            parameters.Add("ZIP", _param.ZIP, System.Data.DbType.AnsiString);
            parameters.Add("ADDRESS", _param.ADDRESS, System.Data.DbType.AnsiString);
            parameters.Add("USE", _param.USE, System.Data.DbType.AnsiString);
            parameters.Add("REQUIRE", _param.REQUIRE, System.Data.DbType.AnsiString);
            return dal.ExecuteNonQuery(UPDATE_TEquSubscribe, parameters);

        }

        public int Delete(int sid)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("sid", sid, System.Data.DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TEquSubscribe, parameters);
        }

        public EquSubscribe GetSubscribe(int sid)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("sid", sid, System.Data.DbType.Decimal);

            DataSet ds = dal.ExecuteDataset("select * from t_equ_subscribe where sid=@sid", parameters);
            // Returns null when no row has this sid.
            if (ds == null || ds.Tables[0].Rows.Count < 1)
            {
                return null;
            }
            EquSubscribe sub = new EquSubscribe();
            sub.ADDRESS = ds.Tables[0].Rows[0]["ADDRESS"].ToString();
            sub.DEPARTMENT = ds.Tables[0].Rows[0]["DEPARTMENT"].ToString();
            sub.EMAIL = ds.Tables[0].Rows[0]["EMAIL"].ToString();
            // DateTime.Parse and decimal.Parse work on the cell text, so a NULL date or key
            // becomes an empty string and throws FormatException, whereas NULL text columns become
            // empty strings.
            sub.EndDate = DateTime.Parse(ds.Tables[0].Rows[0]["END_DATE"].ToString());
            sub.EquSid = decimal.Parse(ds.Tables[0].Rows[0]["EQU_SID"].ToString());
            sub.PHONE = ds.Tables[0].Rows[0]["PHONE"].ToString();
            sub.REQUIRE = ds.Tables[0].Rows[0]["REQUIRE"].ToString();
            sub.SID = decimal.Parse(ds.Tables[0].Rows[0]["SID"].ToString());
            sub.StartDate = DateTime.Parse(ds.Tables[0].Rows[0]["START_DATE"].ToString());
            sub.USE = ds.Tables[0].Rows[0]["USE"].ToString();
            sub.YUYUEREN = ds.Tables[0].Rows[0]["YUYUEREN"].ToString();
            sub.ZIP = ds.Tables[0].Rows[0]["ZIP"].ToString();
            sub.FLAG = ds.Tables[0].Rows[0]["FLAG"].ToString();
            return sub;
        }

        public DataSet GetNew()
        {
            return dal.ExecuteDataset(GET_NEW_SUBSCRIBE);
        }

        /// <summary>
        /// Changes only the status and returns 0 when no row has the given sid.
        /// </summary>
        public int UpdateSubscribeFlag(int sid, string flag)
        {
            string str_sql = "update t_equ_subscribe set flag=@flag where sid=@sid";
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("flag", flag, DbType.AnsiString);
            parameters.Add("sid", sid, DbType.Decimal);
            return dal.ExecuteNonQuery(str_sql, parameters);
        }

        /// <summary>
        /// The where text is appended unchanged after the 30-day condition, so it must start with a
        /// connective such as " and ..." to narrow the result; the 30-day limit stays in force in
        /// every search.
        /// </summary>
        public DataSet SearchSubscribe( String where)
        {
            return dal.ExecuteDataset(GET_NEW_SUBSCRIBE +where);
        }
    }
}
