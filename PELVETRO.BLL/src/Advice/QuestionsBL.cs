/*
 * Business layer for question records that forwards each call to one of two data-access classes.
 * QuestionsDA handles the basic create, read, update and delete, the key lookup and the full-list
 * read. QuestionsExtDA handles the queries by CID, state and check status, and the counter and
 * state updates. Every instance method builds a fresh data-access object per call and returns its
 * result unchanged. The only state kept in the class is the static questionss field, which only
 * GETALLTZxQuestions reads.
 */
using System.Data;
using PELVETRO.Common;
using PELVETRO.DAL.Advice;
using PELVETRO.DAL.Advice.Ext;
using PELVETRO.Model.Advice;
namespace PELVETRO.BLL.Advice{
	/// <summary>
	/// QuestionsBL
	/// </summary>
	public class QuestionsBL
	{
		/// <summary>
		/// Static DataSet shared by every instance and thread in the process. GETALLTZxQuestions
		/// returns it instead of querying only when it is non-null and reload is false.
		/// </summary>
		private static DataSet questionss = null;

		public static DataSet GetAllQuestionss()
		{
			// Passes reload as false, so the result comes from questionss when that field is set
			// and from QuestionsDA otherwise.
			return GETALLTZxQuestions(false);
		}
		
		public static DataSet GETALLTZxQuestions(bool reload)
		{
			// Here the query result goes straight back to the caller and is not stored in
			// questionss, so later calls with reload false take this same path while the field is
			// null.
			if(questionss==null || reload)
			{	
				QuestionsDA _da = new QuestionsDA();
				return _da.GETALLTZxQuestion();
			}
			else
				return questionss;
		}
		
		
		
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetPK()
		{			
			QuestionsDA _questions = new QuestionsDA();
			return _questions.GetPK();			
		}
		
		#region 公共方法
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Questions questions)
		{
			QuestionsDA _questions = new QuestionsDA();
			return _questions.Add(questions);
		}
		
		/// <summary>
		/// 取Model实体
		/// </summary>
		public Questions GetQuestions(decimal SID)
		{
			QuestionsDA _questions = new QuestionsDA();
			return _questions.GetQuestions(SID);
		}
		

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int UpdateQuestions(Questions questions)
		{
			QuestionsDA _questions = new QuestionsDA();
			return _questions.Update(questions);			
		}
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int DeleteQuestions(decimal SID)
		{
			QuestionsDA _questions = new QuestionsDA();
			// The decimal key becomes an int through its string form. For example, 42m gives "42"
			// and then 42. A value with a fractional part such as 42.5 makes int.Parse throw
			// FormatException, and one beyond the int range throws OverflowException, both before
			// the delete runs.
			return _questions.Delete(int.Parse(SID.ToString()));
		}
		
		/// <summary>
		/// 根据专家SID删除该专家的所有问题
		/// </summary>
		public int DeleteQuestionsByCID(decimal CID)
		{	
			QuestionsExtDA _questionsExtDA = new QuestionsExtDA();
			// Goes through QuestionsExtDA rather than QuestionsDA, so all questions tied to the
			// given CID are removed in one call, and its int result is passed back as reported.
			return _questionsExtDA.DeleteQuestionsByCID(CID);
		}

		/// <summary>
		/// 根据专家SID得到该专家的所有问题
		/// </summary>
		public DataSet GetQuestionsByCID(decimal CID)
		{
			QuestionsExtDA _questionsExtDA = new QuestionsExtDA();
			return _questionsExtDA.GetQuestionsByCID(CID);
		}

		/// <summary>
		/// 帮助点击数/转发点击数【HITS】
		/// </summary>
		public int SetHits( decimal QID)
		{
			QuestionsExtDA questionsExtDA = new QuestionsExtDA();
			// SetHits, SetAnswers and SetAnswers2Del each take only the question key and return
			// whatever int QuestionsExtDA reports, so callers must pass the QID of an existing
			// question.
			return questionsExtDA.SetHits(QID);	
		}


		/// <summary>
		/// 回复数量
		/// </summary>
		public int SetAnswers( decimal QID)
		{
			QuestionsExtDA questionsExtDA = new QuestionsExtDA();	
			return questionsExtDA.SetAnswers(QID);	
		}
		/// <summary>
		/// 回复数量自减（用在自己回复自己的问题时回复数量要减少）
		/// </summary>
		public int SetAnswers2Del( decimal QID)
		{
			QuestionsExtDA questionsExtDA = new QuestionsExtDA();	
			return questionsExtDA.SetAnswers2Del(QID);	
		}

		/// <summary>
		/// 问题状态改变
		/// </summary>
		public void SetState( decimal QID)
		{
			QuestionsExtDA questionsExtDA = new QuestionsExtDA();
			// Unlike the other updates, SetState returns nothing, so a caller cannot tell from
			// this call whether a row changed.
			questionsExtDA.SetState(QID);		
		}

		/// <summary>
		/// 最后回复人
		/// </summary>
		public int UpdateLastAnswers( decimal QID, string username)
		{
			QuestionsExtDA questionsExtDA = new QuestionsExtDA();	
			return questionsExtDA.UpdateLastAnswers(QID, username);	
		}
		

		/// <summary>
		/// 根据专家ID和状态ID查询问题
		/// </summary>
		/// <param name="CID">专家ID</param>
		/// <param name="State">状态ID</param>
		/// <returns>DataSet</returns>
		public DataSet GetQuestionsByCIDAndState( decimal CID, decimal State)
		{			
			QuestionsExtDA _questionsExtDA = new QuestionsExtDA();
			return _questionsExtDA.GetQuestionsByCIDAndState(CID, State);
		}


		/// <summary>
		/// 根据栏目专家获得专家问题
		/// </summary>
		/// <param name="sectionId">栏目ID</param>
		/// <param name="cID">专家ID</param>
		/// <param name="topNum">问题个数（0表示全部）</param>
		/// <param name="isCommend">是否推荐</param>
		/// <param name="isTops">是否置顶</param>
		/// <param name="orders">排序方法</param>
		/// <returns></returns>
		public DataSet GetQuestionsList(string sectionId, string cID, decimal topNum, string isCommend,string isTops, string orders)
		{
			QuestionsExtDA _questionsExtDA = new QuestionsExtDA();
			// cID arrives as a string and is parsed to decimal here. A null cID throws
			// ArgumentNullException and non-numeric text throws FormatException before any query
			// runs, while the other filters are forwarded as strings unchanged.
			return _questionsExtDA.GetQuestionsList(sectionId, decimal.Parse(cID), topNum, isCommend, isTops, orders);
		}
		

		/// <summary>
		/// 根据专家ID和状态ID查询问题
		/// </summary>
		/// <param name="CID">专家ID</param>
		/// <param name="checkState">状态ID</param>
		/// <returns>DataSet</returns>
		public DataSet GetQuestionsByCIDAndChecked( decimal CID, string checkState)
		{			
			QuestionsExtDA _questionsExtDA = new QuestionsExtDA();
			return _questionsExtDA.GetQuestionsByCIDAndChecked(CID, checkState);
		}
		
		/// <summary>
		/// 根据专家SID得到该专家的所有问题
		/// </summary>
		public DataSet GetQuestionsByCID(decimal CID,int topnum)
		{
			QuestionsExtDA _questionsExtDA = new QuestionsExtDA();
			// This overload adds topnum as a count limit, whereas the one-argument
			// GetQuestionsByCID above sends only CID to the data layer.
			return _questionsExtDA.GetQuestionsByCID(CID,topnum);
		}

		#endregion
	}
}
