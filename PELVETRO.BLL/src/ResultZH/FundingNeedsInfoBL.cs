/*
 * Business-layer wrapper for FundingNeedsInfo records keyed by ZJID. Basic list, next-key, add,
 * get, update and delete calls go to FundingNeedsInfoDA. Filtered listings, the hit counter and a
 * count by docking state go to FundingNeedsInfoExtDA. The static listing methods share the private
 * fundingneedsinfos field, while every instance method creates a new data-access object and
 * returns its result unchanged.
 */
using PELVETRO.Model.ResultZH;
using PELVETRO.DAL.ResultZH;
using PELVETRO.DAL.ResultZH.Ext;
using System.Data;

namespace PELVETRO.BLL.ResultZH
{
    public class FundingNeedsInfoBL
    {
        //全部实体：
        private static DataSet fundingneedsinfos = null ;

        public static DataSet GetAllFundingNeedsInfos()
        {
            // Equivalent to calling GETALLTCgzhZjxqs with reload set to false.
            return GETALLTCgzhZjxqs(false);
        }

        //全部列表实体：
        public static DataSet GETALLTCgzhZjxqs(bool reload)
        {
            // Uses fundingneedsinfos only when it is non-null and reload is false. Otherwise it
            // returns the result of a new FundingNeedsInfoDA query, which is not stored in the
            // field.
            if (fundingneedsinfos == null || reload)
            {
                FundingNeedsInfoDA mydal = new FundingNeedsInfoDA();
                return mydal.GETALLTCgzhZjxq();
            }
            return fundingneedsinfos;
        }


        //获取最大值ID：
        /// <summary>
        /// 获得最大数
        /// </summary>
        public int GetPK()
        {
            FundingNeedsInfoDA mydal = new FundingNeedsInfoDA();
            return (mydal.GetPK());
        }


        //新增：
        /// <summary>
        /// 增加记录
        /// </summary>
        public int Add(FundingNeedsInfo fundingneedsinfo)
        {
            FundingNeedsInfoDA mydal = new FundingNeedsInfoDA();
            return (mydal.Add(fundingneedsinfo));
        }

        //单个实体：
        public FundingNeedsInfo GetFundingNeedsInfo(decimal ZJID)
        {
            FundingNeedsInfoDA mydal = new FundingNeedsInfoDA();
            return (mydal.GetFundingNeedsInfo(ZJID));
        }

        //修改实体：
        public int UpdateFundingNeedsInfo(FundingNeedsInfo fundingneedsinfo)
        {
            FundingNeedsInfoDA mydal = new FundingNeedsInfoDA();
            return (mydal.Update(fundingneedsinfo));
        }

        //删除：
        public int DeleteFundingNeedsInfo(decimal ZJID)
        {
            FundingNeedsInfoDA mydal = new FundingNeedsInfoDA();
            // ZJID is converted through its string form. 15 becomes "15" and then 15, but 15.5
            // throws FormatException, and values outside the int range throw OverflowException.
            return (mydal.Delete(int.Parse(ZJID.ToString())));
        }
        
        /// <summary>
        /// 根据审核状态获取信息列表
        /// </summary>
        public DataSet GetFundingNeedsInfoListByCheckState(string checkstate,int topnum)
        {
            FundingNeedsInfoExtDA mydal = new FundingNeedsInfoExtDA();
            // checkstate and topnum are passed on unchanged. How topnum limits the rows, and what
            // 0 or a negative value does, is up to FundingNeedsInfoExtDA.
            return mydal.GetFundingNeedsInfoListByCheckState(checkstate, topnum);
        }

        /// <summary>
        /// 修改访问量
        /// </summary>
        public int UpdateHIts(decimal zjid)
        {
            FundingNeedsInfoExtDA mydal = new FundingNeedsInfoExtDA();
            // The hit-count change is done entirely in the extension data layer, and its int
            // result is returned as is.
            return mydal.UpdateHIts(zjid);
        }

        /// <summary>
        /// 根据审核状态获取信息列表
        /// </summary>
        public DataSet GetFundingNeedsInfoListByCheckStateAndUsername(string checkstate, string username)
        {
            FundingNeedsInfoExtDA mydal = new FundingNeedsInfoExtDA();
            // Same check-state filter as above, combined with a username and without a row limit.
            // Both strings are forwarded unchanged.
            return mydal.GetFundingNeedsInfoListByCheckStateAndUsername(checkstate, username);
        }
      
        /// <summary>
        /// 根据搜索条件获取资金动态
        /// </summary>
        public DataSet GetFundingNeedsInfoListByKeywords(string keywords, string sotype)
        {
            FundingNeedsInfoExtDA mydal = new FundingNeedsInfoExtDA();
            // keywords and sotype reach the extension data layer unchanged. No trimming or
            // empty-string handling happens here.
            return mydal.GetFundingNeedsInfoListByKeywords(keywords, sotype);
        }

        /// <summary>
        /// 根据对接状态获取信息列表
        /// </summary>
        public DataSet GetFundingNeedsInfoListByDockingState(string docking)
        {
            FundingNeedsInfoExtDA mydal = new FundingNeedsInfoExtDA();
            // Returns the list of rows for a docking state. Use
            // GetFundingNeedsInfoCountByDockingState when only the number is needed.
            return mydal.GetFundingNeedsInfoListByDockingState(docking);
        }
       
        /// <summary>
        /// 根据对接状态获取对接数量
        /// </summary>
        /// <param name="docking">对接状态</param>
        /// <returns>对接数量</returns>
        public int GetFundingNeedsInfoCountByDockingState(string docking)
        {
            FundingNeedsInfoExtDA mydal = new FundingNeedsInfoExtDA();
            // Returns the count straight from FundingNeedsInfoExtDA, with no DataSet loaded at
            // this layer.
            return mydal.GetFundingNeedsInfoCountByDockingState(docking);
        }
    }
}
