/*
 * Business-layer access to research result (科技成果) information. ResultsInfoDA serves the basic
 * operations keyed by CGID, the next key, and the full list backed by the static resultsinfos
 * DataSet. ResultsInfoExtDA serves filtered lists by check state, user, keywords and docking
 * state, plus hit counting, the docking count and the hot list. Each method creates its own
 * data-access object and returns its result unchanged, so callers see the data layer's nulls,
 * empty sets and exceptions directly.
 */
using System;
using System.Data;
using System.Web;
using PELVETRO.Common;
using PELVETRO.Model.ResultZH;
using PELVETRO.DAL.ResultZH;
using PELVETRO.DAL.ResultZH.Ext;

namespace PELVETRO.BLL.ResultZH
{
    #region ResultsInfoBL
    /// <summary>
    /// ResultsInfoBL 科技成果信息业务逻辑类
    /// </summary>
    public class ResultsInfoBL
    {
        /// <summary>
        /// Shared across the process; returned in place of a query only while non-null and no
        /// reload is asked for.
        /// </summary>
        private static DataSet resultsinfos = null;

        /// <summary>
        /// 获取所有科技成果信息
        /// </summary>
        /// <returns></returns>
        public static DataSet GetAllResultsInfos()
        {
            return GETALLTCgzhCgxxs(false);
        }

        /// <summary>
        /// 多实例,静态方法
        /// </summary>
        /// <param name="reload"></param>
        /// <returns></returns>
        public static DataSet GETALLTCgzhCgxxs(bool reload)
        {
            // A true reload or a missing set goes to ResultsInfoDA, whose DataSet goes back as is.
            if ((resultsinfos == null) || reload)
            {
                ResultsInfoDA da = new ResultsInfoDA();
                return da.GETALLTCgzhCgxx();
            }
            else return resultsinfos;
        }

        /// <summary>
        /// 得到最大CGID加1
        /// </summary>
        /// <returns></returns>
        public int GetPK()
        {
            ResultsInfoDA da = new ResultsInfoDA();
            return da.GetPK();
        }
        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="resultsinfo"></param>
        /// <returns></returns>
        public int Add(ResultsInfo resultsinfo)
        {
            ResultsInfoDA da = new ResultsInfoDA();
            return da.Add(resultsinfo);
        }
        /// <summary>
        /// 根据科技成果ID获得对象
        /// </summary>
        /// <param name="CGID"></param>
        /// <returns></returns>
        public ResultsInfo GetResultsInfo(Decimal CGID)
        {
            ResultsInfoDA da = new ResultsInfoDA();
            return da.GetResultsInfo(CGID);
        }
        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="resultsinfo"></param>
        /// <returns></returns>
        public int UpdateResultsInfo(ResultsInfo resultsinfo)
        {
            ResultsInfoDA da = new ResultsInfoDA();
            return da.Update(resultsinfo);
        }
        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="CGID"></param>
        /// <returns></returns>
        public int DeleteResultsInfo(Decimal CGID)
        {
            ResultsInfoDA da = new ResultsInfoDA();
            // CGID is converted through its string form: 305m gives 305, but 305.0m gives "305.0"
            // and int.Parse throws FormatException, and values past int.MaxValue throw
            // OverflowException.
            int id = int.Parse(CGID.ToString());
            return da.Delete(id);
        }

        /// <summary>
        /// 获取科技成果按审核状态及数量
        /// </summary>
        /// <param name="checkstate"></param>
        /// <param name="topnum"></param>
        /// <returns></returns>
        public DataSet GetResultsInfoListByCheckState(string checkstate, int topnum)
        {
            ResultsInfoExtDA da = new ResultsInfoExtDA();
            // checkstate and topnum pass through unchecked, so the data layer interprets both the
            // state text and any zero or negative topnum.
            return da.GetResultsInfoListByCheckState(checkstate, topnum);
        }
        /// <summary>
        /// 科技成果点击统计
        /// </summary>
        /// <param name="cgid"></param>
        /// <returns></returns>
        public int UpdateHIts(Decimal cgid)
        {
            ResultsInfoExtDA da = new ResultsInfoExtDA();
            // Returns the int the data layer gives for the hit update on cgid.
            return da.UpdateHIts(cgid);
        }
        /// <summary>
        /// 获取科技成果按审核状态及用户ID
        /// </summary>
        /// <param name="checkstate">审核状态</param>
        /// <param name="username">用户编码</param>
        /// <returns></returns>
        public DataSet GetResultsInfoListByCheckStateAndUsername(string checkstate, string username)
        {
            ResultsInfoExtDA da = new ResultsInfoExtDA();
            // Both filters go through as strings with no trimming or null checks.
            return da.GetResultsInfoListByCheckStateAndUsername(checkstate, username);
        }

        /// <summary>
        /// 获取科技成果按关键字
        /// </summary>
        /// <param name="keywords"></param>
        /// <param name="sotype"></param>
        /// <returns></returns>
        public DataSet GetResultsInfoListByKeywords(string keywords, string sotype)
        {
            ResultsInfoExtDA da = new ResultsInfoExtDA();
            // sotype is forwarded as given; ResultsInfoExtDA decides which search it selects.
            return da.GetResultsInfoListByKeywords(keywords, sotype);
        }

        /// <summary>
        /// 按对接状态获取科技成果
        /// </summary>
        /// <param name="docking">对接状态</param>
        /// <returns></returns>
        public DataSet GetResultsInfoListByDockingState(string docking)
        {
            ResultsInfoExtDA da = new ResultsInfoExtDA();
            return da.GetResultsInfoListByDockingState(docking);
        }
        /// <summary>
        /// 按对接状态获取科技成果数目
        /// </summary>
        /// <param name="docking">对接状态</param>
        /// <returns></returns>
        public int GetResultsInfoCountByDockingState(string docking)
        {
            ResultsInfoExtDA da = new ResultsInfoExtDA();
            // Gives, as an int, the count for the same docking value that
            // GetResultsInfoListByDockingState lists.
            return da.GetResultsInfoCountByDockingState(docking);
        }
        /// <summary>
        /// 获取热点成果列表
        /// </summary>
        /// <param name="topnum"></param>
        /// <returns></returns>
        public DataSet GetHotHitsResultsInfoList(int topnum)
        {
            ResultsInfoExtDA da = new ResultsInfoExtDA();
            // topnum sets how many hot entries are asked for; no range check is made here.
            return da.GetHotHitsResultsInfoList(topnum);
        }
    }
    #endregion
}
