/*
 * Reads and writes rows of T_ZX_CLASS, a category table whose rows hold a question total plus
 * resolved and unresolved counts. Each write method binds the model's properties to named
 * parameters and passes them with the SQL to the inherited dal object. Reads either return the raw
 * DataSet or copy one row into an AdviceClass, turning NULL numbers into 0. The insert does not
 * generate a key, so a caller gets one from the table's sequence through GetPK and puts it in CID
 * before calling Add.
 */
using System;
using System.Data;

using HFFramework.Data;
using PELVETRO.Model.Advice;

namespace PELVETRO.DAL.Advice
{
    /// <summary>
    /// 有关栏目分类数据库操作均在此类中定义。
    /// </summary>
    public class AdviceClassDA : global::DAL.DABase
    {
        
        //增加栏目分类
        private const string ADD_TZxClass = "insert into T_ZX_CLASS  (CID,CNAME,DESCRIPT,SECTIONID,QNUMBER,RESOLVED,UNRESOLVED,ADDTIME) values (@CID,@CNAME,@DESCRIPT,@SECTIONID,@QNUMBER,@RESOLVED,@UNRESOLVED,@ADDTIME)";
        
        //修改栏目分类
        private const string UPDATE_TZxClass = "update T_ZX_CLASS  set  CID=@CID,CNAME=@CNAME,DESCRIPT=@DESCRIPT,SECTIONID=@SECTIONID,QNUMBER=@QNUMBER,RESOLVED=@RESOLVED,UNRESOLVED=@UNRESOLVED,ADDTIME=@ADDTIME  WHERE CID=@CID";
        
        //按照主键CID删除栏目分类
        private const string DELETE_TZxClass = "delete from  T_ZX_CLASS  where CID=@CID";

        //获取所有栏目分类
        private const string GET_ALL_TZxClass = "select * from  T_ZX_CLASS";

        //获取主键
        private const string GET_PK = "select SEQ_T_ZX_CLASS.nextval from dual";
        
        //按主键获取栏目分类
        private const string GET_ONE_ADVICECLASS = "select * from  T_ZX_CLASS  where CID=@CID";
        
        /// <summary>
        /// Runs the sequence query and parses the one cell it returns, so each call advances
        /// SEQ_T_ZX_CLASS. int.Parse throws once the sequence value is above int.MaxValue.
        /// </summary>
        public int GetPK()
        {
            DataSet ds = dal.ExecuteDataset(GET_PK);
            return int.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        #region 添加修改删除

        /// <summary>
        /// Inserts every column from the model, CID included, so CID must already hold a key,
        /// normally one from GetPK. The int returned is whatever dal.ExecuteNonQuery reports.
        /// </summary>
        public int Add( AdviceClass _param )
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("CID" , _param.CID , DbType.VarNumeric );
            param.Add("CNAME" , _param.CNAME , DbType.AnsiString );
            param.Add("DESCRIPT" , _param.DESCRIPT , DbType.AnsiString );
            param.Add("SECTIONID" , _param.SECTIONID , DbType.VarNumeric );
            param.Add("QNUMBER" , _param.QNUMBER , DbType.VarNumeric );
            param.Add("RESOLVED" , _param.RESOLVED , DbType.VarNumeric );
            param.Add("UNRESOLVED" , _param.UNRESOLVED , DbType.VarNumeric );
            param.Add("ADDTIME" , _param.ADDTIME , DbType.DateTime );
            return dal.ExecuteNonQuery( ADD_TZxClass , param );
        }

        /// <summary>
        /// Overwrites all eight columns of the row whose CID matches, and sets CID to its own
        /// value, so the key never changes here. Model fields left at their defaults are written as
        /// they are, ADDTIME and the three counters included. This replaces counts that the
        /// increment methods in AdviceClassExtDA keep.
        /// </summary>
        public int Update( AdviceClass _param )
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("CID" , _param.CID , DbType.VarNumeric );
            param.Add("CNAME" , _param.CNAME , DbType.AnsiString );
            param.Add("DESCRIPT" , _param.DESCRIPT , DbType.AnsiString );
            param.Add("SECTIONID" , _param.SECTIONID , DbType.VarNumeric );
            param.Add("QNUMBER" , _param.QNUMBER , DbType.VarNumeric );
            param.Add("RESOLVED" , _param.RESOLVED , DbType.VarNumeric );
            param.Add("UNRESOLVED" , _param.UNRESOLVED , DbType.VarNumeric );
            param.Add("ADDTIME" , _param.ADDTIME , DbType.DateTime );
            return dal.ExecuteNonQuery( UPDATE_TZxClass , param );
        }

        /// <summary>
        /// The int key is bound as a Decimal parameter. A CID with no row deletes nothing.
        /// </summary>
        public int Delete( int CID )
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add( "CID" , CID , DbType.Decimal);
            return dal.ExecuteNonQuery( DELETE_TZxClass , param );
        }

        #endregion

        #region 读取

        /// <summary>
        /// Returns every category row as the raw DataSet, with no filter and no ordering.
        /// </summary>
        public DataSet GETALLTZxClass()
        {
            return dal.ExecuteDataset( GET_ALL_TZxClass );
        }

        /// <summary>
        /// Returns null when no row matches. Otherwise it copies only the first row into a new
        /// AdviceClass.
        /// </summary>
        public AdviceClass GetAdviceClass( decimal CID )
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("CID", CID, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(GET_ONE_ADVICECLASS, param);
            if (ds == null || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0)
            { return null; }
            AdviceClass record = new AdviceClass();

            // A database NULL arrives as DBNull, whose ToString is an empty string, so the empty
            // check maps NULL to 0. The "null" check does the same for the literal text null.
            // Example: a CID of 12 becomes "12" and is handed to StringUtil.Convert2Decimal.
            if (ds.Tables[0].Rows[0]["CID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["CID"].ToString().Equals(""))
            {
                record.CID = 0;
            }
            else
            {
                record.CID = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["CID"].ToString());
            }

            // The DataRow indexer returns DBNull, not null, for a NULL column, so this test passes
            // and a NULL CNAME becomes an empty string. DESCRIPT below behaves the same way.
            if (ds.Tables[0].Rows[0]["CNAME"] != null)
                record.CNAME = ds.Tables[0].Rows[0]["CNAME"].ToString();

            if (ds.Tables[0].Rows[0]["DESCRIPT"] != null)
                record.DESCRIPT = ds.Tables[0].Rows[0]["DESCRIPT"].ToString();

            if (ds.Tables[0].Rows[0]["SECTIONID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["SECTIONID"].ToString().Equals(""))
            {
                record.SECTIONID = 0;
            }
            else
            {
                record.SECTIONID = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["SECTIONID"].ToString());
            }

            if (ds.Tables[0].Rows[0]["QNUMBER"].ToString().Equals("null") || ds.Tables[0].Rows[0]["QNUMBER"].ToString().Equals(""))
            {
                record.QNUMBER = 0;
            }
            else
            {
                record.QNUMBER = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["QNUMBER"].ToString());
            }

            if (ds.Tables[0].Rows[0]["RESOLVED"].ToString().Equals("null") || ds.Tables[0].Rows[0]["RESOLVED"].ToString().Equals(""))
            {
                record.RESOLVED = 0;
            }
            else
            {
                record.RESOLVED = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["RESOLVED"].ToString());
            }

            if (ds.Tables[0].Rows[0]["UNRESOLVED"].ToString().Equals("null") || ds.Tables[0].Rows[0]["UNRESOLVED"].ToString().Equals(""))
            {
                record.UNRESOLVED = 0;
            }
            else
            {
                record.UNRESOLVED = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["UNRESOLVED"].ToString());
            }

            // ADDTIME passes the same test, so a NULL date reaches StringUtil.Convert2DateTime as
            // an empty string, and that method decides the result.
            if (ds.Tables[0].Rows[0]["ADDTIME"] != null)
                record.ADDTIME = PELVETRO.Common.StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["ADDTIME"].ToString());
            return record;
        }

        #endregion
    }
}
