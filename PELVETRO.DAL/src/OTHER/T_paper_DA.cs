/*
 * Manages rows of the t_paper table through the inherited dal helper. Add takes its p_id from an
 * Oracle sequence via getpaper_id, while Update and delete address a row by p_id. The two reads
 * return either every row, highest p_id first, or a single DataRow. Parameter names in each
 * collection must match the @ placeholders in the constant SQL strings.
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
    public class T_paper_DA:DABase
    {
        #region
        const String in_paper = "insert into t_paper(p_id,title,author,content,Accessories,type) values(@p_id,@title,@author,@content,@Accessories,@type)";
        const String up_paper = "update t_paper set title=@title,author=@author,content=@content,Accessories=@Accessories,type=@type where p_id=@p_id";
        const String del_paper = "delete from t_paper where p_id=@p_id";
        const String sel_paper = "select * from t_paper order by p_id desc";
        const String sel_paper_single = "select * from t_paper where p_id=@p_id";
        const String SciencE_ORG_idstr = "select seq_other_T_paper_ID.nextval from dual";

        #endregion

        public int getpaper_id()
        {
            DataSet d = new DataSet();
            d = dal.ExecuteDataset(SciencE_ORG_idstr);
            // Takes the first cell of the one-row sequence result minus one, so a sequence value
            // of 57 gives 56 as the new p_id. Each call advances the sequence.
            int tjm = Convert.ToInt32(d.Tables[0].Rows[0].ItemArray[0]) - 1;
            return tjm;
        }
        public int Add(PELVETRO.Model.OTHER.T_Paper _para)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();

            // The id drawn here is used in place of whatever p_id the model carries.
            parameterMap.Add("p_id", getpaper_id(), DbType.VarNumeric);
            parameterMap.Add("title", _para.title, DbType.AnsiString);
            parameterMap.Add("author", _para.author, DbType.AnsiString);
            parameterMap.Add("content", _para.content, DbType.AnsiString);
            parameterMap.Add("Accessories", _para.Accessories, DbType.AnsiString);
            parameterMap.Add("type", _para.type, DbType.AnsiString);
            return dal.ExecuteNonQuery(in_paper, parameterMap);
        }
        public int Update(T_Paper _para)
        {

            QueryParameterCollection parameterMap = new QueryParameterCollection();

            // p_id only picks the row; title, author, content, Accessories and type are all
            // overwritten from the model.
            parameterMap.Add("p_id", _para.p_id, DbType.VarNumeric);
            parameterMap.Add("title", _para.title, DbType.AnsiString);
            parameterMap.Add("author", _para.author, DbType.AnsiString);
            parameterMap.Add("content", _para.content, DbType.AnsiString);
            parameterMap.Add("Accessories", _para.Accessories, DbType.AnsiString);
            parameterMap.Add("type", _para.type, DbType.AnsiString);
            return dal.ExecuteNonQuery(up_paper, parameterMap);
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int delete(int id)
        {
            QueryParameterCollection parameterMap = new QueryParameterCollection();
            parameterMap.Add("p_id", id, DbType.VarNumeric);
            return dal.ExecuteNonQuery(del_paper,parameterMap);
        }
        /// <summary>
        /// 查询所用记录
        /// </summary>
        /// <returns>返回结果集</returns>
        public DataSet select_all()
        {
            DataSet row = new DataSet();
            // The empty DataSet created above is replaced by the helper's result, with rows
            // ordered highest p_id first.
            row = dal.ExecuteDataset(sel_paper);
            return row;
        }
        /// <summary>
        /// 查询单条记录
        /// </summary>
        /// <param name="id">关键字</param>
        /// <returns>单行数据集</returns>
        public DataRow select_sigle(int id)
        {

            QueryParameterCollection parameterMap = new QueryParameterCollection();
            parameterMap.Add("p_id", id, DbType.VarNumeric);
            DataRow row = null;
            DataSet ds = dal.ExecuteDataset(sel_paper_single, parameterMap);
            // Yields null when the result holds no rows, so callers must check before reading
            // columns. When several rows match, only the first is returned.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                row = ds.Tables[0].Rows[0];
            return row;
        }
    }
}
