/*
 * Business-layer wrapper for CompletePersion records keyed by COMPLETE_SID. CRUD and next-key
 * calls go to CompletePersionDA, while a listing by SID goes to CompletePersionExtDA. The two
 * static listing methods share the private completepersions field; the other methods keep no
 * state.
 */
using PELVETRO.Model.Result;
using PELVETRO.DAL.Result;
using PELVETRO.DAL.Result.Ext;
using System.Data;

namespace PELVETRO.BLL.Result
{
    public class CompletePersionBL
    {
        //全部实体：
        private static DataSet completepersions = null ;

        public static DataSet GetAllCompletePersions()
        {
            // Equivalent to calling GETALLTCgCompletePersions with reload set to false.
            return GETALLTCgCompletePersions(false);
        }

        //全部列表实体：
        public static DataSet GETALLTCgCompletePersions(bool reload)
        {
            // Returns completepersions when it is non-null and reload is false. In every other
            // case it returns the DataSet of a new CompletePersionDA query, without assigning it
            // to the field.
            if (completepersions == null || reload)
            {
                CompletePersionDA mydal = new CompletePersionDA();
                return mydal.GETALLTCgCompletePersion();
            }
            return completepersions;
        }


        //获取最大值ID：
        /// <summary>
        /// 获得最大数
        /// </summary>
        public int GetPK()
        {
            CompletePersionDA mydal = new CompletePersionDA();
            return (mydal.GetPK());
        }


        //新增：
        /// <summary>
        /// 增加记录
        /// </summary>
        public int Add(CompletePersion completepersion)
        {
            CompletePersionDA mydal = new CompletePersionDA();
            return (mydal.Add(completepersion));
        }

        //单个实体：
        public CompletePersion GetCompletePersion(decimal COMPLETE_SID)
        {
            CompletePersionDA mydal = new CompletePersionDA();
            return (mydal.GetCompletePersion(COMPLETE_SID));
        }

        //修改实体：
        public int UpdateCompletePersion(CompletePersion completepersion)
        {
            CompletePersionDA mydal = new CompletePersionDA();
            return (mydal.Update(completepersion));
        }

        //删除：
        public int DeleteCompletePersion(decimal COMPLETE_SID)
        {
            CompletePersionDA mydal = new CompletePersionDA();
            // COMPLETE_SID is formatted as text and parsed as int. For example, 30 gives "30" and
            // then 30. Fractional values like 30.5 raise FormatException, and values outside the
            // int range raise OverflowException.
            return (mydal.Delete(int.Parse(COMPLETE_SID.ToString())));
        }

        /// <summary>
        /// 根据项目ID获取实体
        /// </summary>
        public DataSet GetCompletePersionBySID(decimal SID)
        {
            CompletePersionExtDA mydal = new CompletePersionExtDA();
            // Filters by SID through the extension data layer. This key is different from
            // COMPLETE_SID, which the single-record calls use.
            return mydal.GetCompletePersionBySID(SID);
        }
    }
}
