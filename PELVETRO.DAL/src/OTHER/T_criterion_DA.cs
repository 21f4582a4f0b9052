/*
 * Maintains T_criterion rows, each holding a title, file, unit, contact person and telephone,
 * tagged with a RECORD_ID. Add obtains the new ID with a separate sequence query before the
 * insert, instead of drawing the sequence inside the insert text. Reads return all rows, the rows
 * of one RECORD_ID, one row by ID, or the result of a title search. GETALL_unit lets record id 1
 * see every row. All statements run through the inherited dal helper.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using HFFramework.Data;
using PELVETRO.Model.OTHER;
namespace PELVETRO.DAL.OTHER
{
    /// <summary>
    ///定额标准单位
    /// </summary>
    public class T_criterion_DA : global::DAL.DABase
    {
        #region 查询语句

        /// <summary>
        /// 添加定额标准单位
        /// </summary>
        private const string ADD_STR = "insert into T_criterion(ID,CRITERION_TITLE,CRITERION_FILE,CRITERION_UNIT,CRITERION_PERSON,CRITERION_TEL,RECORD_ID) values (@ID,@CRITERION_TITLE,@CRITERION_FILE,@CRITERION_UNIT,@CRITERION_PERSON,@CRITERION_TEL,@RECORD_ID)";
        /// <summary>
        /// 修改定额标准单位
        /// </summary>
        private const string UPDATE_STR = "update T_criterion set CRITERION_TITLE=@CRITERION_TITLE,CRITERION_FILE=@CRITERION_FILE,CRITERION_UNIT=@CRITERION_UNIT,CRITERION_PERSON=@CRITERION_PERSON,CRITERION_TEL=@CRITERION_TEL where ID=@ID";
        

        /// <summary>
        /// 删除定额标准单位
        /// </summary>
        private const string DELETE_STR = "delete from T_criterion where ID=@ID";

        /// <summary>
        /// 获取单位信息
        /// </summary>
        private const string GET_ALL_STR = "select * from T_criterion where ID=@ID";

        /// <summary>
        /// 模糊查询单位信息
        /// </summary>
        private const string GET_ALL_STR1 = "select * from T_criterion where CRITERION_TITLE like '%' || @title || '%' or CRITERION_TITLE=@title";


        /// <summary>
        /// 获取增加项目编码ID
        /// </summary>
        private const string SciencE_ORG_idstr = "select SEQ_T_criterion_ID.nextval from dual";


        /// <summary>
        /// 通过用户名，获取自己单位的信息
        /// </summary>
        private const string GET_ALL_S = "select * from T_criterion where record_id=@record_id  order by id desc";

        /// <summary>
        /// 获取所有的记录
        /// </summary>
        private const string GET_ALL = "select * from T_criterion order by id desc";
        #endregion

        #region 查询

       
        /// <returns></returns>
        public DataSet get_all_manager()
        {
            // Every row, newest ID first.
            return dal.ExecuteDataset(GET_ALL);
        }

        /// <summary>
        /// 获取所有下属单位
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataSet get_all(int id)
        {
            // Keeps the rows whose RECORD_ID equals id, newest ID first.
            QueryParameterCollection querypara = new QueryParameterCollection();
            querypara.Add("record_id", id, DbType.Decimal);
            return dal.ExecuteDataset(GET_ALL_S, querypara);
        }


        /// <summary>
        /// 获取项目编码的ID
        /// </summary>
        /// <returns></returns>
        public int getScienceORG_id()
        {
            DataSet ds = new DataSet();
            ds = dal.ExecuteDataset(SciencE_ORG_idstr);
            // Takes the single value from the first row of the first table and subtracts one: if
            // nextval gives 41, the method returns 40. Each call draws the sequence once more.
            int tmp = Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]) - 1;
            return tmp;
        }


        #endregion

        #region 增删改

        /// <summary>
        /// 新增一条数据
        /// </summary>
        public int Add(PELVETRO.Model.OTHER.T_criterion _param)
        {
            QueryParameterCollection querypara = new QueryParameterCollection();

            // The ID comes from getScienceORG_id (the sequence value minus one), so any ID already
            // set on _param is ignored.
            querypara.Add("ID", getScienceORG_id(), DbType.VarNumeric);

            querypara.Add("CRITERION_TITLE", _param.CRITERION_TITLE, DbType.AnsiString);

            querypara.Add("CRITERION_FILE", _param.CRITERION_FILE, DbType.AnsiString);

            querypara.Add("CRITERION_UNIT", _param.CRITERION_UNIT, DbType.AnsiString);

            querypara.Add("CRITERION_PERSON", _param.CRITERION_PERSON, DbType.AnsiString);

            // The telephone is read from the model property SCRITERION_TEL and bound under the
            // CRITERION_TEL placeholder.
            querypara.Add("CRITERION_TEL", _param.SCRITERION_TEL, DbType.AnsiString);

          


            // RECORD_ID is the owner value that get_all and GETALL_unit later filter on.
            querypara.Add("record_id", _param.record_id, DbType.VarNumeric);
            return dal.ExecuteNonQuery(ADD_STR, querypara);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(PELVETRO.Model.OTHER.T_criterion _param)
        {
            QueryParameterCollection querypara = new QueryParameterCollection();

            // ID picks out the row; RECORD_ID is not in the update text, so a row keeps the owner
            // it was inserted with.
            querypara.Add("ID", _param.ID, DbType.VarNumeric);

            querypara.Add("CRITERION_TITLE", _param.CRITERION_TITLE, DbType.AnsiString);

            querypara.Add("CRITERION_FILE", _param.CRITERION_FILE, DbType.AnsiString);

           querypara.Add("CRITERION_UNIT", _param.CRITERION_UNIT, DbType.AnsiString);

            querypara.Add("CRITERION_PERSON", _param.CRITERION_PERSON, DbType.AnsiString);

            querypara.Add("CRITERION_TEL", _param.SCRITERION_TEL, DbType.AnsiString);

            return dal.ExecuteNonQuery(UPDATE_STR, querypara);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public int Delete(int ORG_ID)
        {
            QueryParameterCollection querypara = new QueryParameterCollection();
            // Deletes by ID, with the int bound as Decimal for the numeric key.
            querypara.Add("ID", ORG_ID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_STR, querypara);
        }

        /// <summary>
        /// 获取信息
        /// </summary>
        public DataSet GETALL(int ORG_ID)
        {
            QueryParameterCollection querypara = new QueryParameterCollection();
            querypara.Add("ID", ORG_ID, DbType.Decimal);
            return dal.ExecuteDataset(GET_ALL_STR, querypara);
        }

        /// <summary>
        /// 单位管理员
        /// </summary>
        /// <returns></returns>
        public DataSet GETALL_unit(int record_id)
        {
            // Record id 1 gets the full list from GET_ALL, and any other value sees only its own
            // RECORD_ID rows; both lists are newest ID first.
            if (record_id == 1)
            {
                return dal.ExecuteDataset(GET_ALL);
            } 
                QueryParameterCollection querypara = new QueryParameterCollection();
                querypara.Add("record_id", record_id, DbType.Decimal); 
                return dal.ExecuteDataset(GET_ALL_S, querypara);
            
        }
        public DataSet GETALL(string str1)
        {
            // IndexOf returns -1 when a word is absent and 0 when the text starts with it, and
            // both pass this test. Only a match at index 1 or later makes the method return null.
            // For example, "add x" gives 0 and the search runs, while "my add x" gives 3 and
            // returns null. A null str1 throws at the first IndexOf call.
            if (str1.IndexOf("delete ") <= 0 && str1.IndexOf("drop ") <= 0&&str1.IndexOf("create ")<=0
            &&str1.IndexOf("add ")<=0)
            {
                QueryParameterCollection querypara = new QueryParameterCollection();
                // The trimmed text is bound as a parameter and joined into '%' || @title || '%',
                // so it matches titles that contain it anywhere; the OR also keeps exact matches.
                querypara.Add("title", str1.Trim(), DbType.AnsiString);
                return dal.ExecuteDataset(GET_ALL_STR1, querypara);
            }
            // Callers must handle this null, which differs from an empty DataSet.
            return null;
        }
        #endregion

    }
}
