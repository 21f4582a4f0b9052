/*
 * Stores and queries rows of T_pl_research through the inherited dal helper. Add assigns ID from
 * an Oracle sequence via getScienceORG_id and records the owner's record_id, while Update rewrites
 * the descriptive columns but leaves record_id as it was. Reads return a DataSet by ID, by owner,
 * by title text, or for the whole table. GETALL_unit picks between the owner filter and the full
 * list based on the record_id it receives, and owner lists and the full list are ordered by id,
 * highest first.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using System.Data.SqlClient;
using PELVETRO.Model.OTHER;
using DAL;

using HFFramework.Data;
namespace PELVETRO.DAL.OTHER
{
    public class T_pl_research_DA:DABase
    {
        #region 静态属性
        const String ADD_STR = "insert into T_pl_research(ID,RESEARCH_TITLE,RESEARCH_FILE,RESEARCH_UNIT,RESEARCH_PERSON,RESEARCH_TEL,RECORD_ID) values (@ID,@RESEARCH_TITLE,@RESEARCH_FILE,@RESEARCH_UNIT,@RESEARCH_PERSON,@RESEARCH_TEL,@RECORD_ID)";
        /// <summary>
        /// RECORD_ID is absent from the SET list, so an update never moves a row to another owner.
        /// </summary>
        const String UPDATE_STR = "update T_pl_research set RESEARCH_TITLE=@RESEARCH_TITLE,RESEARCH_FILE=@RESEARCH_FILE,RESEARCH_UNIT=@RESEARCH_UNIT,RESEARCH_PERSON=@RESEARCH_PERSON,RESEARCH_TEL=@RESEARCH_TEL where ID=@ID";
        const String DELETE_STR = "delete from T_pl_research where ID=@ID";
        const String GET_ALL_STR = "select * from T_pl_research where ID=@ID";
        const string GET_ALL_STR1 = "select * from T_pl_research where RESEARCH_TITLE like '%@title%' or RESEARCH_TITLE='@title'";
        const string SciencE_ORG_idstr = "select SEQ_T_pl_research_ID.nextval from dual";
        /// <summary>
        /// Shared by get_all and GETALL_unit; rows come back highest id first.
        /// </summary>
        const String GET_ALL_S = "select * from T_pl_research where record_id=@record_id order by id desc";
        const String GET_ALL = "select * from T_pl_research  order by id desc";
        #endregion
        /// <summary>
        /// 获得所有科研成果信息
        /// </summary>
        /// <returns></returns>
        public DataSet get_all_manager()
        {
            return dal.ExecuteDataset(GET_ALL);
        }
        /// <summary>
        /// 获得某人的所有科研成果信息
        /// </summary>
        /// <param name="id">唯一标示</param>
        /// <returns></returns>
        public DataSet get_all(int id)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();
            parameterMap.Add("record_id", id, DbType.Decimal);
            return dal.ExecuteDataset(GET_ALL_S, parameterMap);
        }
       
        public int getScienceORG_id()
        {
            DataSet d = new DataSet();
            d = dal.ExecuteDataset(SciencE_ORG_idstr);
            // Takes the sequence value and subtracts one, so a value of 300 gives 299 as the new
            // ID. Each call advances the sequence, even if the insert that follows fails.
            int tjm = Convert.ToInt32(d.Tables[0].Rows[0].ItemArray[0]) - 1;
            return tjm;

        }
        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="_param">新增项的Model</param>
        /// <returns>数据库受影响行数</returns>
        public int Add(PELVETRO.Model.OTHER.T_pl_research _param)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();
            
            // ID comes from the sequence, so the model's ID is ignored on insert.
            parameterMap.Add("ID", getScienceORG_id(), DbType.VarNumeric);
            parameterMap.Add("RESEARCH_TITLE", _param.RESEARCH_TITLE, DbType.AnsiString);
            parameterMap.Add("RESEARCH_FILE", _param.RESEARCH_FILE, DbType.AnsiString);
            parameterMap.Add("RESEARCH_UNIT", _param.RESEARCH_UNIT, DbType.AnsiString);
            parameterMap.Add("RESEARCH_PERSON", _param.RESEARCH_PERSON, DbType.AnsiString);
            parameterMap.Add("RESEARCH_TEL", _param.RESEARCH_TEL, DbType.AnsiString);
            parameterMap.Add("record_id", _param.record_id, DbType.VarNumeric);
            
            return dal.ExecuteNonQuery(ADD_STR, parameterMap);
        }
        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="_param">修改项的Model</param>
        /// <returns>数据库受影响行数</returns>
        public int Update(PELVETRO.Model.OTHER.T_pl_research _param)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();
            
            // Only ID locates the row; an ID with no row updates nothing and returns zero.
            parameterMap.Add("ID", _param.ID, DbType.VarNumeric);
            parameterMap.Add("RESEARCH_TITLE", _param.RESEARCH_TITLE, DbType.AnsiString);
            parameterMap.Add("RESEARCH_FILE", _param.RESEARCH_FILE, DbType.AnsiString);
            parameterMap.Add("RESEARCH_UNIT", _param.RESEARCH_UNIT, DbType.AnsiString);
            parameterMap.Add("RESEARCH_PERSON", _param.RESEARCH_PERSON, DbType.AnsiString);
            parameterMap.Add("RESEARCH_TEL", _param.RESEARCH_TEL, DbType.AnsiString);
            return dal.ExecuteNonQuery(UPDATE_STR, parameterMap);
        }
        /// <summary>
        /// 删除某一行数据
        /// </summary>
        /// <param name="ORG_ID">关键字</param>
        /// <returns>受影响行数</returns>
        public int Delete(int ORG_ID)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();
            parameterMap.Add("ID", ORG_ID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_STR, parameterMap);
        }
        /// <summary>
        /// 获取所有记录
        /// </summary>
        /// <returns></returns>
        public DataSet GETALL(int ORG_ID)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();
            parameterMap.Add("ID", ORG_ID, DbType.Decimal);
            // Returns the rows whose ID equals ORG_ID, not the whole table.
            return dal.ExecuteDataset(GET_ALL_STR, parameterMap);
        }
        /// <summary>
        /// 模糊查询获得记录
        /// </summary>
        /// <param name="str1"></param>
        /// <returns></returns>
        public DataSet GETALL(string str1)
        {
            // IndexOf gives -1 when a word is absent and 0 when the text starts with it, and both
            // pass this test. The query is refused only when one of the four words, with its
            // trailing space, appears after the first character: for "x delete y", IndexOf("delete
            // ") is 2, so null is returned. A null str1 throws here.
            if ((str1.IndexOf("delete ") <= 0) && (str1.IndexOf("drop ") <= 0) && (str1.IndexOf("create ") <= 0) && (str1.IndexOf("add ") <= 0))
            {
                QueryParameterCollection parameterMap = new QueryParameterCollection();
                parameterMap.Add("title", str1.Trim(), DbType.AnsiString);
                // The trimmed text is bound both as an exact value and as a %text% pattern, and
                // any % or _ in the input acts as a LIKE wildcard.
                parameterMap.Add("title_like", "%" + str1.Trim() + "%", DbType.AnsiString);
                return dal.ExecuteDataset("select * from T_pl_research where RESEARCH_TITLE like @title_like or RESEARCH_TITLE=@title", parameterMap);
            }
            else
                return null;
        }
        /// <summary>
        /// 获得所有科研成果信息
        /// </summary>
        /// <returns></returns>
        public DataSet GETALL_unit(int record_id)
        {
            // A record_id of 1 returns the full table; any other value returns only that owner's
            // rows. Both are ordered by id descending.
            if (record_id != 1)
            {
                QueryParameterCollection parameterMap = new QueryParameterCollection();
                parameterMap.Add("record_id", record_id, DbType.Decimal);
                return dal.ExecuteDataset(GET_ALL_S, parameterMap);
            }
            else
            {
                return dal.ExecuteDataset(GET_ALL);
            }
        }
     
    }
}
