/*
 * Business layer for FirstUnit records. Standard insert, read, update, delete and key lookup use
 * FirstUnitDA, while SID-to-unit mapping and the Ext add and update use FirstUnitExtDA. A new
 * data-access object is made per call, and the static firstunits field is the only state the class
 * holds.
 */
using System.Data;
using PELVETRO.DAL.Result;
using PELVETRO.DAL.Result.Ext;
using PELVETRO.Model.Result;

namespace PELVETRO.BLL.Result
{
    public class FirstUnitBL
    {
        //获得列表
        private static DataSet firstunits = null;
        public static DataSet GetAllFirstUnits()
        {
            return GETALLTCgFirstUnits(false);            
        }

        /// <summary>
        /// 得到所有列表数据
        /// </summary>
        /// <param name="reload">是否重新加载数据库</param>
        /// <returns>Dataset</returns>
        public static DataSet GETALLTCgFirstUnits(bool reload)
        {
            // With a null field or reload true, the result of GETALLTCgFirstUnit is returned
            // straight away and not assigned to firstunits. Only a non-null field with reload
            // false is returned from the field.
            if (firstunits == null || reload)
            {
                FirstUnitDA dlFirstUnit = new FirstUnitDA();
                return dlFirstUnit.GETALLTCgFirstUnit();
            }
            return firstunits;
        }

        public int GetPK()
        {
            FirstUnitDA dl = new FirstUnitDA();
            return dl.GetPK();
        }

        public int Add(FirstUnit firstunit)
        {
            FirstUnitDA dl = new FirstUnitDA();
            return dl.Add(firstunit);
        }


        public FirstUnit GetFirstUnit(decimal UNIT_ID)
        {
            FirstUnitDA dl = new FirstUnitDA();
            return dl.GetFirstUnit(UNIT_ID);
        }


        public int UpdateFirstUnit(FirstUnit firstunit)
        {
            FirstUnitDA dl = new FirstUnitDA();
            return dl.Update(firstunit);
        }


        /// <summary>
        /// UNIT_ID is converted via its string form: 7 gives "7" and then 7, but 7.0 gives "7.0"
        /// and int.Parse throws FormatException. Values beyond int range throw OverflowException.
        /// </summary>
        public int DeleteFirstUnit(decimal UNIT_ID)
        {
            FirstUnitDA dl = new FirstUnitDA();
            return dl.Delete(int.Parse(UNIT_ID.ToString()));
        }

        /// <summary>
        /// 获取单位ID,用ID查询。
        /// </summary>
        /// <param name="SID"></param>
        /// <returns></returns>
        public decimal GetUnitIdBySID(decimal SID)
        {
            FirstUnitExtDA dal = new FirstUnitExtDA();
            return dal.GetUnitIdBySID(SID);
        }

        /// <summary>
        /// 公司(推荐单位)申报信息录入
        /// </summary>
        /// <param name="firstunit"></param>
        /// <returns></returns>
        public int AddExtFirstUnit(FirstUnit firstunit)
        {
            FirstUnitExtDA dl = new FirstUnitExtDA();
            return dl.AddExtFirstUnit(firstunit);
        }

        /// <summary>
        /// 公司(推荐单位)申报信息更新
        /// </summary>
        /// <param name="firstunit"></param>
        /// <returns></returns>
        public int UpdateExtFirstUnit(FirstUnit firstunit)
        {
            FirstUnitExtDA dl = new FirstUnitExtDA();
            return dl.UpdateExtFirstUnit(firstunit);
        }

    }
}
