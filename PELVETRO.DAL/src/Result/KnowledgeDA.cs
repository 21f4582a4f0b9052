/*
 * Reads and writes rows of T_CG_KNOWLEDGE, keyed by KID and carrying a SID column that
 * KnowledgeExtDA searches by. Insert and update bind all eight columns from a Knowledge model and
 * pass the SQL to the inherited dal object. GetKnowledge copies one fetched row back into a model,
 * turning NULL numbers into 0. The insert does not generate KID, so a caller gets one from
 * SEQ_T_CG_KNOWLEDGE through GetPK and sets it before Add.
 */
using System;
using System.Data;

using HFFramework.Data;
using PELVETRO.Model.Result;

namespace PELVETRO.DAL.Result
{
    /// <summary>
    /// 有关知识点数据库操作均在此类中定义。
    /// </summary>
    public class KnowledgeDA : global::DAL.DABase
    {
        
        //增加知识点
        private const string ADD_TCgKnowledge = "insert into T_CG_KNOWLEDGE  (KID,SID,FORMS,STATE,ITEMING,ITEMED,REGISTRATION_NUMBER,REGISTRATION_NAME) values (@KID,@SID,@FORMS,@STATE,@ITEMING,@ITEMED,@RegistrationNumber,@RegistrationName)";
        
        //修改知识点
        private const string UPDATE_TCgKnowledge = "update T_CG_KNOWLEDGE  set  KID=@KID,SID=@SID,FORMS=@FORMS,STATE=@STATE,ITEMING=@ITEMING,ITEMED=@ITEMED,REGISTRATION_NUMBER=@RegistrationNumber,REGISTRATION_NAME=@RegistrationName  WHERE KID=@KID";
        
        //按照主键KID删除知识点
        private const string DELETE_TCgKnowledge = "delete from  T_CG_KNOWLEDGE  where KID=@KID";

        //获取所有知识点
        private const string GET_ALL_TCgKnowledge = "select * from  T_CG_KNOWLEDGE";

        //获取主键
        private const string GET_PK = "select SEQ_T_CG_KNOWLEDGE.nextval from dual";
        
        //按主键获取知识点
        private const string GET_ONE_KNOWLEDGE = "select * from  T_CG_KNOWLEDGE  where KID=@KID";
        
        /// <summary>
        /// Advances SEQ_T_CG_KNOWLEDGE once per call and parses the returned cell with int.Parse,
        /// which throws when the value is above int.MaxValue.
        /// </summary>
        public int GetPK()
        {
            DataSet ds = dal.ExecuteDataset(GET_PK);
            return int.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        #region 添加修改删除

        /// <summary>
        /// KID, SID, ITEMING and ITEMED are bound as numbers, while FORMS and STATE are bound as
        /// strings. KID must already hold a key, normally one from GetPK.
        /// </summary>
        public int Add( Knowledge _param )
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("KID" , _param.KID , DbType.VarNumeric );
            param.Add("SID" , _param.SID , DbType.VarNumeric );
            param.Add("FORMS" , _param.FORMS , DbType.AnsiString );
            param.Add("STATE" , _param.STATE , DbType.AnsiString );
            param.Add("ITEMING" , _param.ITEMING , DbType.VarNumeric );
            param.Add("ITEMED" , _param.ITEMED , DbType.VarNumeric );
            param.Add("RegistrationNumber", _param.RegistrationNumber, DbType.AnsiString);
            param.Add("RegistrationName", _param.RegistrationName, DbType.AnsiString);
            return dal.ExecuteNonQuery( ADD_TCgKnowledge , param );
        }

        /// <summary>
        /// Replaces all columns of the row with a matching KID and keeps KID itself. The
        /// registration number and name are overwritten too, even when the model leaves them empty.
        /// </summary>
        public int Update( Knowledge _param )
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("KID" , _param.KID , DbType.VarNumeric );
            param.Add("SID" , _param.SID , DbType.VarNumeric );
            param.Add("FORMS" , _param.FORMS , DbType.AnsiString );
            param.Add("STATE" , _param.STATE , DbType.AnsiString );
            param.Add("ITEMING" , _param.ITEMING , DbType.VarNumeric );
            param.Add("ITEMED" , _param.ITEMED , DbType.VarNumeric );
            param.Add("RegistrationNumber", _param.RegistrationNumber, DbType.AnsiString);
            param.Add("RegistrationName", _param.RegistrationName, DbType.AnsiString);
            return dal.ExecuteNonQuery( UPDATE_TCgKnowledge , param );
        }

        /// <summary>
        /// Removes one row by KID, binding the int as a Decimal. A KID with no row deletes nothing.
        /// </summary>
        public int Delete( int KID )
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add( "KID" , KID , DbType.Decimal);
            return dal.ExecuteNonQuery( DELETE_TCgKnowledge , param );
        }

        #endregion

        #region 读取

        /// <summary>
        /// Returns every row of T_CG_KNOWLEDGE, with no filter and no ordering.
        /// </summary>
        public DataSet GETALLTCgKnowledge()
        {
            return dal.ExecuteDataset( GET_ALL_TCgKnowledge );
        }

        /// <summary>
        /// Returns null when no row has this KID. Otherwise it builds a Knowledge from the first
        /// row only.
        /// </summary>
        public Knowledge GetKnowledge( decimal KID )
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("KID", KID, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(GET_ONE_KNOWLEDGE, param);
            if (ds == null || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0)
            { return null; }
            Knowledge record = new Knowledge();
            
            // A NULL reads as an empty string, and the literal text null is treated the same way,
            // so both give 0. Any other text goes to StringUtil.Convert2Decimal. Example: a NULL
            // ITEMING gives 0, and an ITEMING of 3 is passed on as "3".
            if ( ds.Tables[0].Rows[0]["KID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["KID"].ToString().Equals(""))
            {
                record.KID = 0;
            }
            else
            {
                record.KID = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["KID"].ToString());
            }

            if (ds.Tables[0].Rows[0]["SID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["SID"].ToString().Equals(""))
            {
                record.SID = 0;
            }
            else
            {
                record.SID = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["SID"].ToString());
            }

            // For a NULL column the DataRow indexer gives DBNull, never null, so this test passes
            // and a NULL FORMS becomes an empty string. STATE and both registration columns work
            // the same way.
            if ( ds.Tables[0].Rows[0]["FORMS"] != null )
                record.FORMS = ds.Tables[0].Rows[0]["FORMS"].ToString();

            if ( ds.Tables[0].Rows[0]["STATE"] != null)
                record.STATE = ds.Tables[0].Rows[0]["STATE"].ToString();

            if (ds.Tables[0].Rows[0]["ITEMING"].ToString().Equals("null") || ds.Tables[0].Rows[0]["ITEMING"].ToString().Equals(""))
            {
                record.ITEMING = 0;
            }
            else
            {
                record.ITEMING = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["ITEMING"].ToString());
            }

            if (ds.Tables[0].Rows[0]["ITEMED"].ToString().Equals("null") || ds.Tables[0].Rows[0]["ITEMED"].ToString().Equals(""))
            {
                record.ITEMED = 0;
            }
            else
            {
                record.ITEMED = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["ITEMED"].ToString());
            }

            if (ds.Tables[0].Rows[0]["REGISTRATION_NUMBER"] != null)
                record.RegistrationNumber = ds.Tables[0].Rows[0]["REGISTRATION_NUMBER"].ToString();

            if (ds.Tables[0].Rows[0]["REGISTRATION_NAME"] != null)
                record.RegistrationName = ds.Tables[0].Rows[0]["REGISTRATION_NAME"].ToString();
            
            return record;
        }

        #endregion
    }
}
