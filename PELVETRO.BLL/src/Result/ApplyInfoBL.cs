/*
 * Business-layer wrapper over ApplyInfoDA for ApplyInfo records: list, next key, add, fetch one
 * and update. The static listing methods share the private applyinfos field. The instance methods
 * each create a new ApplyInfoDA and return its result unchanged.
 */
using PELVETRO.Model.Result;
using PELVETRO.DAL.Result;
using System.Data;

namespace PELVETRO.BLL.Result
{
    public class ApplyInfoBL
    {
        //全部实体：
        private static DataSet applyinfos = null ;

        public static DataSet GetAllApplyInfos()
        {
            // Equivalent to calling GETALLTCgApplyinfos with reload set to false.
            return GETALLTCgApplyinfos(false);
        }

        //全部列表实体：
        public static DataSet GETALLTCgApplyinfos(bool reload)
        {
            // Returns applyinfos only when it is non-null and reload is false. Otherwise it
            // queries ApplyInfoDA and returns that DataSet directly, without storing it in the
            // field.
            if (applyinfos == null || reload)
            {
                ApplyInfoDA mydal = new ApplyInfoDA();
                return mydal.GETALLTCgApplyinfo();
            }
            return applyinfos;
        }


        //获取最大值ID：
        /// <summary>
        /// 获得最大数
        /// </summary>
        public int GetPK()
        {
            ApplyInfoDA mydal = new ApplyInfoDA();
            return (mydal.GetPK());
        }


        //新增：
        /// <summary>
        /// 增加记录
        /// </summary>
        public int Add(ApplyInfo applyinfo)
        {
            ApplyInfoDA mydal = new ApplyInfoDA();
            return (mydal.Add(applyinfo));
        }

        //单个实体：
        public ApplyInfo GetApplyInfo(decimal SID)
        {
            ApplyInfoDA mydal = new ApplyInfoDA();
            // SID stays a decimal all the way to the data layer, with no int conversion.
            return (mydal.GetApplyInfo(SID));
        }

        //修改实体：
        public int UpdateApplyInfo(ApplyInfo applyinfo)
        {
            ApplyInfoDA mydal = new ApplyInfoDA();
            return (mydal.Update(applyinfo));
        }
    }
}
