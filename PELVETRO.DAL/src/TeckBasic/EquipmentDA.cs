/*
 * Reads and writes equipment records in T_JC_EQUIPMENT, together with their share rows in
 * T_JC_EQU_SHARED, per-organisation and per-type counts, and evaluation rows, against an Oracle
 * database reached through the inherited dal helper. Each method either fills a
 * QueryParameterCollection with named @ parameters or builds a concatenated SQL string, then
 * passes it to dal.ExecuteDataset or dal.ExecuteNonQuery. The result is returned unchanged, except
 * in GetEquipmentBySID, which maps one row onto an Equipment model. Organisation scoping walks the
 * org tree with CONNECT BY, and public listings inner-join share rows and keep approve_flag '2'.
 * The class declares only constants, so calls share no state and need no order.
 */
using System;
using System.Data;
using HFFramework.Data;
using PELVETRO.Common;
namespace PELVETRO.DAL.TeckBasic
{
    /// <summary>
    /// Data-access class for equipment; every query goes through the dal object supplied by the
    /// DABase base class.
    /// </summary>
    public class EquipmentDA : global::DAL.DABase
	{
		#region SQL 
        /// <summary>
        /// SID comes from the SEQ_T_JC_EQUIPMENT sequence and status is always set to a fixed
        /// literal, so callers cannot choose either; every other column is bound from an @
        /// parameter filled by Add.
        /// </summary>
        private const string ADD_TJcEquipment = @"insert into T_JC_EQUIPMENT  (SID,EQU_NO,EQU_NAME,SPECIFICATION_MODEL,EQU_TYPE,TECK_FIELD,OWNER_OF_LAB,TECHNIQUE_INDEX_SIGN,FUNCTION_KEY_FEATURE,MANUFACTURER,BOUGHT_DATE,UNIT_BELONG_TO,PURCHASE_PRICE,QUANTITY,PRODUCT_DATE,TECHNICAL_CONDITION,USE_CONDITION,MEMO,PUBLISH_MAN,PUBLISH_MAN_ID,PUBLISH_DATE,HIT_RATE,ADDRESS_OF_PICTURE,APPROVE_FLAG,APPROVE_MAN,APPROVE_DATE,EVERY_YEAR_SERVICE_HOUR,ALREADY_SERVICE_HOUR,RECEPTION_TIME,STANDARD_FEE,EVERY_HOUR_FEE,LINK_MAN,PHONE,FAX,EMAIL,AllowBorrow ,status) values (SEQ_T_JC_EQUIPMENT.NEXTVAL,@EquNo,@EquName,@SpecificationModel,@EquType,@TeckField,@OwnerOfLab,@TechniqueIndexSign,@FunctionKeyFeature,@MANUFACTURER,@BoughtDate,@UnitBelongTo,@PurchasePrice,@QUANTITY,@ProductDate,@TechnicalCondition,@UseCondition,@MEMO,@PublishMan,@PublishManId,@PublishDate,@HitRate,@AddressOfPicture,@ApproveFlag,@ApproveMan,@ApproveDate,@EveryYearServiceHour,@AlreadyServiceHour,@ReceptionTime,@StandardFee,@EveryHourFee,@LinkMan,@PHONE,@FAX,@EMAIL,@AllowBorrow,'空闲')";
        /// <summary>
        /// Leaves PUBLISH_MAN, PUBLISH_MAN_ID, PUBLISH_DATE, HIT_RATE, APPROVE_* and status out of
        /// the SET list, so an edit keeps the original publisher, hit count and approval state.
        /// </summary>
        private const string UPDATE_TJcEquipment = @"update T_JC_EQUIPMENT  set   EQU_NO=@EquNo, EQU_NAME=@EquName, SPECIFICATION_MODEL=@SpecificationModel, EQU_TYPE=@EquType, TECK_FIELD=@TeckField, OWNER_OF_LAB=@OwnerOfLab, TECHNIQUE_INDEX_SIGN=@TechniqueIndexSign, FUNCTION_KEY_FEATURE=@FunctionKeyFeature, MANUFACTURER=@MANUFACTURER, BOUGHT_DATE=@BoughtDate, UNIT_BELONG_TO=@UnitBelongTo, PURCHASE_PRICE=@PurchasePrice, QUANTITY=@QUANTITY, PRODUCT_DATE=@ProductDate, TECHNICAL_CONDITION=@TechnicalCondition, USE_CONDITION=@UseCondition, MEMO=@MEMO, ADDRESS_OF_PICTURE=@AddressOfPicture,EVERY_YEAR_SERVICE_HOUR=@EveryYearServiceHour, ALREADY_SERVICE_HOUR=@AlreadyServiceHour, RECEPTION_TIME=@ReceptionTime, STANDARD_FEE=@StandardFee, EVERY_HOUR_FEE=@EveryHourFee, LINK_MAN=@LinkMan, PHONE=@PHONE, FAX=@FAX, EMAIL=@EMAIL ,AllowBorrow=@AllowBorrow WHERE SID=@sid";
        private const string DELETE_TJcEquipment = @"delete from  T_JC_EQUIPMENT  where SID=@sid";

        private const string GET_EQUIPMENT_FOR_APPROVE = "select * from t_jc_equipment t where  t.unit_belong_to in(select org_sid from t_sys_org  start with org_sid=@org_sid  connect by  prior org_sid=org_psid )  and t.approve_flag='0'";

        private const string UPDATE_APPROVE_FLAG = "update t_jc_equipment set approve_flag=@ApproveFlag where sid=@sid";

        /// <summary>
        /// Scopes by the publisher's organisation, not by unit_belong_to: equipment joins the
        /// publishing user (userinfo), then userdetail, then the org subtree. The (+) on b.equ_sid
        /// makes the share join outer, so unshared equipment still appears with null shared_sid,
        /// start_date, end_date and share_level.
        /// </summary>
        private const string GET_MYORG_EQUIPMENT = @"select a.*, b.sid as shared_sid, b.start_date, b.end_date, b.share_level,c.org_name
                  from t_jc_equipment a,
                       T_JC_EQU_SHARED b,
                       (select org_sid, org_name
                          from t_sys_org
                         start with org_sid = @org_sid
                        connect by prior org_sid = org_psid) c,
                       t_sys_userinfo d,
                       t_sys_userdetail e
                 where a.publish_man_id = d.userid
                   and d.sid = e.sid
                   and e.org_sid = c.org_sid
                   and a.sid = b.equ_sid(+) ";

        private const string GET_MY_EQUIPMENT = "select a.* ,b.sid as shared_sid , b.start_date,b.end_date, b.share_level from t_jc_equipment a , T_JC_EQU_SHARED b where a.publish_man_id=@userid and a.sid = b.equ_sid(+)";
        /// <summary>
        /// Inner join on equ_sid, so equipment without a share row is excluded.
        /// SearchPublicSharedEquipment appends further conditions to this text, so it must keep
        /// ending with a WHERE clause.
        /// </summary>
        private const string GET_PUBLIC_SHARED_EQUIPMENT = "select a.*, b.sid as shared_sid, b.start_date, b.end_date, b.share_level   from t_jc_equipment a, T_JC_EQU_SHARED b  where  a.sid = b.equ_sid and a.approve_flag='2'";//已共享的
        /// <summary>
        /// Ends with "rownum &lt;=" so the caller appends the limit. rownum is applied outside the
        /// hit_rate-ordered inline view, which makes it pick the highest-hit rows; for a limit of 5
        /// the text ends "rownum &lt;=5" and at most five rows come back.
        /// </summary>
        private const string GET_TOP_SHARE_EQUIPMENT = @"select *
                                  from (select a.*,
                                               b.sid as shared_sid,
                                               b.start_date,
                                               b.end_date,
                                               b.share_level
                                          from t_jc_equipment a, T_JC_EQU_SHARED b
                                         where a.sid = b.equ_sid
                                           and a.approve_flag = '2'
                                         order by a.hit_rate desc) aa
                                 where rownum <=";

        /// <summary>
        /// The picture filters sit in the outer query together with rownum, so rownum counts only
        /// rows that already passed them: at most 19 of the newest shared, approved items that have
        /// a non-null picture other than the default file.
        /// </summary>
        private const string GET_HAS_PIC_EQU = @"select address_of_picture, equ_name, sid
                                      from (select a.address_of_picture, a.equ_name, a.sid
                                              from t_jc_equipment a, T_JC_EQU_SHARED b
                                             where a.sid = b.equ_sid
                                               and a.approve_flag = '2'
                                             order by a.publish_date desc) aa
                                     where aa.address_of_picture <> 'default_pic.gif'
                                       and aa.address_of_picture is not null
                                       and rownum < 20";

        /// <summary>
        /// Numbers the hit_rate-ordered shared equipment with rownum as row_number and adds
        /// ORG_NAME. The (+) keeps equipment whose UNIT_BELONG_TO has no matching org, with a null
        /// ORG_NAME.
        /// </summary>
        private const string GET_TOP_SHARE_EQUIPMENT2 = @"select rownum row_number, A1.*,A2.ORG_NAME
                                  from (select *
                                          from (select a.*,
                                                       b.sid as shared_sid,
                                                       b.start_date,
                                                       b.end_date,
                                                       b.share_level
                                                  from t_jc_equipment a, T_JC_EQU_SHARED b
                                                 where a.sid = b.equ_sid
                                                   and a.approve_flag = '2'
                                                 order by a.hit_rate desc) aa) A1,
                                       t_sys_org A2
                                 where A1.UNIT_BELONG_TO = A2.ORG_SID(+)";

        private const string GET_TOP_SHARE_EQUIPMENT3 = @"select rownum row_number, A1.*,A2.ORG_NAME
                                  from (select *
                                          from (select a.*,
                                                       b.sid as shared_sid,
                                                       b.start_date,
                                                       b.end_date,
                                                       b.share_level
                                                  from t_jc_equipment a, T_JC_EQU_SHARED b
                                                 where a.sid = b.equ_sid
                                                   and a.approve_flag = '2'
                                                 order by a.hit_rate desc) aa) A1,
                                       t_sys_org A2
                                 where A1.UNIT_BELONG_TO = A2.ORG_SID(+) and A1.UNIT_BELONG_TO=@org_sid";

        /// <summary>
        /// Same shape as GET_TOP_SHARE_EQUIPMENT2, restricted to one equ_type value; row_number is
        /// assigned after that filter, so it restarts at 1 for each type.
        /// </summary>
        private const string GET_EQUIPMENT_BY_TYPE =
            @"select rownum row_number, A1.*,A2.ORG_NAME
                                  from (select *
                                          from (select a.*,
                                                       b.sid as shared_sid,
                                                       b.start_date,
                                                       b.end_date,
                                                       b.share_level
                                                  from t_jc_equipment a, T_JC_EQU_SHARED b
                                                 where a.sid = b.equ_sid
                                                   and a.approve_flag = '2'
                                                 order by a.hit_rate desc) aa) A1,
                                       t_sys_org A2
                                 where A1.UNIT_BELONG_TO = A2.ORG_SID(+) and A1.equ_type=@equ_type";
        /// <summary>
        /// Orders by publish_date instead of hit_rate and inner-joins t_sys_org through
        /// to_number(unit_belong_to), so items whose unit has no org row are dropped; a unit value
        /// that is not numeric makes to_number raise an error. The caller appends the row limit
        /// after "rownum &lt;=".
        /// </summary>
        private const string GET_NEW_SHARE_EQUIPMENT = @"select *
                                  from (select a.*,
                                               b.sid as shared_sid,
                                               b.start_date,
                                               b.end_date,
                                               b.share_level,
                                               c.org_name
                                          from t_jc_equipment a, T_JC_EQU_SHARED b ,t_sys_org c
                                         where a.sid = b.equ_sid
                                           and a.approve_flag = '2' and to_number(a.unit_belong_to)=c.org_sid
                                         order by a.publish_date desc) aa
                                 where rownum <=";
        /// <summary>
        /// Upper-case counterpart of GET_PUBLIC_SHARED_EQUIPMENT that ends with a trailing AND-able
        /// condition list.
        /// </summary>
        private const string SEARCH_PUBLIC_SHARED_EQUIPMENT = @"SELECT A.*, B.SID AS SHARED_SID, B.START_DATE, B.END_DATE, B.SHARE_LEVEL
                                              FROM T_JC_EQUIPMENT A, T_JC_EQU_SHARED B
                                             WHERE A.SID = B.EQU_SID
                                               AND A.APPROVE_FLAG = '2' ";
        /// <summary>
        /// Selects every column so GetEquipmentBySID can read the columns it maps by name.
        /// </summary>
        private const string GET_EQUIPMENT_BY_SID = "select * from t_jc_equipment where SID=@sid";

        #endregion

        /// <summary>
        /// Appends num to GET_ORG_SHARE_EQU_COUNT, whose text ends in "row_number &lt;= "; num 3
        /// yields the three units with the most equipment rows. The count covers all equipment,
        /// with no share or approval filter.
        /// </summary>
        public DataSet GetAllSharedCount(int num)
        {
            return dal.ExecuteDataset(GET_ORG_SHARE_EQU_COUNT + num.ToString());
        }
        /// <summary>
        /// Returns all shared, approved equipment numbered by row_number, with organisation names;
        /// no limit is applied.
        /// </summary>
        public DataSet GetAllShareEuipment()
        {
            return dal.ExecuteDataset(GET_TOP_SHARE_EQUIPMENT2);
        }
        public DataSet GetAllShareEuipment(decimal orgid)
        {
            QueryParameterCollection q = new QueryParameterCollection();
            q.Add("org_sid", orgid, DbType.VarNumeric);
            return dal.ExecuteDataset(GET_TOP_SHARE_EQUIPMENT3, q);
        }

        /// <summary>
        /// Counts every equipment row per unit_belong_to and inner-joins t_sys_org, so units with
        /// no org row are left out; the result is ordered by the org table's SORT_ID.
        /// </summary>
        private const string GET_ORG_SHARE_EQU = @"select *
                                  from (select count(*) cnt, unit_belong_to
                                          from t_jc_equipment
                                         group by unit_belong_to) a,
                                       t_sys_org b
                                 where a.unit_belong_to = b.org_sid order by SORT_ID";

        /// <summary>
        /// Numbers the per-unit counts in descending count order inside the subquery, then filters
        /// on that number outside; filtering on rownum directly would run before the ORDER BY.
        /// Units with equal counts get consecutive numbers in whatever order the database returns
        /// them.
        /// </summary>
        private const string GET_ORG_SHARE_EQU_COUNT = @"select *
                                  from (select rownum row_number, t.*
                                          from (select a.*, b.*
                                          from (select count(*) cnt, unit_belong_to
                                                  from t_jc_equipment
                                                 group by unit_belong_to) a,
                                               t_sys_org b
                                         where a.unit_belong_to = b.org_sid
                                         order by a.cnt desc) t)
                                 where row_number <= ";

        /// <summary>
        /// Returns the unlimited per-unit counts ordered by SORT_ID rather than by count.
        /// </summary>
        public DataSet GetAllShareEuipmentOrg()
        {
            return dal.ExecuteDataset(GET_ORG_SHARE_EQU);
        }
        /// <summary>
        /// Inserts a new equipment row. Every @ name in ADD_TJcEquipment needs a matching entry
        /// here; SID and status are filled by the SQL itself and have no parameter. The return
        /// value is whatever dal.ExecuteNonQuery reports.
        /// </summary>
        public int Add(PELVETRO.Model.TeckBasic.Equipment _param)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("EquNo", _param.EquNo, DbType.AnsiString);
            param.Add("EquName", _param.EquName, DbType.AnsiString);
            param.Add("SpecificationModel", _param.SpecificationModel, DbType.AnsiString);
            param.Add("EquType", _param.EquType, DbType.AnsiString);
            param.Add("TeckField", _param.TeckField, DbType.AnsiString);
            param.Add("OwnerOfLab", _param.OwnerOfLab, DbType.AnsiString);
            param.Add("TechniqueIndexSign", _param.TechniqueIndexSign, DbType.AnsiString);
            param.Add("FunctionKeyFeature", _param.FunctionKeyFeature, DbType.AnsiString);
            param.Add("MANUFACTURER", _param.MANUFACTURER, DbType.AnsiString);
            param.Add("BoughtDate", _param.BoughtDate, DbType.DateTime);
            // UnitBelongTo is bound as AnsiString here but as VarNumeric in Update.
            param.Add("UnitBelongTo", _param.UnitBelongTo, DbType.AnsiString);
            param.Add("PurchasePrice", _param.PurchasePrice, DbType.VarNumeric);
            param.Add("QUANTITY", _param.QUANTITY, DbType.VarNumeric);
            param.Add("ProductDate", _param.ProductDate, DbType.DateTime);
            param.Add("TechnicalCondition", _param.TechnicalCondition, DbType.AnsiString);
            param.Add("UseCondition", _param.UseCondition, DbType.AnsiString);
            param.Add("MEMO", _param.MEMO, DbType.AnsiString);
            param.Add("PublishMan", _param.PublishMan, DbType.AnsiString);
            param.Add("PublishManId", _param.PublishManId, DbType.AnsiString);
            param.Add("PublishDate", _param.PublishDate, DbType.DateTime);
            param.Add("HitRate", _param.HitRate, DbType.VarNumeric);
            param.Add("AddressOfPicture", _param.AddressOfPicture, DbType.AnsiString);
            // ApproveFlag is taken from the model, so the caller chooses the initial approval
            // state of the new row.
            param.Add("ApproveFlag", _param.ApproveFlag, DbType.AnsiStringFixedLength);
            param.Add("ApproveMan", _param.ApproveMan, DbType.AnsiString);
            param.Add("ApproveDate", _param.ApproveDate, DbType.DateTime);
            param.Add("EveryYearServiceHour", _param.EveryYearServiceHour, DbType.VarNumeric);
            param.Add("AlreadyServiceHour", _param.AlreadyServiceHour, DbType.VarNumeric);
            param.Add("ReceptionTime", _param.ReceptionTime, DbType.AnsiString);
            param.Add("StandardFee", _param.StandardFee, DbType.AnsiString);
            param.Add("EveryHourFee", _param.EveryHourFee, DbType.VarNumeric);
            param.Add("LinkMan", _param.LinkMan, DbType.AnsiString);
            param.Add("PHONE", _param.PHONE, DbType.AnsiString);
            param.Add("FAX", _param.FAX, DbType.AnsiString);
            param.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            param.Add("AllowBorrow",_param.AllowBorrow,DbType.AnsiString);
            return dal.ExecuteNonQuery(ADD_TJcEquipment, param);

        }
        /// <summary>
        /// Overwrites the editable columns of the row whose SID matches the model's SID. Columns
        /// left out of UPDATE_TJcEquipment keep their stored values.
        /// </summary>
        public int Update(PELVETRO.Model.TeckBasic.Equipment _param)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("EquNo", _param.EquNo, DbType.AnsiString);
            param.Add("EquName", _param.EquName, DbType.AnsiString);
            param.Add("SpecificationModel", _param.SpecificationModel, DbType.AnsiString);
            param.Add("EquType", _param.EquType, DbType.AnsiString);
            param.Add("TeckField", _param.TeckField, DbType.AnsiString);
            param.Add("OwnerOfLab", _param.OwnerOfLab, DbType.AnsiString);
            param.Add("TechniqueIndexSign", _param.TechniqueIndexSign, DbType.AnsiString);
            param.Add("FunctionKeyFeature", _param.FunctionKeyFeature, DbType.AnsiString);
            param.Add("MANUFACTURER", _param.MANUFACTURER, DbType.AnsiString);
            param.Add("BoughtDate", _param.BoughtDate, DbType.DateTime);
            param.Add("UnitBelongTo", _param.UnitBelongTo, DbType.VarNumeric);
            param.Add("PurchasePrice", _param.PurchasePrice, DbType.VarNumeric);
            param.Add("QUANTITY", _param.QUANTITY, DbType.VarNumeric);
            param.Add("ProductDate", _param.ProductDate, DbType.DateTime);
            param.Add("TechnicalCondition", _param.TechnicalCondition, DbType.AnsiString);
            param.Add("UseCondition", _param.UseCondition, DbType.AnsiString);
            param.Add("MEMO", _param.MEMO, DbType.AnsiString);
            param.Add("AddressOfPicture", _param.AddressOfPicture, DbType.AnsiString);
            param.Add("EveryYearServiceHour", _param.EveryYearServiceHour, DbType.VarNumeric);
            param.Add("AlreadyServiceHour", _param.AlreadyServiceHour, DbType.VarNumeric);
            param.Add("ReceptionTime", _param.ReceptionTime, DbType.AnsiString);
            param.Add("StandardFee", _param.StandardFee, DbType.AnsiString);
            param.Add("EveryHourFee", _param.EveryHourFee, DbType.VarNumeric);
            param.Add("LinkMan", _param.LinkMan, DbType.AnsiString);
            param.Add("PHONE", _param.PHONE, DbType.AnsiString);
            param.Add("FAX", _param.FAX, DbType.AnsiString);
            param.Add("EMAIL", _param.EMAIL, DbType.AnsiString);
            param.Add("AllowBorrow", _param.AllowBorrow, DbType.AnsiString);
            // This entry supplies the value for the @sid in the WHERE clause; it is the only
            // filter, so it decides which single row changes.
            param.Add("SID", _param.SID, DbType.VarNumeric);
            return dal.ExecuteNonQuery(UPDATE_TJcEquipment, param);

        }
        /// <summary>
        /// Deletes one equipment row by SID. Share rows and evaluation rows that refer to it are
        /// not touched here.
        /// </summary>
        public int Delete(int sid)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("sid", sid, DbType.Decimal);
            return dal.ExecuteNonQuery(DELETE_TJcEquipment, param);

        }
        /// <summary>
        /// org_sid is the root of the organisation subtree searched by GET_EQUIPMENT_FOR_APPROVE.
        /// </summary>
        public DataSet GetEquipmentForApprove(decimal org_sid)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("org_sid", org_sid, DbType.Decimal);
            return dal.ExecuteDataset(GET_EQUIPMENT_FOR_APPROVE, param);
        }

        /// <summary>
        /// Writes only approve_flag for one SID. The flag is bound as fixed-length ANSI text,
        /// matching how Add binds ApproveFlag.
        /// </summary>
        public int UpdateApproveFlag(decimal sid, string flag)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("ApproveFlag", flag, DbType.AnsiStringFixedLength);
            param.Add("sid", sid, DbType.VarNumeric);
            return dal.ExecuteNonQuery(UPDATE_APPROVE_FLAG, param);
        }

        /// <summary>
        /// userid is compared with publish_man_id, the same value Add stores from PublishManId.
        /// </summary>
        public DataSet GetMyEquipment(string userid)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("userid", userid, DbType.AnsiString);
            return dal.ExecuteDataset(GET_MY_EQUIPMENT, param);
        }

        public DataSet GetMyOrgEquipment(string org_sid)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("org_sid", org_sid, DbType.AnsiString);
            return dal.ExecuteDataset(GET_MYORG_EQUIPMENT, param);
        }

        /// <summary>
        /// Runs the GET_MYORG_EQUIPMENT query with one extra condition: field is inserted as a
        /// column expression, and keyWord is bound and wrapped as '%'||kw||'%' for a contains
        /// match. Results are sorted by organisation name. With keyWord "pump" and field
        /// "a.equ_name", names containing "pump" anywhere match.
        /// </summary>
        public DataSet SearchMyOrgEquipment(decimal org_sid, string field, string keyWord)
        {
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("org_sid", org_sid, DbType.Decimal);
            param.Add("keyWord", keyWord, DbType.AnsiString);

            return dal.ExecuteDataset(@"select a.*, b.sid as shared_sid, b.start_date, b.end_date, b.share_level,c.org_name
                  from t_jc_equipment a,
                       T_JC_EQU_SHARED b,
                       (select org_sid, org_name
                          from t_sys_org
                         start with org_sid = @org_sid
                        connect by prior org_sid = org_psid) c,
                       t_sys_userinfo d,
                       t_sys_userdetail e
                 where a.publish_man_id = d.userid
                   and d.sid = e.sid
                   and e.org_sid = c.org_sid
                   and a.sid = b.equ_sid(+)  AND " + field + "  like  '%' || @keyWord || '%' order by c.org_name", param);

        }

        /// <summary>
        /// Returns all shared equipment with approve_flag '2', in no specified order.
        /// </summary>
        public DataSet GetPublicSharedEquipment()
        {
            return dal.ExecuteDataset(GET_PUBLIC_SHARED_EQUIPMENT);

        }
        /// <summary>
        /// where is placed verbatim after " AND ", so it must be a complete SQL condition using the
        /// a and b aliases; the rows come back newest publish_date first.
        /// </summary>
        public DataSet SearchPublicSharedEquipment(string where)
        {
            return dal.ExecuteDataset(GET_PUBLIC_SHARED_EQUIPMENT + " AND " + where + " order by  a.publish_date desc");

        }
        /// <summary>
        /// num becomes the rownum limit of GET_TOP_SHARE_EQUIPMENT, giving the num most-viewed
        /// shared items.
        /// </summary>
        public DataSet GetTopShareEuipment(int num)
        {
            return dal.ExecuteDataset(GET_TOP_SHARE_EQUIPMENT + num.ToString());
        }
        /// <summary>
        /// num becomes the rownum limit of GET_NEW_SHARE_EQUIPMENT, giving the num most recently
        /// published shared items together with organisation names.
        /// </summary>
        public DataSet GetNewShareEuipment(int num)
        {
            return dal.ExecuteDataset(GET_NEW_SHARE_EQUIPMENT + num.ToString());

        }
        /// <summary>
        /// Returns null when the query yields no row; otherwise it maps the first row of the first
        /// table onto a new Equipment model.
        /// </summary>
        public PELVETRO.Model.TeckBasic.Equipment GetEquipmentBySID(decimal sid)
        {
            PELVETRO.Model.TeckBasic.Equipment _Model = null;
            QueryParameterCollection param = new QueryParameterCollection();
            param.Add("sid", sid, DbType.VarNumeric);
            DataSet ds = dal.ExecuteDataset(GET_EQUIPMENT_BY_SID, param);
            if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
            {
                _Model = new Model.TeckBasic.Equipment();
                DataRow dr = ds.Tables[0].Rows[0];
                // Text columns are converted with ToString, so a database null becomes an empty
                // string rather than null.
                _Model.AddressOfPicture = dr["ADDRESS_OF_PICTURE"].ToString();
                _Model.BoughtDate = StringUtil.Convert2DateTime(dr["BOUGHT_DATE"]);
                _Model.EquName = dr["EQU_NAME"].ToString();
                _Model.EquNo = dr["EQU_NO"].ToString();
                _Model.EquType = dr["EQU_TYPE"].ToString();
                _Model.FunctionKeyFeature = dr["FUNCTION_KEY_FEATURE"].ToString();
                _Model.MANUFACTURER = dr["MANUFACTURER"].ToString();
                _Model.MEMO = dr["MEMO"].ToString();
                _Model.OwnerOfLab = dr["OWNER_OF_LAB"].ToString();
                _Model.ProductDate = StringUtil.Convert2DateTime(dr["PRODUCT_DATE"]);
                _Model.PublishDate = StringUtil.Convert2DateTime(dr["PUBLISH_DATE"]);
                _Model.PublishMan = dr["PUBLISH_MAN"].ToString();
                _Model.PublishManId = dr["PUBLISH_MAN_ID"].ToString();
                _Model.PurchasePrice = StringUtil.Convert2Decimal(dr["PURCHASE_PRICE"]);
                _Model.QUANTITY = StringUtil.Convert2Decimal(dr["QUANTITY"]);
                // SID is parsed directly with decimal.Parse instead of the StringUtil converters
                // used for the other numbers. HIT_RATE and the APPROVE_* columns are not read into
                // the model.
                _Model.SID = decimal.Parse(dr["SID"].ToString());
                _Model.SpecificationModel = dr["SPECIFICATION_MODEL"].ToString();
                _Model.TechnicalCondition = dr["TECHNICAL_CONDITION"].ToString();
                _Model.TechniqueIndexSign = dr["TECHNIQUE_INDEX_SIGN"].ToString();
                _Model.TeckField = dr["TECK_FIELD"].ToString();
                _Model.UnitBelongTo = StringUtil.Convert2Decimal(dr["UNIT_BELONG_TO"]);
                _Model.UseCondition = dr["USE_CONDITION"].ToString();
                _Model.EveryYearServiceHour = StringUtil.Convert2Decimal(dr["EVERY_YEAR_SERVICE_HOUR"]);
                _Model.AlreadyServiceHour = StringUtil.Convert2Decimal(dr["ALREADY_SERVICE_HOUR"]);
                _Model.ReceptionTime = dr["RECEPTION_TIME"].ToString();
                _Model.StandardFee = dr["STANDARD_FEE"].ToString();
                _Model.EveryHourFee = StringUtil.Convert2Decimal(dr["EVERY_HOUR_FEE"]);
                _Model.LinkMan = dr["LINK_MAN"].ToString();
                _Model.PHONE = dr["PHONE"].ToString();
                _Model.FAX = dr["FAX"].ToString();
                _Model.EMAIL = dr["EMAIL"].ToString();
                _Model.AllowBorrow = dr["ALLOWBORROW"].ToString();
            }
            return _Model;
        }
        /// <summary>
        /// nvl turns a null hit_rate into 0 before adding 1, so the first view of an item sets it
        /// to 1. The sid is formatted into the SQL text instead of being bound.
        /// </summary>
        public int UpdateHitRate(decimal sid)
        {
            return dal.ExecuteNonQuery("update t_jc_equipment set hit_rate=(nvl(hit_rate,0) + 1) where  sid=" + sid.ToString());
        }
        /// <summary>
        /// Gives every equipment row that lacks a share row a new one: SID from
        /// SEQ_T_JC_EQU_SHARED, start date one day before sysdate, end date sysdate plus 10000
        /// days, and share level 9. A second run inserts nothing new because of the NOT IN test.
        /// Under SQL NOT IN rules, a single null EQU_SID in T_JC_EQU_SHARED would stop every row
        /// from matching.
        /// </summary>
        public int ShareAllEqu()
        {
            string sql = @"insert into T_JC_EQU_SHARED
                  (SID, EQU_SID, START_DATE, END_DATE, SHARE_LEVEL)
                  select SEQ_T_JC_EQU_SHARED.NEXTVAL,
                         a.sid,
                         sysdate - 1,
                         sysdate + 10000,
                         9
                    from t_jc_equipment a
                   where a.sid not in (select EQU_SID from T_JC_EQU_SHARED)";
            return dal.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Lists every domain code with TYPE_KEY 'DM_SBLX' and counts the equipment of that type.
        /// The outer join gives an unused type one row with a null B.SID, which DECODE(NVL(...))
        /// turns into 0; each matched equipment row contributes 1. A type with three items sums to
        /// 3, an unused type to 0, and the most-used types come first.
        /// </summary>
        private const string GET_EQU_COUNT_BY_TYPE = @"SELECT SUM(CNT) CNT, NAME, CODE
                                  FROM (SELECT DECODE(NVL(B.SID, 0), 0, 0, 1) CNT, A.NAME, A.CODE
                                          FROM T_SYS_DOMAIN A, T_JC_EQUIPMENT B
                                         WHERE A.CODE = B.EQU_TYPE(+)
                                           AND A.TYPE_KEY = 'DM_SBLX')
                                 GROUP BY NAME, CODE ORDER BY CNT DESC";
        /// <summary>
        /// Looks up t_laboratory by LABORATORYID; the decimal sid is bound as AnsiString.
        /// </summary>
        public DataSet GetSysBySID(decimal sid)
        {
            QueryParameterCollection paramNews = new QueryParameterCollection();
            paramNews.Add("sid", sid, DbType.AnsiString);
            return dal.ExecuteDataset("select * from t_laboratory where LABORATORYID=@sid", paramNews);
        }
        /// <summary>
        /// Same pattern for t_laboratory_facilities, keyed by LABORATORY_FACILITIES_ID.
        /// </summary>
        public DataSet GetSyssBySID(decimal sid)
        {
            QueryParameterCollection paramNews = new QueryParameterCollection();
            paramNews.Add("sid", sid, DbType.AnsiString);
            return dal.ExecuteDataset("select * from t_laboratory_facilities  where LABORATORY_FACILITIES_ID=@sid", paramNews);
        }
        /// <summary>
        /// Same pattern for t_laboratory_system, keyed by LABORATORY_SYSTEM_ID.
        /// </summary>
        public DataSet GetSyxtBySID(decimal sid)
        {
            QueryParameterCollection paramNews = new QueryParameterCollection();
            paramNews.Add("sid", sid, DbType.AnsiString);
            return dal.ExecuteDataset("select * from t_laboratory_system  where LABORATORY_SYSTEM_ID=@sid", paramNews);
        }

        /// <summary>
        /// Returns address_of_picture, equ_name and sid for at most 19 recent shared items that
        /// have their own picture.
        /// </summary>
        public DataSet GetHasPictureEQU()
        {
            return dal.ExecuteDataset(GET_HAS_PIC_EQU);
        }

        /// <summary>
        /// Returns only evaluations with SFXS 'Y' for one equipment item, newest RQ first. CONTENT
        /// is cut to its first 100 characters, so callers needing the full text must read it
        /// another way.
        /// </summary>
        public DataSet GetEQUPingJia(decimal equ_sid)
        {
            QueryParameterCollection pm = new QueryParameterCollection();
            pm.Add("equ_sid", equ_sid, DbType.Decimal);
            return dal.ExecuteDataset(@"select rownum LINE_NO, a.SID,a.EQU_SID,Substr(a.CONTENT,1,100) CONTENT,a.RQ,a.PJR,SFXS from T_EQU_PINGJIA  a where a.EQU_SID=@equ_sid and a.SFXS='Y' ORDER BY a.RQ DESC", pm);
        }

        /// <summary>
        /// The insert itself sets SID from SEQ_T_EQU_PINGJIA, RQ to sysdate and SFXS to 'Y', so a
        /// new evaluation shows up at once in GetEQUPingJia; only equ_sid, content and pjr come
        /// from the model.
        /// </summary>
        public int AddPingJia(PELVETRO.Model.TeckBasic.EquPingJia o)
        {
            QueryParameterCollection pm = new QueryParameterCollection();
            pm.Add("equ_sid", o.EquSid, DbType.Decimal);
            pm.Add("content", o.CONTENT, DbType.AnsiString);
            pm.Add("pjr", o.PJR, DbType.AnsiString);
            return dal.ExecuteNonQuery(@"insert into T_EQU_PINGJIA(SID ,EQU_SID ,CONTENT ,RQ ,PJR ,SFXS) values(SEQ_T_EQU_PINGJIA.nextval,@equ_sid,@content,sysdate,@pjr,'Y')", pm);
        }

        /// <summary>
        /// Returns the per-type equipment counts from GET_EQU_COUNT_BY_TYPE, including types with a
        /// count of 0.
        /// </summary>
        public DataSet GetEquTypes()
        {
            return dal.ExecuteDataset(GET_EQU_COUNT_BY_TYPE);
        }

        /// <summary>
        /// type is compared exactly with equ_type; it is expected to be one of the CODE values that
        /// GetEquTypes returns.
        /// </summary>
        public DataSet GetEuipmentByType(string type)
        {
            QueryParameterCollection pm = new QueryParameterCollection();
            pm.Add("equ_type", type, DbType.AnsiString);
            return dal.ExecuteDataset(GET_EQUIPMENT_BY_TYPE, pm);
        }
	}
}
