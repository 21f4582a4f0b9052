/*
 * Stores and loads entries of T_CGZH_CGXX on Oracle through the inherited dal helper: insert,
 * update and delete by CGID, a list of all rows, and GetResultsInfo, which turns one row back into
 * a ResultsInfo. Add inserts _param.CGID as given and creates no key, while GetPK returns the next
 * value of the SEQ_T_CGZH_CGXX sequence, which a caller can place in CGID first. Add and Update
 * share one shape: the same 24 values are bound under the placeholder names their SQL uses, and
 * the affected-row count is returned. GetResultsInfo maps columns by name and turns database NULLs
 * into 0 for CGID and HITS and into empty strings for the text fields.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.ResultZH;
using PELVETRO.Common;

namespace PELVETRO.DAL.ResultZH
{
    public class ResultsInfoDA : global::DAL.DABase
    {
        private const string ADD_TCgzhCgxx = "insert into T_CGZH_CGXX  (" +
                                "CGID,CGNAME,SUMMARY,RESPECTIVE,APPLY,INTELLECTUAL,RD_CAPABILITY,TECHNICAL_LEVEL,ADVANTAGES,CERTIFICATION,DESIRE,UNIT_NAME,ADDRESS,LINKER,TELEPHONE,FAX,MOBILE,EMAIL,POST_CODE,HITS,PUBTIME,CHECK_STATE,USERNAME,DOCKING_STATE"
                            + ") values (" +
                                "@CGID,@CGNAME,@SUMMARY,@RESPECTIVE,@APPLY,@INTELLECTUAL,@RdCapability,@TechnicalLevel,@ADVANTAGES,@CERTIFICATION,@DESIRE,@UnitName,@ADDRESS,@LINKER,@TELEPHONE,@FAX,@MOBILE,@EMAIL,@PostCode,@HITS,@PUBTIME,@CheckState,@USERNAME,@DockingState"
                            + ")";

        /// <summary>
        /// CGID is assigned its own value and used in WHERE, so the key keeps its value; the 23
        /// other columns are all overwritten from the object, so any field left at its default
        /// replaces the stored value.
        /// </summary>
        private const string UPDATE_TCgzhCgxx = "update T_CGZH_CGXX  set "
                            + " CGID=@CGID,CGNAME=@CGNAME,SUMMARY=@SUMMARY,RESPECTIVE=@RESPECTIVE,APPLY=@APPLY,INTELLECTUAL=@INTELLECTUAL,RD_CAPABILITY=@RdCapability,TECHNICAL_LEVEL=@TechnicalLevel,ADVANTAGES=@ADVANTAGES,CERTIFICATION=@CERTIFICATION,DESIRE=@DESIRE,UNIT_NAME=@UnitName,ADDRESS=@ADDRESS,LINKER=@LINKER,TELEPHONE=@TELEPHONE,FAX=@FAX,MOBILE=@MOBILE,EMAIL=@EMAIL,POST_CODE=@PostCode,HITS=@HITS,PUBTIME=@PUBTIME,CHECK_STATE=@CheckState,USERNAME=@USERNAME,DOCKING_STATE=@DockingState "
                            + " WHERE CGID=@CGID";

        private const string DELETE_TCgzhCgxx = "delete from  T_CGZH_CGXX  where CGID=@CGID";

        /// <summary>
        /// No filter or ordering: every row, in whatever order the database returns them.
        /// </summary>
        private const string GET_ALL_TCgzhCgxx = "select * from  T_CGZH_CGXX";

        /// <summary>
        /// Read from Oracle's dual; each call advances the sequence even if the value is never
        /// inserted.
        /// </summary>
        private const string GET_PK = "select SEQ_T_CGZH_CGXX.nextval from dual";

        public int GetPK()
        {
            DataSet DsdPk = dal.ExecuteDataset(GET_PK);
            // Parses the text of the first cell of the first table; int.Parse throws for a value
            // beyond Int32.MaxValue.
            return int.Parse(DsdPk.Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// 添加对象到数据库
        /// </summary>
        /// <param name="_param">TCgzhCgxx对象实体参数</param>
        /// <returns></returns>
        public int Add(ResultsInfo _param)
        {
            QueryParameterCollection _coll = new QueryParameterCollection();
            // CGID is taken from the object as given, so a key has to be in place before Add is
            // called; Add never calls GetPK itself.
            _coll.Add("CGID", _param.CGID, DbType.VarNumeric);
            _coll.Add("CGNAME", _param.CGNAME, DbType.AnsiString);
            _coll.Add("SUMMARY", _param.SUMMARY, DbType.AnsiString);
            _coll.Add("RESPECTIVE", _param.RESPECTIVE, DbType.AnsiString);
            _coll.Add("APPLY", _param.APPLY, DbType.AnsiString);
            _coll.Add("INTELLECTUAL", _param.INTELLECTUAL, DbType.AnsiString);
            _coll.Add("RdCapability", _param.RdCapability, DbType.AnsiString);
            _coll.Add("TechnicalLevel", _param.TechnicalLevel, DbType.AnsiString);
            _coll.Add("ADVANTAGES", _param.ADVANTAGES, DbType.AnsiString);
            _coll.Add("CERTIFICATION", _param.CERTIFICATION, DbType.AnsiString);
            _coll.Add("DESIRE", _param.DESIRE, DbType.AnsiString);
            _coll.Add("UnitName", _param.UnitName, DbType.AnsiString);
            _coll.Add("ADDRESS", _param.ADDRESS, DbType.AnsiString);
            _coll.Add("LINKER", _param.LINKER, DbType.AnsiString);
            _coll.Add("TELEPHONE", _param.TELEPHONE, DbType.AnsiString);
            _coll.Add("FAX", _param.FAX, DbType.AnsiString);
            _coll.Add("MOBILE", _param.MOBILE, DbType.AnsiString);
            _coll.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            _coll.Add("PostCode", _param.PostCode, DbType.AnsiString);
            // HITS is bound as a number and PUBTIME as a DateTime; every other field except CGID
            // goes as AnsiString.
            _coll.Add("HITS", _param.HITS, DbType.VarNumeric);
            _coll.Add("PUBTIME", _param.PUBTIME, DbType.DateTime);
            _coll.Add("CheckState", _param.CheckState, DbType.AnsiString);
            _coll.Add("USERNAME", _param.USERNAME, DbType.AnsiString);
            _coll.Add("DockingState", _param.DockingState, DbType.AnsiString);
            return dal.ExecuteNonQuery(ADD_TCgzhCgxx, _coll);
        }

        /// <summary>
        /// 更新数据库对象
        /// </summary>
        /// <param name="_param">TCgzhCgxx对象实体参数</param>
        /// <returns></returns>
        public int Update(ResultsInfo _param)
        {
            QueryParameterCollection _coll = new QueryParameterCollection();
            // The same CGID both sets and selects the row, so an id with no row affects no row.
            _coll.Add("CGID", _param.CGID, DbType.VarNumeric);
            _coll.Add("CGNAME", _param.CGNAME, DbType.AnsiString);
            _coll.Add("SUMMARY", _param.SUMMARY, DbType.AnsiString);
            _coll.Add("RESPECTIVE", _param.RESPECTIVE, DbType.AnsiString);
            _coll.Add("APPLY", _param.APPLY, DbType.AnsiString);
            _coll.Add("INTELLECTUAL", _param.INTELLECTUAL, DbType.AnsiString);
            _coll.Add("RdCapability", _param.RdCapability, DbType.AnsiString);
            _coll.Add("TechnicalLevel", _param.TechnicalLevel, DbType.AnsiString);
            _coll.Add("ADVANTAGES", _param.ADVANTAGES, DbType.AnsiString);
            _coll.Add("CERTIFICATION", _param.CERTIFICATION, DbType.AnsiString);
            _coll.Add("DESIRE", _param.DESIRE, DbType.AnsiString);
            _coll.Add("UnitName", _param.UnitName, DbType.AnsiString);
            _coll.Add("ADDRESS", _param.ADDRESS, DbType.AnsiString);
            _coll.Add("LINKER", _param.LINKER, DbType.AnsiString);
            _coll.Add("TELEPHONE", _param.TELEPHONE, DbType.AnsiString);
            _coll.Add("FAX", _param.FAX, DbType.AnsiString);
            _coll.Add("MOBILE", _param.MOBILE, DbType.AnsiString);
            _coll.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            _coll.Add("PostCode", _param.PostCode, DbType.AnsiString);
            _coll.Add("HITS", _param.HITS, DbType.VarNumeric);
            _coll.Add("PUBTIME", _param.PUBTIME, DbType.DateTime);
            _coll.Add("CheckState", _param.CheckState, DbType.AnsiString);
            _coll.Add("USERNAME", _param.USERNAME, DbType.AnsiString);
            _coll.Add("DockingState", _param.DockingState, DbType.AnsiString);
            return dal.ExecuteNonQuery(UPDATE_TCgzhCgxx, _coll);
        }

        /// <summary>
        /// 删除数据库对象表里的数据
        /// </summary>
        /// <param name="CGID">CGID</param>
        /// <returns></returns>
        public int Delete(int CGID)
        {
            QueryParameterCollection _coll = new QueryParameterCollection();
            _coll.Add("CGID", CGID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TCgzhCgxx, _coll);
        }

        /// <summary>
        /// 选择所有数据对象
        /// </summary>
        /// <returns></returns>
        public DataSet GETALLTCgzhCgxx()
        {
            return dal.ExecuteDataset(GET_ALL_TCgzhCgxx);
        }

         #region 
        /// <summary>
        /// select * makes GetResultsInfo depend on column names rather than positions; a renamed
        /// column makes the DataRow indexer throw ArgumentException.
        /// </summary>
        private const string GET_ONE_RESULTSINFO = "select * from  T_CGZH_CGXX  where CGID=@CGID";
        /// <summary>
        /// 获取一条对象数据
        /// </summary>
        /// <param name="CGID">CGID</param>
        /// <returns>ResultsInfo对象</returns>
        public ResultsInfo GetResultsInfo(decimal CGID)
        {
            QueryParameterCollection _coll = new QueryParameterCollection();
            _coll.Add("CGID", CGID, DbType.Decimal);
            DataSet _dataset = dal.ExecuteDataset(GET_ONE_RESULTSINFO, _coll);
            // Null comes back when there is no dataset or no matching row; only Rows[0] is read,
            // so if several rows match, the first one returned is used.
            if (_dataset == null || _dataset.Tables[0] == null || _dataset.Tables[0].Rows.Count == 0)
                return null;
            ResultsInfo _param = new ResultsInfo();
            // A NULL cell holds DBNull.Value, whose ToString() is the empty string, so a NULL CGID
            // becomes 0; the "null" comparison covers a cell holding that literal text.
            if(_dataset.Tables[0].Rows[0]["CGID"].ToString().Equals("null")|| _dataset.Tables[0].Rows[0]["CGID"].ToString().Equals(""))
            {
               _param.CGID = 0;
            }
            else
            {
               // Non-empty text is converted by StringUtil.Convert2Decimal.
               _param.CGID =StringUtil.Convert2Decimal(_dataset.Tables[0].Rows[0]["CGID"].ToString());
            }
            
            // The DataRow indexer returns DBNull.Value, not null, for a NULL column, so this test
            // passes for every existing column and a NULL text field is stored as an empty string;
            // the same holds for each text field below.
            if (_dataset.Tables[0].Rows[0]["CGNAME"] != null)
                _param.CGNAME = _dataset.Tables[0].Rows[0]["CGNAME"].ToString();
            if (_dataset.Tables[0].Rows[0]["SUMMARY"] != null)
                _param.SUMMARY = _dataset.Tables[0].Rows[0]["SUMMARY"].ToString();
            if (_dataset.Tables[0].Rows[0]["RESPECTIVE"] != null)
                _param.RESPECTIVE = _dataset.Tables[0].Rows[0]["RESPECTIVE"].ToString();
            if (_dataset.Tables[0].Rows[0]["APPLY"] != null)
                _param.APPLY = _dataset.Tables[0].Rows[0]["APPLY"].ToString();
            if (_dataset.Tables[0].Rows[0]["INTELLECTUAL"] != null)
                _param.INTELLECTUAL = _dataset.Tables[0].Rows[0]["INTELLECTUAL"].ToString();
            if (_dataset.Tables[0].Rows[0]["RD_CAPABILITY"] != null)
                _param.RdCapability = _dataset.Tables[0].Rows[0]["RD_CAPABILITY"].ToString();
            if (_dataset.Tables[0].Rows[0]["TECHNICAL_LEVEL"] != null)
                _param.TechnicalLevel = _dataset.Tables[0].Rows[0]["TECHNICAL_LEVEL"].ToString();
            if (_dataset.Tables[0].Rows[0]["ADVANTAGES"] != null)
                _param.ADVANTAGES = _dataset.Tables[0].Rows[0]["ADVANTAGES"].ToString();
            if (_dataset.Tables[0].Rows[0]["CERTIFICATION"] != null)
                _param.CERTIFICATION = _dataset.Tables[0].Rows[0]["CERTIFICATION"].ToString();
            if (_dataset.Tables[0].Rows[0]["DESIRE"] != null)
                _param.DESIRE = _dataset.Tables[0].Rows[0]["DESIRE"].ToString();
            if (_dataset.Tables[0].Rows[0]["UNIT_NAME"] != null)
                _param.UnitName = _dataset.Tables[0].Rows[0]["UNIT_NAME"].ToString();
            if (_dataset.Tables[0].Rows[0]["ADDRESS"] != null)
                _param.ADDRESS = _dataset.Tables[0].Rows[0]["ADDRESS"].ToString();
            if (_dataset.Tables[0].Rows[0]["LINKER"] != null)
                _param.LINKER = _dataset.Tables[0].Rows[0]["LINKER"].ToString();
            if (_dataset.Tables[0].Rows[0]["TELEPHONE"] != null)
                _param.TELEPHONE = _dataset.Tables[0].Rows[0]["TELEPHONE"].ToString();
            if (_dataset.Tables[0].Rows[0]["FAX"] != null)
                _param.FAX = _dataset.Tables[0].Rows[0]["FAX"].ToString();
            if (_dataset.Tables[0].Rows[0]["MOBILE"] != null)
                _param.MOBILE = _dataset.Tables[0].Rows[0]["MOBILE"].ToString();
            if (_dataset.Tables[0].Rows[0]["EMAIL"] != null)
                _param.EMAIL = _dataset.Tables[0].Rows[0]["EMAIL"].ToString();
            if (_dataset.Tables[0].Rows[0]["POST_CODE"] != null)
                _param.PostCode = _dataset.Tables[0].Rows[0]["POST_CODE"].ToString();
            // HITS follows the CGID rule: NULL, empty or the text "null" gives 0, and any other
            // text goes to Convert2Decimal.
            if(_dataset.Tables[0].Rows[0]["HITS"].ToString().Equals("null") || _dataset.Tables[0].Rows[0]["HITS"].ToString().Equals(""))
            {
               _param.HITS = 0;
            }
            else
            {
               _param.HITS = StringUtil.Convert2Decimal(_dataset.Tables[0].Rows[0]["HITS"].ToString());
            }
            // PUBTIME is converted from its ToString() text, which uses the current culture's date
            // format, so Convert2DateTime has to accept that format; a NULL arrives as an empty
            // string.
            if (_dataset.Tables[0].Rows[0]["PUBTIME"] != null)
                _param.PUBTIME = StringUtil.Convert2DateTime(_dataset.Tables[0].Rows[0]["PUBTIME"].ToString());
            if (_dataset.Tables[0].Rows[0]["CHECK_STATE"] != null)
                _param.CheckState = _dataset.Tables[0].Rows[0]["CHECK_STATE"].ToString();
            if (_dataset.Tables[0].Rows[0]["USERNAME"] != null)
                _param.USERNAME = _dataset.Tables[0].Rows[0]["USERNAME"].ToString();
            if (_dataset.Tables[0].Rows[0]["DOCKING_STATE"] != null)
                _param.DockingState = _dataset.Tables[0].Rows[0]["DOCKING_STATE"].ToString();
            // Only the 24 mapped columns are copied; any other column that select * returns is
            // ignored.
            return _param;
        }
        #endregion
        }
}
