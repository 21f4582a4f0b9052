/*
 * Passes personnel training records straight to T_RL_TRAIN_DA, creating a new data-access object
 * per call and returning its result unchanged. It covers add, update, delete by SID, every record
 * of one person by PSID and one row by id. No state is kept, so the calls need no order.
 */
using System.Data;

namespace PELVETRO.BLL.PERSON
{
    public class T_RL_TRAIN_BL
    {
        public int Add(Model.PERSON.T_RL_TRAIN _param)
        {
            DAL.PERSON.T_RL_TRAIN_DA ba = new DAL.PERSON.T_RL_TRAIN_DA();
            return ba.Add(_param);
        }

        public int Update(Model.PERSON.T_RL_TRAIN _param)
        {
            DAL.PERSON.T_RL_TRAIN_DA ba = new DAL.PERSON.T_RL_TRAIN_DA();
            return ba.Update(_param);
        }

        public int Delete(int SID)
        {
            DAL.PERSON.T_RL_TRAIN_DA ba = new DAL.PERSON.T_RL_TRAIN_DA();
            return ba.Delete(SID);
        }

        /// <summary>
        /// 获取人员的培训记录
        /// </summary>
        /// <param name="PSID"></param>
        /// <returns></returns>
        public DataSet GETALLTRlTrain(int PSID)
        {
            DAL.PERSON.T_RL_TRAIN_DA ba = new DAL.PERSON.T_RL_TRAIN_DA();
            return ba.GETALLTRlTrain(PSID);
        }

        public DataRow GETTRlTrain(int id)
        {
            DAL.PERSON.T_RL_TRAIN_DA ba = new DAL.PERSON.T_RL_TRAIN_DA();
            return ba.GETTRlTrain(id);
        }
    }
}
