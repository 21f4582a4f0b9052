/*
 * Reads and writes rows of the T_CMS_ARTICLE table for the Article model through the dal object
 * inherited from DABase. GetPK draws the next value from the SEQ_T_CMS_ARTICLE sequence. Add and
 * Update bind all twenty-five model fields to the placeholders in the SQL constants. Delete and
 * GetArticle work on a single FID, and GETALLTCmsArticle returns the whole table. GetArticle turns
 * the first returned row back into an Article and maps blank numeric columns to 0.
 */
namespace PELVETRO.DAL.Content
{

	#region Imports

using System;
using System.Data;
using HFFramework.Data;
using System.Data.SqlClient;
using PELVETRO.Common;
using PELVETRO.Model.Content;
using global::DAL;

#endregion Imports

	/// <summary>
	/// ArticleDA 的摘要说明
	/// </summary>
	public class ArticleDA : DABase
	{
		/// <summary>
		/// Columns and value placeholders line up one to one, in the same order. Several
		/// placeholders use mixed-case names that differ from their columns, such as ImageUri,
		/// FromDept and ArticleComment. The names passed to parameters.Add in Add must therefore
		/// match these placeholders, not the column names.
		/// </summary>
		const string ADD_TCmsArticle = "insert into T_CMS_ARTICLE  (FID," +
			"SID," +
			"CID," +
			"SUBJECT," +
			"KEYWORDS," +
			"IMAGE_URI," +
			"AUTHOR," +
			"COMMEND," +
			"TOPS," +
			"COLORS," +
			"ICON," +
			"CONTENT," +
			"STATE," +
			"FROM_DEPT," +
			"ARTICLE_COMMENT," +
			"JUMP_URL," +
			"FILE_URL," +
			"GENERATION_STATE," +
			"PUB_DATETIME," +
			"MOD_DATETIME," +
			"GENERATION_TIME," +
			"ORDERS," +
			"HITS," +
			"USERID," +
			"FROMER) values (@FID," +
			"@SID," +
			"@CID," +
			"@SUBJECT," +
			"@KEYWORDS," +
			"@ImageUri," +
			"@AUTHOR," +
			"@COMMEND," +
			"@TOPS," +
			"@COLORS," +
			"@ICON," +
			"@CONTENT," +
			"@STATE," +
			"@FromDept," +
			"@ArticleComment," +
			"@JumpUrl," +
			"@FileUrl," +
			"@GenerationState," +
			"@PubDatetime," +
			"@ModDatetime," +
			"@GenerationTime," +
			"@ORDERS," +
			"@HITS," +
			"@USERID," +
			"@FROMER)";
		/// <summary>
		/// Every column including FID is written, and FID also selects the row, so the key itself
		/// cannot be changed through this statement. An FID that matches no row changes nothing.
		/// The placeholder names are the same as in ADD_TCmsArticle, which is why Add and Update
		/// bind an identical parameter set.
		/// </summary>
		const string UPDATE_TCmsArticle = "update T_CMS_ARTICLE " +
			" set " +
			" FID=@FID," +
			"SID=@SID," +
			"CID=@CID," +
			"SUBJECT=@SUBJECT," +
			"KEYWORDS=@KEYWORDS," +
			"IMAGE_URI=@ImageUri," +
			"AUTHOR=@AUTHOR," +
			"COMMEND=@COMMEND," +
			"TOPS=@TOPS," +
			"COLORS=@COLORS," +
			"ICON=@ICON," +
			"CONTENT=@CONTENT," +
			"STATE=@STATE," +
			"FROM_DEPT=@FromDept," +
			"ARTICLE_COMMENT=@ArticleComment," +
			"JUMP_URL=@JumpUrl," +
			"FILE_URL=@FileUrl," +
			"GENERATION_STATE=@GenerationState," +
			"PUB_DATETIME=@PubDatetime," +
			"MOD_DATETIME=@ModDatetime," +
			"GENERATION_TIME=@GenerationTime," +
			"ORDERS=@ORDERS," +
			"HITS=@HITS," +
			"USERID=@USERID," +
			"FROMER=@FROMER " +
			" WHERE FID=@FID";
		const string DELETE_TCmsArticle = "delete from " + " T_CMS_ARTICLE " +
			" where FID=@FID";
		const string GET_ALL_TCmsArticle = "select * from " + " T_CMS_ARTICLE";
		/// <summary>
		/// Uses the Oracle dual table and sequence nextval syntax, so each execution consumes a new
		/// sequence value whether or not that key is later inserted.
		/// </summary>
		const string GET_PK = "select SEQ_T_CMS_ARTICLE.nextval from dual";
		const string GET_ONE_ARTICLE = "select * from " +
			" T_CMS_ARTICLE " + " where FID=@FID";

		/// <summary>
		/// Reads the first cell of the first row as text and parses it with int.Parse. For example,
		/// a sequence value of 1024 comes back as "1024" and returns 1024, while a value above
		/// int.MaxValue makes int.Parse throw OverflowException. Add does not create FID itself, so
		/// a new article needs its key set on the model first, and this method is the class's way
		/// to draw one.
		/// </summary>
		public int GetPK()
		{
			DataSet ds = dal.ExecuteDataset(GET_PK);
			return int.Parse(ds.Tables[0].Rows[0][0].ToString());
		}

		/**添加一个新信息
		 * _param 当前添加的信息
		 */
		public int Add(Article _param)
		{
			// Each name added here must match a placeholder in ADD_TCmsArticle. Numeric keys and
			// counters go as VarNumeric, text as AnsiString and the three timestamps as DateTime.
			// The method returns whatever dal.ExecuteNonQuery gives back for the insert.
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("FID", _param.FID, DbType.VarNumeric);
			parameters.Add("SID", _param.SID, DbType.VarNumeric);
			parameters.Add("CID", _param.CID, DbType.VarNumeric);
			parameters.Add("SUBJECT", _param.SUBJECT, DbType.AnsiString);
			parameters.Add("KEYWORDS", _param.KEYWORDS, DbType.AnsiString);
			parameters.Add("ImageUri", _param.ImageUri, DbType.AnsiString);
			parameters.Add("AUTHOR", _param.AUTHOR, DbType.AnsiString);
			parameters.Add("COMMEND", _param.COMMEND, DbType.AnsiString);
			parameters.Add("TOPS", _param.TOPS, DbType.AnsiString);
			parameters.Add("COLORS", _param.COLORS, DbType.AnsiString);
			parameters.Add("ICON", _param.ICON, DbType.AnsiString);
			parameters.Add("CONTENT", _param.CONTENT, DbType.AnsiString);
			parameters.Add("STATE", _param.STATE, DbType.AnsiString);
			parameters.Add("FromDept", _param.FromDept, DbType.AnsiString);
			parameters.Add("ArticleComment", _param.ArticleComment, DbType.AnsiString);
			parameters.Add("JumpUrl", _param.JumpUrl, DbType.AnsiString);
			parameters.Add("FileUrl", _param.FileUrl, DbType.AnsiString);
			parameters.Add("GenerationState", _param.GenerationState, DbType.AnsiString);
			parameters.Add("PubDatetime", _param.PubDatetime, DbType.DateTime);
			parameters.Add("ModDatetime", _param.ModDatetime, DbType.DateTime);
			parameters.Add("GenerationTime", _param.GenerationTime, DbType.DateTime);
			parameters.Add("ORDERS", _param.ORDERS, DbType.AnsiString);
			parameters.Add("HITS", _param.HITS, DbType.VarNumeric);
			parameters.Add("USERID", _param.USERID, DbType.VarNumeric);
			parameters.Add("FROMER", _param.FROMER, DbType.AnsiString);
			return dal.ExecuteNonQuery(ADD_TCmsArticle, parameters);
		}

		/// <summary>
		/// 更新一个信息
		/// </summary>
		/// <param name="_param">当前更新信息</param>
		public int Update(Article _param)
		{
			// Binds the same twenty-five parameters as Add, so a column added to the table needs
			// changes in both SQL constants and in both methods.
			QueryParameterCollection parameters = new QueryParameterCollection();
			parameters.Add("FID", _param.FID, DbType.VarNumeric);
			parameters.Add("SID", _param.SID, DbType.VarNumeric);
			parameters.Add("CID", _param.CID, DbType.VarNumeric);
			parameters.Add("SUBJECT", _param.SUBJECT, DbType.AnsiString);
			parameters.Add("KEYWORDS", _param.KEYWORDS, DbType.AnsiString);
			parameters.Add("ImageUri", _param.ImageUri, DbType.AnsiString);
			parameters.Add("AUTHOR", _param.AUTHOR, DbType.AnsiString);
			parameters.Add("COMMEND", _param.COMMEND, DbType.AnsiString);
			parameters.Add("TOPS", _param.TOPS, DbType.AnsiString);
			parameters.Add("COLORS", _param.COLORS, DbType.AnsiString);
			parameters.Add("ICON", _param.ICON, DbType.AnsiString);
			parameters.Add("CONTENT", _param.CONTENT, DbType.AnsiString);
			parameters.Add("STATE", _param.STATE, DbType.AnsiString);
			parameters.Add("FromDept", _param.FromDept, DbType.AnsiString);
			parameters.Add("ArticleComment", _param.ArticleComment, DbType.AnsiString);
			parameters.Add("JumpUrl", _param.JumpUrl, DbType.AnsiString);
			parameters.Add("FileUrl", _param.FileUrl, DbType.AnsiString);
			parameters.Add("GenerationState", _param.GenerationState, DbType.AnsiString);
			parameters.Add("PubDatetime", _param.PubDatetime, DbType.DateTime);
			parameters.Add("ModDatetime", _param.ModDatetime, DbType.DateTime);
			parameters.Add("GenerationTime", _param.GenerationTime, DbType.DateTime);
			parameters.Add("ORDERS", _param.ORDERS, DbType.AnsiString);
			parameters.Add("HITS", _param.HITS, DbType.VarNumeric);
			parameters.Add("USERID", _param.USERID, DbType.VarNumeric);
			parameters.Add("FROMER", _param.FROMER, DbType.AnsiString);
			return dal.ExecuteNonQuery(UPDATE_TCmsArticle, parameters);
		}

		/// <summary>
		/// 删除一个信息
		/// </summary>
		/// <param name="FID">FID</param>
		public int Delete(int FID)
		{
			QueryParameterCollection parameters = new QueryParameterCollection();
			// The int argument is bound as Decimal to match the numeric key column, and every row
			// whose FID equals it is deleted.
			parameters.Add("FID", FID, DbType.Decimal);
			return dal.ExecuteNonQuery(DELETE_TCmsArticle, parameters);
		}

		/// <summary>
		/// 返回所有信息
		/// </summary>
		/// <returns></returns>
		public DataSet GETALLTCmsArticle()
		{
			// Returns every article row with every column, including CONTENT, with no filter or
			// ordering.
			return dal.ExecuteDataset(GET_ALL_TCmsArticle);
		}

        //根据文章FID获取文章详细
        public Article GetArticle(decimal FID)
        {
            // The key is taken as decimal here while Delete takes an int, so callers may hold FID
            // in either type.
            QueryParameterCollection parameters = new QueryParameterCollection();
            parameters.Add("FID", FID, DbType.Decimal);
            DataSet DABase = dal.ExecuteDataset(GET_ONE_ARTICLE, parameters);
            // A null DataSet or an empty first table both yield null, so callers must check the
            // result before using it.
            if (DABase == null || DABase.Tables[0] == null || DABase.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            else
            {
                Article _param = new Article();


                // A database NULL arrives as DBNull.Value, whose ToString is an empty string, so
                // the empty-string test is what maps a NULL key to 0. The comparison with the text
                // null covers a column holding those four letters. For example, a stored 42 gives
                // "42" and is passed to StringUtil.Convert2Decimal, while NULL gives "" and FID
                // becomes 0.
                if (DABase.Tables[0].Rows[0]["FID"].ToString().Equals("null") || DABase.Tables[0].Rows[0]["FID"].ToString().Equals(""))
                {
                    _param.FID = 0;
                }
                else
                {

                    _param.FID = StringUtil.Convert2Decimal(DABase.Tables[0].Rows[0]["FID"].ToString());
                }
                if (DABase.Tables[0].Rows[0]["SID"].ToString().Equals("null") || DABase.Tables[0].Rows[0]["SID"].ToString().Equals(""))
                {
                    _param.SID = 0;
                }
                else
                {

                    _param.SID = StringUtil.Convert2Decimal(DABase.Tables[0].Rows[0]["SID"].ToString());
                }
                if (DABase.Tables[0].Rows[0]["CID"].ToString().Equals("null") || DABase.Tables[0].Rows[0]["CID"].ToString().Equals(""))
                {
                    _param.CID = 0;
                }
                else
                {

                    _param.CID = StringUtil.Convert2Decimal(DABase.Tables[0].Rows[0]["CID"].ToString());
                }
                // Text columns that hold NULL also come through as DBNull.Value, so the property
                // is set to an empty string rather than left unset. Only the first row of the
                // result is read.
                if (DABase.Tables[0].Rows[0]["SUBJECT"] != null)
                    _param.SUBJECT = DABase.Tables[0].Rows[0]["SUBJECT"].ToString();
                if (DABase.Tables[0].Rows[0]["KEYWORDS"] != null)
                    _param.KEYWORDS = DABase.Tables[0].Rows[0]["KEYWORDS"].ToString();
                if (DABase.Tables[0].Rows[0]["IMAGE_URI"] != null)
                    _param.ImageUri = DABase.Tables[0].Rows[0]["IMAGE_URI"].ToString();
                if (DABase.Tables[0].Rows[0]["AUTHOR"] != null)
                    _param.AUTHOR = DABase.Tables[0].Rows[0]["AUTHOR"].ToString();
                if (DABase.Tables[0].Rows[0]["COMMEND"] != null)
                    _param.COMMEND = DABase.Tables[0].Rows[0]["COMMEND"].ToString();
                if (DABase.Tables[0].Rows[0]["TOPS"] != null)
                    _param.TOPS = DABase.Tables[0].Rows[0]["TOPS"].ToString();
                if (DABase.Tables[0].Rows[0]["COLORS"] != null)
                    _param.COLORS = DABase.Tables[0].Rows[0]["COLORS"].ToString();
                if (DABase.Tables[0].Rows[0]["ICON"] != null)
                    _param.ICON = DABase.Tables[0].Rows[0]["ICON"].ToString();
                if (DABase.Tables[0].Rows[0]["CONTENT"] != null)
                    _param.CONTENT = DABase.Tables[0].Rows[0]["CONTENT"].ToString();
                if (DABase.Tables[0].Rows[0]["STATE"] != null)
                    _param.STATE = DABase.Tables[0].Rows[0]["STATE"].ToString();
                if (DABase.Tables[0].Rows[0]["FROM_DEPT"] != null)
                    _param.FromDept = DABase.Tables[0].Rows[0]["FROM_DEPT"].ToString();
                if (DABase.Tables[0].Rows[0]["ARTICLE_COMMENT"] != null)
                    _param.ArticleComment = DABase.Tables[0].Rows[0]["ARTICLE_COMMENT"].ToString();
                if (DABase.Tables[0].Rows[0]["JUMP_URL"] != null)
                    _param.JumpUrl = DABase.Tables[0].Rows[0]["JUMP_URL"].ToString();
                if (DABase.Tables[0].Rows[0]["FILE_URL"] != null)
                    _param.FileUrl = DABase.Tables[0].Rows[0]["FILE_URL"].ToString();
                if (DABase.Tables[0].Rows[0]["GENERATION_STATE"] != null)
                    _param.GenerationState = DABase.Tables[0].Rows[0]["GENERATION_STATE"].ToString();
                // Date columns are passed in their ToString form to StringUtil.Convert2DateTime,
                // so the result depends on how that helper parses the culture-formatted text.
                if (DABase.Tables[0].Rows[0]["PUB_DATETIME"] != null)
                    _param.PubDatetime = StringUtil.Convert2DateTime(DABase.Tables[0].Rows[0]["PUB_DATETIME"].ToString());
                if (DABase.Tables[0].Rows[0]["MOD_DATETIME"] != null)
                    _param.ModDatetime = StringUtil.Convert2DateTime(DABase.Tables[0].Rows[0]["MOD_DATETIME"].ToString());
                if (DABase.Tables[0].Rows[0]["GENERATION_TIME"] != null)
                    _param.GenerationTime = StringUtil.Convert2DateTime(DABase.Tables[0].Rows[0]["GENERATION_TIME"].ToString());
                if (DABase.Tables[0].Rows[0]["ORDERS"] != null)
                    _param.ORDERS = DABase.Tables[0].Rows[0]["ORDERS"].ToString();
                // HITS and USERID follow the same blank-to-zero rule as the key columns, so a NULL
                // count or user id reads back as 0 and cannot be told apart from a stored 0.
                if (DABase.Tables[0].Rows[0]["HITS"].ToString().Equals("null") || DABase.Tables[0].Rows[0]["HITS"].ToString().Equals(""))
                {
                    _param.HITS = 0;
                }
                else
                {

                    _param.HITS = StringUtil.Convert2Decimal(DABase.Tables[0].Rows[0]["HITS"].ToString());
                }
                if (DABase.Tables[0].Rows[0]["USERID"].ToString().Equals("null") || DABase.Tables[0].Rows[0]["USERID"].ToString().Equals(""))
                {
                    _param.USERID = 0;
                }
                else
                {

                    _param.USERID = StringUtil.Convert2Decimal(DABase.Tables[0].Rows[0]["USERID"].ToString());
                }
                if (DABase.Tables[0].Rows[0]["FROMER"] != null)
                    _param.FROMER = DABase.Tables[0].Rows[0]["FROMER"].ToString();
                return _param;
            }
        }
	}
}
