/*
 * Manages T_STANDARD rows: Add draws its ID from the SEQ_T_STANDARD_ID sequence through
 * getScienceORG_id, Update and Delete locate rows by ID, and the readers return DataSets either
 * unfiltered or filtered by record_id, most of them ordered by descending ID. A title search
 * accepts free text but screens it for a few keywords before binding it as a parameter. All SQL
 * runs through the inherited dal helper.
 */
using System;
using HFFramework.Data;
using System.Data;
using PELVETRO.Model.OTHER;
using PELVETRO.Common;
using DAL;

namespace PELVETRO.DAL.OTHER
{
	public class T_STANDARD_DA:DABase
	{
        private const string ADD_STR = "insert into T_STANDARD(ID,TITLE,STANDARD_FILE,STANDARD_UNIT,STANDARD_PERSON,STANDARD_TEL,STANDARD_NO,RECORD_ID) values (@ID,@TITLE,@STANDARD_FILE,@STANDARD_UNIT,@STANDARD_PERSON,@STANDARD_TEL,@STANDARD_NO,@RECORD_ID)";
        private const string UPDATE_STR = "update T_STANDARD set TITLE=@TITLE,STANDARD_FILE=@STANDARD_FILE,STANDARD_UNIT=@STANDARD_UNIT,STANDARD_PERSON=@STANDARD_PERSON,STANDARD_TEL=@STANDARD_TEL,STANDARD_NO=@STANDARD_NO where ID=@ID";
        private const string DELETE_STR = "delete from T_STANDARD where ID=@ID";
        private const string GET_ALL_STR = "select * from T_STANDARD where ID=@ID";

        private const string  GET_ALL_STR1 = "select * from T_STANDARD where Title like '%@title%' or title='@title'";
        /// <summary>
        /// Selecting NEXTVAL from dual advances the sequence by one on every execution, whether or
        /// not the number is later used.
        /// </summary>
        private const string SciencE_ORG_idstr = "select SEQ_T_STANDARD_ID.nextval from dual";

        #region 根据ID查询专家库
        /// <summary>
        /// 根据ID查询专家库
        /// </summary>
        private const string GET_ALL_S = "select * from T_STANDARD where record_id=@record_id  order by id desc";
        #endregion

        #region 查询全部专家库
        /// <summary>
        /// 查询全部专家库
        /// </summary>
        private const string GET_ALL = "select * from T_STANDARD  order by id desc";
        #endregion 

        #region 查询制定专家库
        /// <summary>
        /// 查询制定专家库
        /// </summary>
        /// <returns></returns>
        public DataSet get_all_manager()
        {
            // Returns every row, highest ID first, with no filter.
            return dal.ExecuteDataset(GET_ALL);
        }
        #endregion


        #region 根据ID查询专家库
        /// <summary>
        /// 根据ID查询专家库
        /// </summary>
        /// <param name="id">参数</param>
        /// <returns></returns>
        public DataSet get_all(int id)
        {
            QueryParameterCollection _params = new QueryParameterCollection();
            // Despite the parameter name, the value filters the record_id column, not ID, so
            // several rows may come back.
            _params.Add("record_id", id, DbType.Decimal);
            return dal.ExecuteDataset(GET_ALL_S, _params);
        }
        #endregion

        #region 取得专家库ID
        /// <summary>
        /// 取得专家库ID
        /// </summary>
        /// <returns></returns>
        public int getScienceORG_id()
        {
            DataSet newdataSet = new DataSet();
            newdataSet = dal.ExecuteDataset(SciencE_ORG_idstr);
            // Takes the single value in the first row and returns it minus one; for example a
            // NEXTVAL of 42 yields 41. Each call consumes one sequence value.
            int i = Convert.ToInt32(newdataSet.Tables[0].Rows[0].ItemArray[0]) - 1;
            return i;
        }
        #endregion

        #region 添加专家库
        /// <summary>
        /// 添加专家库
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int Add(t_standard _param)
		{
            QueryParameterCollection _params = new QueryParameterCollection();
            // The ID is fetched here rather than taken from _param, so any ID the caller set is
            // ignored and one sequence value is used per insert.
            _params.Add("ID", getScienceORG_id(), DbType.VarNumeric);
            _params.Add("TITLE", _param.TITLE, DbType.AnsiString);
            _params.Add("STANDARD_FILE", _param.STANDARD_FILE, DbType.AnsiString);
            _params.Add("STANDARD_UNIT", _param.STANDARD_UNIT, DbType.AnsiString);
            _params.Add("STANDARD_PERSON", _param.STANDARD_PERSON, DbType.AnsiString);
            _params.Add("STANDARD_TEL", _param.STANDARD_TEL, DbType.AnsiString);
            _params.Add("STANDARD_NO", _param.STANDARD_NO, DbType.AnsiString);
            _params.Add("record_id", _param.record_id, DbType.VarNumeric);
            return dal.ExecuteNonQuery(ADD_STR, _params); 
            
		}
        #endregion

        #region 修改专家库
        /// <summary>
        /// 修改专家库
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int Update(t_standard _param)
		{
            QueryParameterCollection _params = new QueryParameterCollection();
            // ID selects the row to change; RECORD_ID is not in the update statement, so it keeps
            // the value it was inserted with.
            _params.Add("ID", _param.ID, DbType.VarNumeric);
            _params.Add("TITLE", _param.TITLE, DbType.AnsiString);
            _params.Add("STANDARD_FILE", _param.STANDARD_FILE, DbType.AnsiString);
            _params.Add("STANDARD_UNIT", _param.STANDARD_UNIT, DbType.AnsiString);
            _params.Add("STANDARD_PERSON", _param.STANDARD_PERSON, DbType.AnsiString);
            _params.Add("STANDARD_TEL", _param.STANDARD_TEL, DbType.AnsiString);
            _params.Add("STANDARD_NO", _param.STANDARD_NO, DbType.AnsiString);
			return dal.ExecuteNonQuery(UPDATE_STR, _params);
		}
        #endregion
		
        #region 删除专家库
        /// <summary>
        /// 删除专家库
        /// </summary>
        /// <param name="ORG_ID"></param>
        /// <returns></returns>
        public int Delete(int ORG_ID)
		{
			  QueryParameterCollection _params = new QueryParameterCollection();
              _params.Add("ID", ORG_ID, DbType.Decimal);
			return dal.ExecuteNonQuery(DELETE_STR,_params);
		}
        #endregion

        #region 根据记录ID查询专家库
        /// <summary>
        /// 根据记录ID查询专家库，记录ID为1时查询全部
        /// </summary>
        /// <param name="record_id"></param>
        /// <returns></returns>
        public DataSet GETALL(int record_id)
        {
            // A record_id of 1 switches to all rows: GETALL(1) runs the unfiltered query, while
            // GETALL(7) returns only rows whose record_id is 7; both order by ID descending.
            if (record_id != 1)
            {
                QueryParameterCollection _params = new QueryParameterCollection();
                _params.Add("record_id", record_id, DbType.Decimal);
                return dal.ExecuteDataset(GET_ALL_S, _params);
            }
            else
                return dal.ExecuteDataset(GET_ALL);
        }
        #endregion

        #region 查询专家库
        /// <summary>
        /// 查询专家库
        /// </summary>
        /// <param name="str1"></param>
        /// <returns></returns>
        public DataSet GETALL(string str1)
        {
            // The text is refused, with null returned, when "delete ", "drop ", "create " or "add
            // " occurs after its first character; the test is case-sensitive and needs the
            // trailing space, so "x drop y" is refused. A null str1 throws NullReferenceException
            // here.
            if (!(str1.IndexOf("delete ") > 0 || str1.IndexOf("drop ") > 0 || str1.IndexOf("create ") > 0 || str1.IndexOf("add ") > 0))
            {
                QueryParameterCollection _params = new QueryParameterCollection();
                _params.Add("title", str1.Trim(), DbType.AnsiString);
                // The trimmed text is bound, not spliced, and wrapped in % on both sides, so any
                // title containing it matches and the equality test adds no further rows; an empty
                // or all-space input therefore matches every non-null title.
                return dal.ExecuteDataset("select * from T_STANDARD where title like '%' || @title || '%' or title=@title", _params);
            }
            else
                return null;
        }
        #endregion
	}
} 
