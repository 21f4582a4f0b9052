/*
 * Reads and writes T_RL_ZYJSZW_LS rows through the inherited dal helper with bound, named
 * parameters. Every write addresses rows by SID: Add inserts the entity's SID, and Update and
 * Delete use it as their only WHERE key, so they act on every row sharing it. GETALLTRlZyjszw
 * fetches rows for a comma-separated list of SIDs by building one placeholder per entry. GETsingle
 * returns one SID's rows at an exact RECORDTIME under display column headings.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Model.PERSON;
using DAL;



namespace PELVETRO.DAL.PERSON
{
	/// <summary>
	///T_RL_ZYJSZW_LS专业技术职务履历-数据访问类
	/// </summary>
	public class T_RL_ZYJSZW_LS_DA:DABase
	{
		#region Sql
			 const string ADD_TRlZyjszw = "insert into T_RL_ZYJSZW_LS  (SID,TECHNIQUE_HEADSHIP,TECHNIQUE_HEADSHIP_DATE,APPROVAL_AGENCY,METHOD_RECEIVING,CERTIFICATE_NUM) values (@SID,@TechniqueHeadship,@TechniqueHeadshipDate,@ApprovalAgency,@MethodReceiving,@CertificateNum)";
		 /// <summary>
		 /// SID is both set and matched, so it never changes, and every row with that SID receives
		 /// the same values.
		 /// </summary>
		 const string UPDATE_TRlZyjszw = "update T_RL_ZYJSZW_LS  set  SID=@SID,TECHNIQUE_HEADSHIP=@TechniqueHeadship,TECHNIQUE_HEADSHIP_DATE=@TechniqueHeadshipDate,APPROVAL_AGENCY=@ApprovalAgency,METHOD_RECEIVING=@MethodReceiving,CERTIFICATE_NUM=@CertificateNum where SID=@SID";
		 const string DELETE_TRlZyjszw = "delete from  T_RL_ZYJSZW_LS  where SID=@SID";
		 const string GET_ALL_TRlZyjszw = "select * from  T_RL_ZYJSZW_LS where SID in (@SID)";
        /// <summary>
        /// The aliases give the table display headings; RECORDTIME must equal dt1 exactly, time
        /// part included.
        /// </summary>
        const string singlesql = "select SID as 序号,TECHNIQUE_HEADSHIP as 专业技术职务,TECHNIQUE_HEADSHIP_DATE as 专业技术职务批准日期,APPROVAL_AGENCY as 评委名称,METHOD_RECEIVING as 取得途径,CERTIFICATE_NUM as 证书编号,RECORDTIME as 登记时间 from T_RL_ZYJSZW_LS where sid=@sid and RECORDTIME=@dt1";
		#endregion

		#region Functions

		/// <summary>
		/// 添加新的专业技术职务信息
		/// </summary>
		/// <param name="_param">对象为专业技术任职的实体</param>
		/// <returns>返回受影响的行数</returns>
		public int Add(PELVETRO.Model.PERSON.T_RL_ZYJSZW_LS _param)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();

			// SID comes from the entity; nothing here generates it.
			parameters.Add("SID",_param.SID,DbType.VarNumeric);
            parameters.Add("TechniqueHeadship",_param.TechniqueHeadship,DbType.AnsiString);
			parameters.Add("TechniqueHeadshipDate",_param.TechniqueHeadshipDate,DbType.DateTime);
            parameters.Add("ApprovalAgency",_param.ApprovalAgency,DbType.AnsiString);
            parameters.Add("MethodReceiving",_param.MethodReceiving,DbType.AnsiString);
            parameters.Add("CertificateNum",_param.CertificateNum,DbType.AnsiString);


			return dal.ExecuteNonQuery(ADD_TRlZyjszw,parameters);
		}

		/// <summary>
		/// 修改专业技术职务信息
		/// </summary>
		/// <param name="_param">对象为专业技术任职的实体</param>
		/// <returns>返回受影响的行数</returns>
		public int Update(PELVETRO.Model.PERSON.T_RL_ZYJSZW_LS _param)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			
			parameters.Add("SID",_param.SID,DbType.VarNumeric);
            parameters.Add("TechniqueHeadship",_param.TechniqueHeadship,DbType.AnsiString);
			parameters.Add("TechniqueHeadshipDate",_param.TechniqueHeadshipDate,DbType.DateTime);
            parameters.Add("ApprovalAgency",_param.ApprovalAgency,DbType.AnsiString);
            parameters.Add("MethodReceiving",_param.MethodReceiving,DbType.AnsiString);
            parameters.Add("CertificateNum",_param.CertificateNum,DbType.AnsiString);
            

			return dal.ExecuteNonQuery(UPDATE_TRlZyjszw,parameters);
		}
	
		/// <summary>
		/// 删除专业技术职务信息
		/// </summary>
		/// <param name="SID">专业技术职务ID</param>
		/// <returns></returns>
		public int Delete(int SID)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			
			// Removes every row with this SID and returns how many were deleted.
			parameters.Add("SID",SID,DbType.Decimal);

			return dal.ExecuteNonQuery(DELETE_TRlZyjszw,parameters);
		}
		
		/// <summary>
		/// 得到专业技术职务信息
		/// </summary>
		/// <param name="SID">以逗号分隔的ID列表</param>
		/// <returns>返回DataSet值</returns>
		public DataSet GETALLTRlZyjszw(string SID)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			// A null argument is treated as one blank entry, which matches no row. Each entry is
			// trimmed and bound on its own.
			string[] ids = (SID ?? "").Split(',');
			// Placeholders are built in step with the parameters, so "3, 7" yields the text
			// @SID0,@SID1 bound to "3" and "7".
			System.Text.StringBuilder names = new System.Text.StringBuilder();
			for (int i = 0; i < ids.Length; i++)
			{
				if (i > 0)
					names.Append(",");
				names.Append("@SID" + i);
				// Each value binds as AnsiString, so matching against SID relies on the database
				// converting the text.
				parameters.Add("SID" + i, ids[i].Trim(), DbType.AnsiString);
			}
			// The query text holds only the generated placeholder names; the caller's values
			// travel as parameters.
			return dal.ExecuteDataset("select * from  T_RL_ZYJSZW_LS where SID in (" + names.ToString() + ")", parameters); 
		}
        /// <summary>
        /// 按专业技术ID得到任职信息
        /// </summary>
        /// <param name="sid"></param>
        public DataTable GETsingle(int sid,DateTime dt1)
        {
            QueryParameterCollection parameters = new QueryParameterCollection();
            // Names must match @sid and @dt1 in singlesql.
            parameters.Add("sid", sid, DbType.VarNumeric);
            parameters.Add("dt1", dt1, DbType.DateTime);
            DataTable dt = null;
            DataSet ds=dal.ExecuteDataset(singlesql,parameters);
            // A null DataSet gives a null table; otherwise the first table is returned, empty when
            // nothing matches.
            if (ds != null)
                dt = ds.Tables[0];
            return dt;        
        
        }        
		#endregion

	}
}
