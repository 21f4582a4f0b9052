/*
 * Handles T_CGZH_HIREJOB rows keyed by ITEM_ID: GetPK hands out numbers from the
 * SEQ_T_CGZH_HIREJOB sequence, Add and Update write all seventeen columns from a HireJob object,
 * Delete removes by ITEM_ID, and two readers return either the whole table as a DataSet or one row
 * mapped field by field back into a HireJob. Add does not call GetPK itself, so the ItemId
 * inserted is whatever the object carries. All SQL runs through the inherited dal helper.
 */
using System;
using HFFramework.Data;
using System.Data;
using PELVETRO.Model.ResultZH;
using DAL;
namespace PELVETRO.DAL.ResultZH
{
	public class HireJobDA:DABase
	{
        private const string ADD_TCgzhHirejob = "insert into T_CGZH_HIREJOB  (ITEM_ID,COM_ID,POSITIONNAME,NATUREWORK,PUBDATE,EFFECTIVEDATE,WORKADDRESS,WORKAGE,PEOPLE,PROFESSIONAL,TREATMENTLEVEL,EDUCATION,DESCRIPTION,HITS,COMMENTS,ISTOP,STOPS) values (@ItemId,@ComId,@POSITIONNAME,@NATUREWORK,@PUBDATE,@EFFECTIVEDATE,@WORKADDRESS,@WORKAGE,@PEOPLE,@PROFESSIONAL,@TREATMENTLEVEL,@EDUCATION,@DESCRIPTION,@HITS,@COMMENTS,@ISTOP,@STOPS)";
        private const string UPDATE_TCgzhHirejob = "update T_CGZH_HIREJOB  set  ITEM_ID=@ItemId,COM_ID=@ComId,POSITIONNAME=@POSITIONNAME,NATUREWORK=@NATUREWORK,PUBDATE=@PUBDATE,EFFECTIVEDATE=@EFFECTIVEDATE,WORKADDRESS=@WORKADDRESS,WORKAGE=@WORKAGE,PEOPLE=@PEOPLE,PROFESSIONAL=@PROFESSIONAL,TREATMENTLEVEL=@TREATMENTLEVEL,EDUCATION=@EDUCATION,DESCRIPTION=@DESCRIPTION,HITS=@HITS,COMMENTS=@COMMENTS,ISTOP=@ISTOP,STOPS=@STOPS  WHERE ITEM_ID=@ItemId";
        private const string DELETE_TCgzhHirejob = "delete from  T_CGZH_HIREJOB  where ITEM_ID=@ItemId";
        private const string GET_ALL_TCgzhHirejob = "select * from  T_CGZH_HIREJOB";
        /// <summary>
        /// Every execution of this query advances the sequence, even if the number returned is
        /// never inserted.
        /// </summary>
        private const string GET_PK = "select SEQ_T_CGZH_HIREJOB.nextval from dual";
        //根据ID获取数据
        private const string GET_ONE_HIREJOB = "select * from  T_CGZH_HIREJOB  where ITEM_ID=@ItemId";

        /// <summary>
        /// GetPK and Add are separate calls: to insert under a fresh key, call GetPK, set ItemId
        /// from its result, then call Add.
        /// </summary>
        public int GetPK()
        {
            DataSet ds = dal.ExecuteDataset(GET_PK);
            // The value is read as text and parsed as Int32, so a sequence value above 2147483647
            // throws OverflowException.
            return Int32.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// 添加信息
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int Add(HireJob _param)
		{
			QueryParameterCollection _params = new QueryParameterCollection();
            // Names match the @ placeholders one for one; the two keys, PEOPLE, HITS, COMMENTS,
            // ISTOP and STOPS go as numbers, the two dates as DateTime, and the rest as text.
            _params.Add("ItemId", _param.ItemId, DbType.VarNumeric);
            _params.Add("ComId", _param.ComId, DbType.VarNumeric);
            _params.Add("POSITIONNAME", _param.POSITIONNAME, DbType.AnsiString);
            _params.Add("NATUREWORK", _param.NATUREWORK, DbType.AnsiString);
            _params.Add("PUBDATE", _param.PUBDATE, DbType.DateTime);
            _params.Add("EFFECTIVEDATE", _param.EFFECTIVEDATE, DbType.DateTime);
            _params.Add("WORKADDRESS", _param.WORKADDRESS, DbType.AnsiString);
            _params.Add("WORKAGE", _param.WORKAGE, DbType.AnsiString);
            _params.Add("PEOPLE", _param.PEOPLE, DbType.VarNumeric);
            _params.Add("PROFESSIONAL", _param.PROFESSIONAL, DbType.AnsiString);
            _params.Add("TREATMENTLEVEL", _param.TREATMENTLEVEL, DbType.AnsiString);
            _params.Add("EDUCATION", _param.EDUCATION, DbType.AnsiString);
            _params.Add("DESCRIPTION", _param.DESCRIPTION, DbType.AnsiString);
            _params.Add("HITS", _param.HITS, DbType.VarNumeric);
            _params.Add("COMMENTS", _param.COMMENTS, DbType.VarNumeric);
            _params.Add("ISTOP", _param.ISTOP, DbType.VarNumeric);
            _params.Add("STOPS", _param.STOPS, DbType.VarNumeric);
			return dal.ExecuteNonQuery(ADD_TCgzhHirejob,_params);
		}
		
		/// <summary>
        /// 更新
		/// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public int Update(HireJob _param)
		{
			QueryParameterCollection _params = new QueryParameterCollection();
            // ITEM_ID is set to and matched on the same ItemId, so the key is never changed; every
            // other column is overwritten from the object.
            _params.Add("ItemId", _param.ItemId, DbType.VarNumeric);
            _params.Add("ComId", _param.ComId, DbType.VarNumeric);
            _params.Add("POSITIONNAME", _param.POSITIONNAME, DbType.AnsiString);
            _params.Add("NATUREWORK", _param.NATUREWORK, DbType.AnsiString);
            _params.Add("PUBDATE", _param.PUBDATE, DbType.DateTime);
            _params.Add("EFFECTIVEDATE", _param.EFFECTIVEDATE, DbType.DateTime);
            _params.Add("WORKADDRESS", _param.WORKADDRESS, DbType.AnsiString);
            _params.Add("WORKAGE", _param.WORKAGE, DbType.AnsiString);
            _params.Add("PEOPLE", _param.PEOPLE, DbType.VarNumeric);
            _params.Add("PROFESSIONAL", _param.PROFESSIONAL, DbType.AnsiString);
            _params.Add("TREATMENTLEVEL", _param.TREATMENTLEVEL, DbType.AnsiString);
            _params.Add("EDUCATION", _param.EDUCATION, DbType.AnsiString);
            _params.Add("DESCRIPTION", _param.DESCRIPTION, DbType.AnsiString);
            _params.Add("HITS", _param.HITS, DbType.VarNumeric);
            _params.Add("COMMENTS", _param.COMMENTS, DbType.VarNumeric);
            _params.Add("ISTOP", _param.ISTOP, DbType.VarNumeric);
            _params.Add("STOPS", _param.STOPS, DbType.VarNumeric);
			return dal.ExecuteNonQuery(UPDATE_TCgzhHirejob, _params);
		}
		
		/// <summary>
		/// 删除
		/// </summary>
        /// <param name="ItemId"></param>
        /// <returns></returns>
        public int Delete(int ItemId)
		{
			  QueryParameterCollection _params = new QueryParameterCollection();
              // The int is bound as Decimal; an ItemId with no matching row simply deletes
              // nothing.
              _params.Add("ItemId", ItemId, DbType.Decimal);
			return dal.ExecuteNonQuery(DELETE_TCgzhHirejob,_params);
		}

        /// <summary>
        /// GETALLTCgzhHirejob
        /// </summary>
        /// <returns></returns>
        public DataSet GETALLTCgzhHirejob()
        {
            // No filter and no ORDER BY, so row order is whatever the database returns.
            return dal.ExecuteDataset(GET_ALL_TCgzhHirejob);
        }

        /// <summary>
        /// 根据招聘ID获取招聘信息
        /// </summary>
        /// <param name="ItemId">招聘ID</param>
        /// <returns></returns>
        public HireJob GetHireJob(Decimal ItemId)
        { 
            QueryParameterCollection _params = new QueryParameterCollection();
            _params.Add("ItemId", ItemId, DbType.Decimal);
            DataSet ds = dal.ExecuteDataset(GET_ONE_HIREJOB,_params);
            // No rows gives null rather than an empty HireJob, so callers must test the result
            // before use; only the first row is ever read below.
            if (ds == null || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0) return null;
            HireJob o = new HireJob();

            // A database NULL comes back as DBNull, whose ToString is empty, so this test maps
            // NULL to 0; the literal text "null" is also treated as 0, and any other text goes to
            // Convert2Decimal. COM_ID, PEOPLE, HITS, COMMENTS, ISTOP and STOPS repeat the same
            // pattern.
            if (ds.Tables[0].Rows[0]["ITEM_ID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["ITEM_ID"].ToString().Equals("")) { o.ItemId = 0; }
            else { o.ItemId = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["ITEM_ID"].ToString()); }

            if (ds.Tables[0].Rows[0]["COM_ID"].ToString().Equals("null") || ds.Tables[0].Rows[0]["COM_ID"].ToString().Equals("")) { o.ComId = 0; }
            else { o.ComId = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["COM_ID"].ToString()); }

            // The DataRow indexer returns DBNull, not null, for a database NULL, so this check
            // always passes for a column in the result and a NULL becomes an empty string; a
            // column name missing from the table throws ArgumentException instead. The other text
            // columns behave the same way.
            if (ds.Tables[0].Rows[0]["POSITIONNAME"] != null) o.POSITIONNAME = ds.Tables[0].Rows[0]["POSITIONNAME"].ToString();

            if (ds.Tables[0].Rows[0]["NATUREWORK"] != null) o.NATUREWORK = ds.Tables[0].Rows[0]["NATUREWORK"].ToString();

            // For a NULL PUBDATE the empty string from DBNull is what Convert2DateTime receives;
            // the date that yields is decided there, and EFFECTIVEDATE follows the same path.
            if (ds.Tables[0].Rows[0]["PUBDATE"] != null) o.PUBDATE = PELVETRO.Common.StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["PUBDATE"].ToString());

            if (ds.Tables[0].Rows[0]["EFFECTIVEDATE"] != null) o.EFFECTIVEDATE = PELVETRO.Common.StringUtil.Convert2DateTime(ds.Tables[0].Rows[0]["EFFECTIVEDATE"].ToString());

            if (ds.Tables[0].Rows[0]["WORKADDRESS"] != null) o.WORKADDRESS = ds.Tables[0].Rows[0]["WORKADDRESS"].ToString();

            if (ds.Tables[0].Rows[0]["WORKAGE"] != null) o.WORKAGE = ds.Tables[0].Rows[0]["WORKAGE"].ToString();

            // PEOPLE is numeric, so it uses the empty-or-"null" test instead of the null check
            // used for text columns.
            if (ds.Tables[0].Rows[0]["PEOPLE"].ToString().Equals("null") || ds.Tables[0].Rows[0]["PEOPLE"].ToString().Equals("")) { o.PEOPLE = 0; }
            else { o.PEOPLE = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["PEOPLE"].ToString()); }

            if (ds.Tables[0].Rows[0]["PROFESSIONAL"] != null) o.PROFESSIONAL = ds.Tables[0].Rows[0]["PROFESSIONAL"].ToString();

            if (ds.Tables[0].Rows[0]["TREATMENTLEVEL"] != null) o.TREATMENTLEVEL = ds.Tables[0].Rows[0]["TREATMENTLEVEL"].ToString();

            if (ds.Tables[0].Rows[0]["EDUCATION"] != null) o.EDUCATION = ds.Tables[0].Rows[0]["EDUCATION"].ToString();

            if (ds.Tables[0].Rows[0]["DESCRIPTION"] != null) o.DESCRIPTION = ds.Tables[0].Rows[0]["DESCRIPTION"].ToString();

            // Because a NULL in HITS, COMMENTS, ISTOP or STOPS reads back as 0, a round trip
            // through GetHireJob and then Update writes 0 where NULL was stored.
            if (ds.Tables[0].Rows[0]["HITS"].ToString().Equals("null") || ds.Tables[0].Rows[0]["HITS"].ToString().Equals("")) { o.HITS = 0; }
            else { o.HITS = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["HITS"].ToString()); }

            if (ds.Tables[0].Rows[0]["COMMENTS"].ToString().Equals("null") || ds.Tables[0].Rows[0]["COMMENTS"].ToString().Equals("")) { o.COMMENTS = 0; }
            else { o.COMMENTS = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["COMMENTS"].ToString()); }

            if (ds.Tables[0].Rows[0]["ISTOP"].ToString().Equals("null") || ds.Tables[0].Rows[0]["ISTOP"].ToString().Equals("")) { o.ISTOP = 0; }
            else { o.ISTOP = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["ISTOP"].ToString()); }

            if (ds.Tables[0].Rows[0]["STOPS"].ToString().Equals("null") || ds.Tables[0].Rows[0]["STOPS"].ToString().Equals("")) { o.STOPS = 0; }
            else { o.STOPS = PELVETRO.Common.StringUtil.Convert2Decimal(ds.Tables[0].Rows[0]["STOPS"].ToString()); }

            // The returned object carries ITEM_ID from the row, so passing it to Update targets
            // that same row.
            return o;
        }
    }
} 
