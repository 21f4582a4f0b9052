/*
 * Inserts, updates, deletes and reads T_RL_ZYJSZW rows keyed by SID. Each method binds named
 * parameters and runs one statement through the inherited dal.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO;
using PELVETRO.Model.PERSON;
using DAL;
namespace PELVETRO.DAL.PERSON
{
    /// <summary>
    /// Holds only SQL constants and no instance state.
    /// </summary>
    public class T_RL_ZYJSZW_DA : DABase
    {


        #region 语句

        //增加T_RL_ZYJSZW
        private const string ADD_TRlZyjszw = "insert into T_RL_ZYJSZW  (SID,TECHNIQUE_HEADSHIP,TECHNIQUE_HEADSHIP_DATE,APPROVAL_AGENCY,METHOD_RECEIVING,CERTIFICATE_NUM) values (@SID,@TechniqueHeadship,@TechniqueHeadshipDate,@ApprovalAgency,@MethodReceiving,@CertificateNum)";

        //修改T_RL_ZYJSZW
        private const string UPDATE_TRlZyjszw = "update T_RL_ZYJSZW  set  SID=@SID,TECHNIQUE_HEADSHIP=@TechniqueHeadship,TECHNIQUE_HEADSHIP_DATE=@TechniqueHeadshipDate,APPROVAL_AGENCY=@ApprovalAgency,METHOD_RECEIVING=@MethodReceiving,CERTIFICATE_NUM=@CertificateNum where SID=@SID";

        //删除T_RL_ZYJSZW
        private const string DELETE_TRlZyjszw = "delete from  T_RL_ZYJSZW  where SID=@SID";

        //获取全部T_RL_ZYJSZW
        private const string GET_ALL_TRlZyjszw = "select * from  T_RL_ZYJSZW where SID=@SID";
        #endregion

        #region 数据方法

        /// <summary>
        /// 增加T_RL_ZYJSZW
        /// </summary>
        /// <param name="_param">消息</param>
        /// <returns></returns>
        public int Add(T_RL_ZYJSZW _param)
        {
            // SID is supplied by the caller, not drawn from a sequence.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("SID", _param.SID, DbType.VarNumeric);
            _paramsall.Add("TechniqueHeadship", _param.TechniqueHeadship, DbType.AnsiString);
            _paramsall.Add("TechniqueHeadshipDate", _param.TechniqueHeadshipDate, DbType.DateTime);
            _paramsall.Add("ApprovalAgency", _param.ApprovalAgency, DbType.AnsiString);
            _paramsall.Add("MethodReceiving", _param.MethodReceiving, DbType.AnsiString);
            _paramsall.Add("CertificateNum", _param.CertificateNum, DbType.AnsiString);
            return dal.ExecuteNonQuery(ADD_TRlZyjszw, _paramsall);
        }

        /// <summary>
        /// 修改T_RL_ZYJSZW
        /// </summary>
        /// <param name="_param">消息</param>
        /// <returns></returns>
        public int Update(T_RL_ZYJSZW _param)
        {
            // SID selects the row and is written back to itself. The five other columns are all
            // overwritten from _param.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("SID", _param.SID, DbType.VarNumeric);
            _paramsall.Add("TechniqueHeadship", _param.TechniqueHeadship, DbType.AnsiString);
            _paramsall.Add("TechniqueHeadshipDate", _param.TechniqueHeadshipDate, DbType.DateTime);
            _paramsall.Add("ApprovalAgency", _param.ApprovalAgency, DbType.AnsiString);
            _paramsall.Add("MethodReceiving", _param.MethodReceiving, DbType.AnsiString);
            _paramsall.Add("CertificateNum", _param.CertificateNum, DbType.AnsiString);
            return dal.ExecuteNonQuery(UPDATE_TRlZyjszw, _paramsall);
        }

        /// <summary>
        /// 删除列表ID的信息
        /// </summary>
        /// <param name="SID">ID</param>
        /// <returns></returns>
        public int Delete(int SID)
        {
            // The int SID is bound as Decimal. The result is the number of rows deleted, 0 when
            // none matched.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("SID", SID, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TRlZyjszw, _paramsall);
        }


        /// <summary>
        /// 获取指定SID的T_RL_ZYJSZW信息
        /// </summary>
        /// <returns></returns>
        public DataSet GETALLTRlZyjszw(int SID)
        {
            // Filters by SID despite the ALL in its name. It returns the DataSet as it comes back,
            // with an empty table when nothing matches.
            QueryParameterCollection _paramsall = new QueryParameterCollection();
            _paramsall.Add("SID", SID, DbType.Decimal);
            DataSet _dataset = dal.ExecuteDataset(GET_ALL_TRlZyjszw, _paramsall);
            return _dataset;
        }
        #endregion
    }
}
