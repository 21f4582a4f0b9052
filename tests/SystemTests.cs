/*
 * Integration tests that run the system-management business and data-access classes against a live
 * database. They cover accounts, user details and passwords, organisations, roles and their module
 * rights, modules, favourites, subscriptions, catalogue types and services, domain codes,
 * mailboxes, long text and paging. Each test builds its own rows through the helpers at the top,
 * which add a random suffix to names and account IDs so repeated runs do not clash on names. Add
 * methods report only a row count, so the helpers find each new key by selecting the inserted row
 * by its unique name. Tests share nothing but the database, and several leave their rows behind.
 */
using System;
using System.Data;
using System.Linq;
using PELVETRO.BLL.Manager;
using PELVETRO.DAL.Manager;
using PELVETRO.Model.Manager;
using Xunit;

namespace PELVETRO.Tests
{
    /// <summary>Users, roles, organisations, modules and the other system records.</summary>
    public class SystemTests
    {
        /// <summary>
        /// Builds a unique name from the prefix plus the first ten hex digits of a new GUID. For
        /// example, U("u") gives "u" followed by ten hex characters. This keeps names distinct
        /// across runs while staying short enough for name columns.
        /// </summary>
        static string U(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>
        /// Compares each cell's string form with the value's string form, so a decimal key matches
        /// however the column's number is boxed. A DBNull cell becomes an empty string and never
        /// matches a non-empty value. Only the first table is searched, and an unknown column name
        /// throws from the DataRow indexer.
        /// </summary>
        static DataRow[] Rows(DataSet ds, string column, object value)
        {
            return ds.Tables[0].Rows.Cast<DataRow>().Where(r => r[column].ToString() == value.ToString()).ToArray();
        }

        /// <summary>
        /// Adds an organisation under the given parent (0 for top level). It then recovers the key
        /// by listing that parent's children and taking the single row with this name. Single fails
        /// the test if the name came back twice or not at all.
        /// </summary>
        static decimal NewOrg(decimal psid, string name)
        {
            OrgBL bl = new OrgBL();
            Assert.Equal(1, bl.Add(new Org { OrgPsid = psid, OrgName = name, TEL = "0551-1" }));
            return (decimal)Rows(bl.GetOrgByPsid(psid), "ORG_NAME", name).Single()["ORG_SID"];
        }

        /// <summary>An account row only (through the DA, so no user list is reloaded).</summary>
        static decimal NewUserSid(string id = null)
        {
            // Goes through the data-access class rather than UserinfoBL, then reads the key back
            // by account ID. Passing an explicit id lets the paging test choose account IDs that
            // sort in a known order.
            UserinfoDA da = new UserinfoDA();
            id = id ?? U("u");
            da.Add(new Userinfo { USERID = id, PASSWD = "x", USERNAME = id });
            return (decimal)da.GetUserinfoByUserID(id)["SID"];
        }

        /// <summary>
        /// Adds a role to an organisation and finds its key in that organisation's role list by
        /// name. This is the same select-after-insert pattern as NewOrg.
        /// </summary>
        static decimal NewRole(decimal org, string name)
        {
            // A fresh RoleBL per call keeps the helper independent of the caller's instances.
            RoleBL bl = new RoleBL();
            Assert.Equal(1, bl.Add(new Role { RoleName = name, OrgSid = org }));
            return (decimal)Rows(bl.GetRolesByOrgSid(org), "ROLE_NAME", name).Single()["SID"];
        }

        /// <summary>
        /// Creates a valid, visible, top-level module whose address is built from its name. Its key
        /// is found by scanning every module by name, so the name must be unique across the whole
        /// module table, not just under one parent.
        /// </summary>
        static decimal NewModule(string name, int sort)
        {
            ModuleBL bl = new ModuleBL();
            Assert.Equal(1, bl.AddModule(new Module { NAME = name, ADDRESS = "/m/" + name + ".aspx", ISVALID = "1", PSID = 0, SortId = sort, VISIABLE = "1" }));
            return (decimal)Rows(bl.GetAllModule(), "NAME", name).Single()["SID"];
        }

        /// <summary>
        /// Password round trip. Login succeeds only with the current password, and a new account
        /// gets the theme "default".
        /// </summary>
        [Fact]
        public void UserRegisterLogInAndChangePassword()
        {
            UserinfoBL bl = new UserinfoBL();
            string id = U("u");
            Assert.Equal(1, bl.Add(new Userinfo { USERID = id, PASSWD = "pw1", USERNAME = "张三" }));
            Userinfo u = bl.GetUserByUseridAndPasswd(id, "pw1");
            Assert.Equal("张三", u.USERNAME);
            Assert.Equal("default", u.THEME);
            // The stored PASSWD column must equal SecureUtil.CreateDbPassword of the plain text,
            // not the plain text itself. Changing how passwords are derived or stored breaks this
            // check and every existing login.
            Assert.Equal(PELVETRO.Common.SecureUtil.CreateDbPassword("pw1"), bl.GetUserinfoBySID((int)u.SID)["PASSWD"]);
            Assert.Null(bl.GetUserByUseridAndPasswd(id, "pw2"));

            // The three-argument overload checks the old password first: a wrong one changes
            // nothing and returns 0. The two-argument call further down sets a new password
            // without any check, after which the previous password no longer logs in.
            Assert.Equal(0, bl.UpdatePasswd(u.SID, "pw2", "wrong"));
            Assert.Equal(1, bl.UpdatePasswd(u.SID, "pw2", "pw1"));
            Assert.NotNull(bl.GetUserByUseridAndPasswd(id, "pw2"));
            Assert.Equal(1, bl.UpdatePasswd(u.SID, "pw3"));
            Assert.Null(bl.GetUserByUseridAndPasswd(id, "pw2"));
            Assert.NotNull(bl.GetUserByUseridAndPasswd(id, "pw3"));
        }

        /// <summary>
        /// User details live in a record separate from the account. The first UpdateUserDetail
        /// creates it, the second overwrites it, and an unknown account ID returns 0. The bare
        /// account never gets details, so GetUserDetail returns null for it and its ORG_NAME is
        /// DBNull in the joined list.
        /// </summary>
        [Fact]
        public void UserDetailsAuditListsAndDelete()
        {
            UserinfoBL bl = new UserinfoBL();
            // A two-level tree (root, then org) lets the later listings show the difference
            // between reaching a user through the tree and finding only direct members.
            decimal root = NewOrg(0, U("院"));
            string orgName = U("所");
            decimal org = NewOrg(root, orgName);
            string id = U("u"), bare = U("u");
            bl.Add(new Userinfo { USERID = id, PASSWD = "pw", USERNAME = "zs" });
            bl.Add(new Userinfo { USERID = bare, PASSWD = "pw", USERNAME = "ls" });
            Userinfo u = bl.GetUserByUseridAndPasswd(id, "pw");

            UserDetail det = new UserDetail { USERNAME = "张三", SEX = "男", OrgSid = org, BIRTHDAY = new DateTime(1980, 5, 1) };
            Assert.Equal(1, bl.UpdateUserDetail(id, det));
            det.HEADSHIP = "所长";
            Assert.Equal(1, bl.UpdateUserDetail(id, det));
            Assert.Equal(0, bl.UpdateUserDetail(U("nobody"), det));
            // UpdateUserState writes the STATE that GetUserDetail returns. The birthday set in the
            // detail comes back unchanged as a DateTime.
            Assert.Equal(1, bl.UpdateUserState(u.SID, "1"));
            UserDetail back = bl.GetUserDetail(u.SID);
            Assert.Equal("所长", back.HEADSHIP);
            Assert.Equal("1", back.STATE);
            Assert.Equal(new DateTime(1980, 5, 1), back.BIRTHDAY);
            u.USERNAME = "zs2";
            // UpdateUserinfo writes the account and its details together. The changed account name
            // shows up later in the NIKENAME column of the full list.
            Assert.Equal(1, bl.UpdateUserinfo(u, det));
            Assert.Null(bl.GetUserDetail(bl.GetUserByUseridAndPasswd(bare, "pw").SID));

            // GetAllUserinfo is static and reads every account in the table, so rows are picked
            // out by this test's account IDs instead of by count.
            DataSet all = UserinfoBL.GetAllUserinfo();
            Assert.Equal(orgName, Rows(all, "USERID", id).Single()["ORG_NAME"]);
            Assert.Equal("zs2", Rows(all, "USERID", id).Single()["NIKENAME"]);
            Assert.Equal(DBNull.Value, Rows(all, "USERID", bare).Single()["ORG_NAME"]);

            // Listing by the root reaches the user placed in the child organisation. FULLNAME is
            // the organisation name, then " - ", then the detail name. SearchUser finds part of
            // the detail name within the root's tree and nothing for a character no name contains.
            // GetOrgUser on the child finds its one user. GetUserByOrgSid on the root returns
            // nothing here, since no user sits directly in the root.
            Assert.Equal(orgName + " - 张三", Rows(bl.GetAllUserByOrgSid(root), "USERID", id).Single()["FULLNAME"]);
            Assert.Single(bl.SearchUser(root, "张").Tables[0].Rows);
            Assert.Empty(bl.SearchUser(root, "王").Tables[0].Rows);
            Assert.Single(bl.GetOrgUser(org).Tables[0].Rows);
            Assert.Empty(bl.GetUserByOrgSid(root).Tables[0].Rows);

            // DeleteUser removes both the detail record and the account row, so both lookups
            // return null afterwards.
            Assert.Equal(1, bl.DeleteUser(u.SID));
            Assert.Null(bl.GetUserDetail(u.SID));
            Assert.Null(bl.GetUserinfoBySID((int)u.SID));
        }

        /// <summary>
        /// Role membership and module rights. r1 and r2 both grant the same module, with r2 raised
        /// to right 2. r3 grants nothing and gets members only through AddUsers2Role.
        /// </summary>
        [Fact]
        public void UserRolesGrantModules()
        {
            UserinfoBL bl = new UserinfoBL();
            RoleBL roles = new RoleBL();
            decimal org = NewOrg(0, U("院"));
            decimal r1 = NewRole(org, U("角色")), r2 = NewRole(org, U("角色")), r3 = NewRole(org, U("角色"));
            decimal user = NewUserSid(), other = NewUserSid();
            // The detail row puts the user in the organisation. Without it, the role lists
            // filtered by organisation and the ORG_SID on role members would have nothing to join.
            new UserDetailDA().Add(new UserDetail { SID = user, USERNAME = "张三", OrgSid = org });
            decimal m = NewModule(U("模块"), 1);
            roles.AddRoleModule(r1, m);
            roles.AddRoleModule(r2, m);
            roles.UpdateRoleModuleRight(r2, m, 2);

            // AddRoles2User takes the user key as a string and returns one per role linked. The
            // user holds the module through r1 (default right 1) and r2 (right 2). Both
            // GetModuleByUserSID and GetRoleModuleRightAll report RIGHT 2, so here the higher of
            // the two rights is the one reported.
            Assert.Equal(2, bl.AddRoles2User(user.ToString(), new[] { new Role { SID = r1 }, new Role { SID = r2 } }));
            Assert.Equal(new[] { r1, r2 }, bl.GetUserRoleByUserSID((int)user).Tables[0].Rows.Cast<DataRow>().Select(r => (decimal)r["SID"]).OrderBy(x => x));
            // GetNotUserRoleByUserSID lists roles the user lacks. Single expects that list to hold
            // only r3, the one role of the user's new organisation still unassigned.
            Assert.Equal(r3, (decimal)bl.GetNotUserRoleByUserSID((int)user).Tables[0].Rows.Cast<DataRow>().Single()["SID"]);
            Assert.Equal(2m, Convert.ToDecimal(Rows(new ModuleBL().GetModuleByUserSID(user), "SID", m).Single()["RIGHT"]));
            Assert.Equal(2m, Convert.ToDecimal(Rows(roles.GetRoleModuleRightAll(r2, user), "SID", m).Single()["RIGHT"]));

            // AddUsers2Role receives two key lists and returns 2 here. Afterwards r3 has exactly
            // two members, and each member row carries the user's organisation from the detail
            // record.
            Assert.Equal(2, bl.AddUsers2Role(r3, new System.Collections.ArrayList { user, other }, new System.Collections.ArrayList { user }));
            Assert.Equal(2, roles.GetRoleUsers(r3).Tables[0].Rows.Count);
            Assert.Equal(org, (decimal)Rows(roles.GetRoleUsers(r3), "USER_SID", user).Single()["ORG_SID"]);
            // One role is removed from the user and r2 is deleted outright. That leaves r3 as the
            // user's only role, so DeleteRole also takes away the user's link to the deleted role.
            Assert.Equal(1, bl.DeleteRolesFromUser(user.ToString(), new[] { new Role { SID = r1 } }));
            Assert.Equal(1, roles.DeleteRole(r2));
            Assert.Equal(r3, (decimal)bl.GetUserRoleByUserSID((int)user).Tables[0].Rows.Cast<DataRow>().Single()["SID"]);
        }

        /// <summary>
        /// Children of a parent come back as a then b. A new organisation's SORT_ID equals its own
        /// key, so that order is also the SORT_ID order. GetOrgBySid returns null for an unknown
        /// key.
        /// </summary>
        [Fact]
        public void OrgAddGetByParentAndUpdate()
        {
            OrgBL bl = new OrgBL();
            decimal root = NewOrg(0, U("院"));
            decimal a = NewOrg(root, U("所A"));
            decimal b = NewOrg(root, U("所B"));

            DataTable children = bl.GetOrgByPsid(root).Tables[0];
            Assert.Equal(new[] { a, b }, children.Rows.Cast<DataRow>().Select(r => (decimal)r["ORG_SID"]));
            Assert.Equal(a, (decimal)Rows(bl.GetAllOrg(), "ORG_SID", a).Single()["SORT_ID"]);

            Org org = bl.GetOrgBySid(a);
            Assert.Equal(root, org.OrgPsid);
            Assert.Equal("0551-1", org.TEL);
            org.OrgSid = a;
            org.TEL = "0551-2";
            org.ContactPersonSid = 7;
            // Update writes the phone number and the contact person's key, and both read back from
            // a fresh GetOrgBySid.
            Assert.Equal(1, bl.Update(org));
            Assert.Equal("0551-2", bl.GetOrgBySid(a).TEL);
            Assert.Equal(7m, bl.GetOrgBySid(a).ContactPersonSid);
            Assert.Null(bl.GetOrgBySid(-1));
        }

        /// <summary>
        /// Deletes a batch of organisations in one transaction, together with their roles and the
        /// details of users placed in them.
        /// </summary>
        [Fact]
        public void OrgDeleteManyRollsBackOnUnknownOrgAndCommitsOtherwise()
        {
            OrgBL bl = new OrgBL();
            decimal root = NewOrg(0, U("院"));
            decimal a = NewOrg(root, U("所A"));
            decimal b = NewOrg(root, U("所B"));
            decimal role = NewRole(a, U("角色"));
            decimal user = NewUserSid();
            new UserDetailDA().Add(new UserDetail { SID = user, USERNAME = "李四", OrgSid = a });

            // a's rows are deleted first, then the unknown org fails: everything is rolled back.
            Assert.Equal(-1, bl.Delete(new[] { (int)a, -1 }));
            Assert.NotNull(bl.GetOrgBySid(a));
            Assert.NotNull(new RoleBL().GetRoleBySid(role));
            Assert.Equal(a, new UserinfoBL().GetUserDetail(user).OrgSid);

            // With only known keys, the batch returns the number of organisations deleted. Their
            // roles and the details of users in them are gone afterwards, which the null lookups
            // confirm.
            Assert.Equal(2, bl.Delete(new[] { (int)a, (int)b }));
            Assert.Null(bl.GetOrgBySid(a));
            Assert.Null(bl.GetOrgBySid(b));
            Assert.Null(new RoleBL().GetRoleBySid(role));
            Assert.Null(new UserinfoBL().GetUserDetail(user));
            // The single-key overload returns 1 for an existing organisation and 0 once it is
            // gone.
            Assert.Equal(1, bl.Delete((int)root));
            Assert.Equal(0, bl.Delete((int)root));
        }

        /// <summary>
        /// A new role starts valid ("1") and its SortId equals its key. CheckRole looks for a name
        /// within one organisation only, so the same name under a different organisation reports
        /// false.
        /// </summary>
        [Fact]
        public void RoleAddCheckRenameAndDelete()
        {
            RoleBL bl = new RoleBL();
            decimal org = NewOrg(0, U("院"));
            string name = U("角色");
            decimal role = NewRole(org, name);
            NewRole(org, U("角色"));

            Assert.Equal(2, bl.GetRolesByOrgSid(org).Tables[0].Rows.Count);
            Role r = bl.GetRoleBySid(role);
            Assert.Equal("1", r.ISVALID);
            Assert.Equal((int)role, r.SortId);
            Assert.True(bl.CheckRole(org, name));
            Assert.False(bl.CheckRole(org, name + "x"));
            Assert.False(bl.CheckRole(NewOrg(0, U("院")), name));

            r.RoleName = name + "改";
            // Update renames the role in place; DeleteRole then makes GetRoleBySid return null.
            Assert.Equal(1, bl.Update(r));
            Assert.Equal(name + "改", bl.GetRoleBySid(role).RoleName);
            Assert.Equal(1, bl.DeleteRole(role));
            Assert.Null(bl.GetRoleBySid(role));
        }

        /// <summary>
        /// AddRoleModule starts each link at right 1. GetRoleModuleRight returns 0 when no link
        /// exists, rather than failing. GetRoleModuleRightAll also lists modules the role lacks,
        /// with RIGHT 0.
        /// </summary>
        [Fact]
        public void RoleModuleRightsAndCopyToAnotherOrg()
        {
            RoleBL bl = new RoleBL();
            decimal org = NewOrg(0, U("院"));
            decimal role = NewRole(org, U("角色"));
            decimal m1 = NewModule(U("模块"), 1);
            decimal m2 = NewModule(U("模块"), 2);

            Assert.Equal(1, bl.AddRoleModule(role, m1));
            Assert.Equal(1, bl.AddRoleModule(role, m2));
            Assert.Equal(1, bl.GetRoleModuleRight(role, m1));
            Assert.Equal(1, bl.UpdateRoleModuleRight(role, m1, 3));
            Assert.Equal(3, bl.GetRoleModuleRight(role, m1));
            Assert.Equal(1, bl.DeleteRoleModule(role, m2));
            Assert.Equal(0, bl.GetRoleModuleRight(role, m2));
            Assert.Single(bl.GetRoleModules(role).Tables[0].Rows);

            DataSet all = bl.GetRoleModuleRightAll(role);
            Assert.Equal(3m, Convert.ToDecimal(Rows(all, "SID", m1).Single()["RIGHT"]));
            Assert.Equal(0m, Convert.ToDecimal(Rows(all, "SID", m2).Single()["RIGHT"]));

            decimal org2 = NewOrg(0, U("院"));
            // CopyRole copies roles given as key strings into the target organisation, together
            // with their module links and rights. It returns 2 here for one role that holds one
            // link. Rows[0] is the copy because org2 is new and holds no other role.
            Assert.Equal(2, bl.CopyRole(org2, new[] { role.ToString() }));
            decimal copy = (decimal)bl.GetRolesByOrgSid(org2).Tables[0].Rows[0]["SID"];
            Assert.Equal(bl.GetRoleBySid(role).RoleName, bl.GetRoleBySid(copy).RoleName);
            Assert.Equal(3, bl.GetRoleModuleRight(copy, m1));
        }

        /// <summary>
        /// GetModule returns the stored address and sort number, Update writes the memo and
        /// validity flag, and an unknown key gives null.
        /// </summary>
        [Fact]
        public void ModuleAddGetUpdate()
        {
            ModuleBL bl = new ModuleBL();
            string name = U("模块");
            decimal sid = NewModule(name, 9);
            Module m = bl.GetModule(sid);
            Assert.Equal("/m/" + name + ".aspx", m.ADDRESS);
            Assert.Equal(9m, m.SortId);
            m.MEMO = "说明";
            m.ISVALID = "0";
            Assert.Equal(1, bl.Update(m));
            Assert.Equal("说明", bl.GetModule(sid).MEMO);
            Assert.Equal("0", bl.GetModule(sid).ISVALID);
            Assert.Null(bl.GetModule(-1));
        }

        /// <summary>
        /// SearchMyFavorite matches part of a name within one user's favourites, so only the entry
        /// whose name contains the search text is found. Its key loads the full entry, Update
        /// renames it, and after Delete the lookup by key returns null.
        /// </summary>
        [Fact]
        public void FavoritesAddSearchUpdateDelete()
        {
            FavoriteBL bl = new FavoriteBL();
            decimal user = NewUserSid();
            Assert.Equal(1, bl.Add(new Favorite { UserSid = user, NAME = "交通标准", URL = "http://a/1", AddinDate = DateTime.Today }));
            Assert.Equal(1, bl.Add(new Favorite { UserSid = user, NAME = "科研成果", URL = "http://a/2", AddinDate = DateTime.Today }));

            Assert.Equal(2, bl.GetFavoriteByUserSID(user).Tables[0].Rows.Count);
            DataRow found = bl.SearchMyFavorite(user, "标准").Tables[0].Rows.Cast<DataRow>().Single();
            Favorite f = bl.GetFavoriteSID((decimal)found["SID"]);
            Assert.Equal("http://a/1", f.URL);
            f.NAME = "交通标准库";
            Assert.Equal(1, bl.Update(f));
            Assert.Equal("交通标准库", bl.GetFavoriteSID(f.SID).NAME);
            Assert.Equal(1, bl.Delete((int)f.SID));
            Assert.Null(bl.GetFavoriteSID(f.SID));
        }

        /// <summary>
        /// AddUserSubCategory turns each category key string into a number, so a non-numeric key
        /// throws FormatException. The failed call adds no row, because the delete still removes
        /// exactly the two rows added first. Every stored subscription gets FLAG "1".
        /// </summary>
        [Fact]
        public void SubCategoriesAddListDelete()
        {
            SubCategoryBL bl = new SubCategoryBL();
            decimal user = NewUserSid();
            Assert.Equal(2, bl.AddUserSubCategory(user, new[] { "11", "12" }, DateTime.Today, DateTime.Today.AddDays(30)));
            DataTable t = bl.GetUserSubCategory(user).Tables[0];
            Assert.Equal(new[] { 11m, 12m }, t.Rows.Cast<DataRow>().Select(r => (decimal)r["CATEGORY_SID"]).OrderBy(x => x));
            Assert.All(t.Rows.Cast<DataRow>(), r => Assert.Equal("1", r["FLAG"]));
            Assert.Throws<FormatException>(() => bl.AddUserSubCategory(user, new[] { "x" }, DateTime.Today, DateTime.Today));
            Assert.Equal(2, bl.DeleteUserSubCategory(user));
        }

        /// <summary>
        /// Eleven articles in one new category, published an hour apart. GetArticalTop10 returns
        /// the ten newest in descending publish time. The earliest article drops out and the others
        /// come back newest first: articles for hours 2 to 11 are returned as 11, 10, … 2.
        /// </summary>
        [Fact]
        public void SubscribedTopTenAreTheNewestArticles()
        {
            PELVETRO.BLL.Content.CategoryBL categories = new PELVETRO.BLL.Content.CategoryBL();
            PELVETRO.BLL.Content.ArticleBL articles = new PELVETRO.BLL.Content.ArticleBL();
            // Category and article keys are drawn from GetPK before each insert, because the
            // models are added with their keys already filled in.
            decimal cid = categories.GetPK();
            categories.Add(new PELVETRO.Model.Content.Category { CID = cid, ParentCid = 0, ColumnName = "订阅", ColumnEnglishName = U("sub") });
            decimal[] fids = Enumerable.Range(1, 11).Select(hour =>
            {
                PELVETRO.Model.Content.Article a = new PELVETRO.Model.Content.Article { FID = articles.GetPK(), CID = cid, SUBJECT = "资讯" + hour, CONTENT = "body", TOPS = "0", ORDERS = "0", COMMEND = "0", PubDatetime = DateTime.Today.AddHours(hour) };
                articles.AddExtArticle(a);
                return a.FID;
            }).ToArray();
            SubCategoryBL bl = new SubCategoryBL();
            decimal user = NewUserSid();
            // The subscription window runs from today to tomorrow and covers every article's
            // publish time.
            bl.AddUserSubCategory(user, new[] { cid.ToString() }, DateTime.Today, DateTime.Today.AddDays(1));
            Assert.Equal(fids.Skip(1).Reverse(), bl.GetArticalTop10(user).Tables[0].Rows.Cast<DataRow>().Select(r => (decimal)r["FID"]));
        }

        /// <summary>
        /// Catalogue types are written through the DA and read through MLTypeBL.GetAllTypes, which
        /// lists all types. The row is found first by its unique name and then by key.
        /// </summary>
        [Fact]
        public void MLTypesAddListUpdateDelete()
        {
            MLTypeDA da = new MLTypeDA();
            string name = U("目录");
            Assert.Equal(1, da.Add(new MLType { NAME = name, PSID = 0, MEMO = "m" }));
            DataRow row = Rows(new MLTypeBL().GetAllTypes(), "NAME", name).Single();
            decimal sid = (decimal)row["SID"];
            Assert.Equal(1, da.Update(new MLType { SID = sid, NAME = name, PSID = 0, MEMO = "改" }));
            Assert.Equal("改", Rows(new MLTypeBL().GetAllTypes(), "SID", sid).Single()["MEMO"]);
            Assert.Equal(1, da.Delete((int)sid));
            Assert.Empty(Rows(new MLTypeBL().GetAllTypes(), "SID", sid));
        }

        /// <summary>
        /// SearchDirService takes a search text and a column name. Both services match because the
        /// second one's name starts with the first one's. A column argument that carries extra SQL
        /// gives null instead of rows.
        /// </summary>
        [Fact]
        public void MLServicesAddFindSearchUpdateDelete()
        {
            MLServiceDA da = new MLServiceDA();
            string name = U("服务");
            MLService s = new MLService { NAME = name, PSID = 0, PublishDate = DateTime.Now, KeyWord = "公路", DirType = "1", LIMIT = "公开", PRINCIPAL = "王五" };
            Assert.Equal(1, da.Add(s));
            Assert.Equal(1, da.Add(new MLService { NAME = name + "b", PSID = 0, PublishDate = DateTime.Now.AddDays(-1), DirType = "1" }));

            DataRow row = Rows(da.GetDirServiceByType("1"), "NAME", name).Single();
            s.SID = (decimal)row["SID"];
            Assert.Equal("公开", row["LIMIT"]);
            Assert.Equal(2, da.SearchDirService(name, "NAME").Tables[0].Rows.Count);
            Assert.Null(da.SearchDirService(name, "NAME or 1=1"));
            // DirTopService(1) is expected to return the newer of the two services, since the
            // first one added is dated a day later than the second.
            Assert.Equal(name, Rows(da.DirTopService(1), "SID", s.SID).Single()["NAME"]);

            s.Memo = "改";
            Assert.Equal(1, da.Update(s));
            Assert.Equal("改", da.GetDirServiceBySid(s.SID).Tables[0].Rows[0]["MEMO"]);
            Assert.Equal(1, da.Delete(s.SID));
            Assert.Empty(da.GetDirServiceBySid(s.SID).Tables[0].Rows);
        }

        /// <summary>
        /// Codes of one type come back ordered by SortId, not insertion order. "02" was added first
        /// with SortId 2, yet "01" leads, which makes t.Rows[1] the "02" entry. A code that does
        /// not exist gives null from GetDomainNameByTypeCode.
        /// </summary>
        [Fact]
        public void DomainCodesAddLookUpUpdateDelete()
        {
            DomainDA da = new DomainDA();
            string type = U("DM_");
            Assert.Equal(1, da.Add(new Domain { TypeKey = type, CODE = "02", NAME = "省级", SortId = 2 }));
            Assert.Equal(1, da.Add(new Domain { TypeKey = type, CODE = "01", NAME = "国家级", SortId = 1 }));

            DataTable t = da.GetDomainByType(type).Tables[0];
            Assert.Equal(new[] { "01", "02" }, t.Rows.Cast<DataRow>().Select(r => r["CODE"].ToString()));
            Assert.Equal("省级", da.GetDomainNameByTypeCode(type, "02"));
            Assert.Null(da.GetDomainNameByTypeCode(type, "03"));

            decimal sid = (decimal)t.Rows[1]["SID"];
            Assert.Equal(1, da.Update(new Domain { SID = sid, TypeKey = type, CODE = "02", NAME = "省部级", SortId = 2 }));
            Assert.Equal("省部级", da.GetDomainNameByTypeCode(type, "02"));
            Assert.Equal(1, da.Delete((int)sid));
            Assert.Null(da.GetDomainNameByTypeCode(type, "02"));
            Assert.NotNull(da.GetALLDomainType());
        }

        /// <summary>
        /// The 5000-character body checks that long content returns intact. The inbox rows join the
        /// recipient's detail name, so the user needs a detail record. Moving a message to trash
        /// hides it from the inbox but keeps its read flag. Emptying the trash deletes it, so the
        /// lookup by key finds nothing.
        /// </summary>
        [Fact]
        public void InboxReadTrashAndEmpty()
        {
            InboxDA da = new InboxDA();
            decimal user = NewUserSid();
            new UserDetailDA().Add(new UserDetail { SID = user, USERNAME = "收件人" });
            string body = new string('信', 5000);
            Assert.Equal(1, da.Add(new Inbox { UserSid = user, TITLE = "一", CONTENT = body, InDate = DateTime.Now, FromUser = 1, ReadFlag = "0", DeleteFlag = "0" }));
            Assert.Equal(1, da.Add(new Inbox { UserSid = user, TITLE = "二", CONTENT = "b", InDate = DateTime.Now, FromUser = 1, ReadFlag = "0", DeleteFlag = "0" }));

            Assert.Equal(2, da.GetInBox(user).Tables[0].Rows.Count);
            DataRow first = Rows(da.GetInBox(user), "TITLE", "一").Single();
            decimal sid = (decimal)first["SID"];
            Assert.Equal(body, first["CONTENT"]);
            Assert.Equal("收件人", first["USERNAME"]);
            Assert.Equal(1, da.SetReadFlag(sid, "1"));
            Assert.Equal(1, da.Move2Trash(sid));
            Assert.Single(da.GetInBox(user).Tables[0].Rows);
            Assert.Equal("1", da.GetTrashBox(user).Tables[0].Rows[0]["READ_FLAG"]);
            Assert.Equal(1, da.EmptyUserTrash(user));
            Assert.Empty(da.GetInBoxBySid(sid).Tables[0].Rows);

            // With the trashed message gone, the only inbox row left is the second message.
            decimal other = (decimal)da.GetInBox(user).Tables[0].Rows[0]["SID"];
            Assert.Equal(1, da.Update(new Inbox { SID = other, UserSid = user, TITLE = "二改", CONTENT = "b", InDate = DateTime.Now, ReadDate = DateTime.Now, FromUser = 1, ReadFlag = "1", DeleteFlag = "0" }));
            Assert.Equal("二改", da.GetInBoxBySid(other).Tables[0].Rows[0]["TITLE"]);
            Assert.Equal(1, da.Delete(other));
        }

        /// <summary>
        /// GetOutBox lists only messages whose DeleteFlag is "0", so the second one is hidden.
        /// Updating the first to DeleteFlag "1" makes GetOutBoxBySid return nothing for it, yet
        /// Delete still finds and removes the row.
        /// </summary>
        [Fact]
        public void OutboxAddListUpdateDelete()
        {
            OutboxDA da = new OutboxDA();
            decimal user = NewUserSid();
            Assert.Equal(1, da.Add(new Outbox { UserSid = user, TITLE = "一", CONTENT = "a", OutDate = DateTime.Now, ToUser = "u1,u2", SendFlag = "1", DeleteFlag = "0" }));
            Assert.Equal(1, da.Add(new Outbox { UserSid = user, TITLE = "二", CONTENT = "b", OutDate = DateTime.Now, ToUser = "u3", SendFlag = "1", DeleteFlag = "1" }));

            DataRow row = da.GetOutBox(user).Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal("u1,u2", row["TO_USER"]);
            decimal sid = (decimal)row["SID"];
            Assert.Equal(1, da.Update(new Outbox { SID = sid, UserSid = user, TITLE = "一", CONTENT = "a", OutDate = DateTime.Now, ToUser = "u1", SendFlag = "1", DeleteFlag = "1" }));
            Assert.Empty(da.GetOutBoxBySid(sid).Tables[0].Rows);
            Assert.Equal(1, da.Delete(sid));
        }

        /// <summary>
        /// The text is 6000 repeated characters after a unique prefix. Matching on the exact text
        /// both before and after Update shows the whole value returns unchanged.
        /// </summary>
        [Fact]
        public void ClobStoredAndUsersReadByPage()
        {
            Test bl = new Test();
            string text = U("clob") + new string('长', 6000);
            Assert.Equal(1, bl.insertClobTest(new ClobTest { COL1 = text }));
            ClobTestDA da = new ClobTestDA();
            decimal clob = (decimal)Rows(bl.getClobTest(), "COL1", text).Single()["SID"];
            Assert.Equal(1, da.Update(new ClobTest { SID = clob, COL1 = text + "改" }));
            Assert.Single(Rows(bl.getClobTest(), "COL1", text + "改"));

            string prefix = U("page");
            // Three accounts whose IDs end in 1, 2 and 3 give a known sort order for the paged
            // reads below.
            foreach (string n in new[] { "1", "2", "3" })
                NewUserSid(prefix + n);
            // GetUserInfo(2, 1) returns a single row whose ROW_NUMBER_ is 2.
            DataTable page = bl.GetUserInfo(2, 1).Tables[0];
            Assert.Equal(2m, Convert.ToDecimal(page.Rows.Cast<DataRow>().Single()["ROW_NUMBER_"]));

            // Limits the query to the three accounts just created, ordered by account ID so each
            // page's contents are fixed.
            string mine = "select userid from t_sys_userinfo where userid like '" + prefix + "%' order by userid";
            // Three rows make 2 pages of size 2 and 3 pages of size 1, so GetPageCount rounds up.
            // Page 2 of size 2 holds only the third account.
            Assert.Equal(2, da.GetPageCount(mine, 2));
            Assert.Equal(3, da.GetPageCount(mine, 1));
            Assert.Equal(prefix + "3", da.GetDataByPageInfo(mine, 2, 2).Tables[0].Rows.Cast<DataRow>().Single()["USERID"]);
        }
    }
}
