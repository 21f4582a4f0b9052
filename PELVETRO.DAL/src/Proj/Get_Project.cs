/*
 * Loads one project's main record together with its introduction text, and returns the first
 * matching row or null when nothing matches.
 */
using System;
using System.Data;
using PELVETRO.Model;
using HFFramework.Data;
using PELVETRO.DAL;

namespace PELVETRO.DAL.Proj
{
    /// <summary>
    /// 获取项目基本信息，简介，研究人员基本信息
    /// </summary>
    public class Get_Project : global::DAL.DABase
    {
        /// <summary>
        /// The id is appended after the trailing "a.PROJECT_ID=", so 42 gives "a.PROJECT_ID=42".
        /// Because these are inner joins, a project with no introduction row or no researcher row
        /// yields nothing.
        /// </summary>
        private const string Sqlstr = @"select a.PROJECT_NAME,a.PRESIDING_UNIT,a.UNIT_NAME,a.AIDANCE_UNIT,a.COMPLETE_DATE_GEG,a.COMPLETE_DATE_END,a.RECORD_DATE,b.PROJECT_CONDTION,b.PROJECT_CONTENT,b.PROJECT_BENEFIT,b.PROJECT_CHANNEL,b.PROJECT_SCHEDULE,b.PROJECT_UPTEST,b.PROJECT_DIVIDE,b.PROJECT_DIVIDE,a.PROJECT_CODE,b.PROJECT_INTRODUCEPER,b.PROJECT_MONEY,a.PROJECT_TOTAL_COST,a.APPLY_MONEY from T_XM_PROJECT a,T_XM_INTRODUCE b,T_XM_RESEARCHER c where a.PROJECT_ID=b.PROJECT_ID and a.PROJECT_ID=c.PROJECT_ID and a.PROJECT_ID=";
        /// <summary>
        /// 获取项目相关信息
        /// </summary>
        /// <param name="proid"></param>
        /// <returns></returns>
        public System.Data.DataRow GETProject(int proid)
        {
            
            DataSet ds = dal.ExecuteDataset(Sqlstr+proid);
            if (ds == null || ds.Tables.Count < 1 || ds.Tables[0].Rows.Count < 1) return null;
            // Several researcher rows give several joined rows, and only the first one is
            // returned.
            return ds.Tables[0].Rows[0];
        }
    }
}
