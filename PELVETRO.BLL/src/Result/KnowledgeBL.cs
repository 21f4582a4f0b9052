/*
 * Business-layer wrapper for Knowledge records keyed by KID. CRUD and next-key calls use
 * KnowledgeDA, and a lookup of the KID belonging to an SID uses KnowledgeExtDA. The static listing
 * methods share the private knowledges field.
 */
using PELVETRO.Model.Result;
using PELVETRO.DAL.Result;
using PELVETRO.DAL.Result.Ext;
using System.Data;

namespace PELVETRO.BLL.Result
{
    public class KnowledgeBL
    {
        //全部实体：
        private static DataSet knowledges = null ;

        public static DataSet GetAllKnowledges()
        {
            return GETALLTCgKnowledges(false);
        }

        //全部列表实体：
        public static DataSet GETALLTCgKnowledges(bool reload)
        {
            // The field is returned only when it is non-null and reload is false. Otherwise a new
            // KnowledgeDA query result is returned without being stored.
            if (knowledges == null || reload)
            {
                KnowledgeDA mydal = new KnowledgeDA();
                return mydal.GETALLTCgKnowledge();
            }
            return knowledges;
        }


        //获取最大值ID：
        /// <summary>
        /// 获得最大数
        /// </summary>
        public int GetPK()
        {
            KnowledgeDA mydal = new KnowledgeDA();
            return (mydal.GetPK());
        }


        //新增：
        /// <summary>
        /// 增加记录
        /// </summary>
        public int Add(Knowledge knowledge)
        {
            KnowledgeDA mydal = new KnowledgeDA();
            return (mydal.Add(knowledge));
        }

        //单个实体：
        public Knowledge GetKnowledge(decimal KID)
        {
            KnowledgeDA mydal = new KnowledgeDA();
            return (mydal.GetKnowledge(KID));
        }

        //修改实体：
        public int UpdateKnowledge(Knowledge knowledge)
        {
            KnowledgeDA mydal = new KnowledgeDA();
            return (mydal.Update(knowledge));
        }

        //删除：
        public int DeleteKnowledge(decimal KID)
        {
            KnowledgeDA mydal = new KnowledgeDA();
            // KID goes from decimal to int through its string form. 4 becomes "4" and then 4, but
            // 4.25 throws FormatException, and values beyond int throw OverflowException.
            return (mydal.Delete(int.Parse(KID.ToString())));
        }

        /// <summary>
        /// 获取ID
        /// </summary>
        public decimal GetOnlyKIdBySID(decimal SID)
        {
            KnowledgeExtDA mydal = new KnowledgeExtDA();
            // Returns a single decimal KID for the given SID, produced by KnowledgeExtDA, instead
            // of a DataSet.
            return (mydal.GetOnlyKIdBySID(SID));
        }
    }
}
