/*
 * Exercises the organization dictionary services, each resolved through ServiceFactory. Each test
 * creates entries, checks the result codes of create, update and delete, and then checks what
 * deleting does to rows that referenced the entry. In the level-type rules test, create and update
 * return 1 for a missing Value, 2 for a Value already used (compared ignoring case), 3 for a
 * missing Code and 4 for a Code already used, and the other dictionaries repeat codes 2 and 4.
 * Deletes answer "1" when done, "2" for entry 1, and "3" when the entry is referenced and the
 * delete is not forced. The last test checks that the API and org-object picker lists show newly
 * created entries.
 */
using System.Linq;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Query;
using Xunit;

namespace VALRELIO.Org.Tests
{
    /// <summary>The dictionaries (level, biz, post, function, in-charge, view types, classifications) and their pickers.</summary>
    public class DictionaryTests : OrgTestBase
    {
        /// <summary>
        /// Hands the shared OrgDatabase fixture to the base class, so every test works against the
        /// same database.
        /// </summary>
        public DictionaryTests(OrgDatabase db) : base(db) { }

        /// <summary>
        /// Resolves the service again on each call; nothing is cached between tests.
        /// </summary>
        private static T Svc<T>() { return ServiceFactory.GetService<T>(); }

        [Fact]
        public void DictionaryLevelTypeJob()
        {
            var svc = Svc<IDeptLevelTypeService>();
            long id = svc.CreateDeptLevelType(new DeptLevelType { Value = "Level A", Code = "LA" });
            // Update answers 0 on success and keeps the code LA, so the lookup by code on the next
            // lines still finds the same id.
            Assert.Equal(0, svc.UpdateDeptLevelType(new DeptLevelType { Id = id, Value = "Level A2", Code = "LA" }));
            Assert.Equal("Level A2", svc.GetLevelTypeById(id).Value);
            Assert.Equal(id, svc.GetLevelTypeByCode("LA").Id);
            Assert.Contains(svc.GetAllLevels(), l => l.Id == id);

            // Passing true sets State to LevelState.Stop and drops the entry from GetAllLevels;
            // passing false brings it back, so GetAllLevels lists only entries that are not
            // stopped.
            Assert.Equal(0, svc.ChangeLevelState(new[] { id }, true));
            Assert.Equal(LevelState.Stop, svc.GetLevelTypeById(id).State);
            Assert.DoesNotContain(svc.GetAllLevels(), l => l.Id == id);
            svc.ChangeLevelState(new[] { id }, false);
            Assert.Contains(svc.GetAllLevels(), l => l.Id == id);

            // The batch delete answers "1", and afterwards the entry can no longer be read by id.
            Assert.Equal("1", svc.DelDelLevelTypes(new[] { id }));
            Assert.Null(svc.GetLevelTypeById(id));
        }

        [Fact]
        public void DictionaryLevelTypeRules()
        {
            var svc = Svc<IDeptLevelTypeService>();
            long id = svc.CreateDeptLevelType(new DeptLevelType { Value = "Level B", Code = "LB" });
            // A second entry gives the updates below a row to collide with.
            long other = svc.CreateDeptLevelType(new DeptLevelType { Value = "Level C", Code = "LC" });
            // Codes traced: no Value gives 1; "level b" matches "Level B" ignoring case, giving 2;
            // no Code gives 3; "lb" matches code LB ignoring case, giving 4.
            Assert.Equal(1, svc.CreateDeptLevelType(new DeptLevelType { Code = "LX" }));
            Assert.Equal(2, svc.CreateDeptLevelType(new DeptLevelType { Value = "level b", Code = "LX" }));
            Assert.Equal(3, svc.CreateDeptLevelType(new DeptLevelType { Value = "Level X" }));
            Assert.Equal(4, svc.CreateDeptLevelType(new DeptLevelType { Value = "Level X", Code = "lb" }));
            // Update applies the same checks against other rows: renaming `other` to "Level B"
            // gives 2, and moving it to code LB gives 4.
            Assert.Equal(2, svc.UpdateDeptLevelType(new DeptLevelType { Id = other, Value = "Level B", Code = "LC" }));
            Assert.Equal(4, svc.UpdateDeptLevelType(new DeptLevelType { Id = other, Value = "Level C", Code = "LB" }));

            // Entry 1 is refused with "2" whether or not the delete is forced, and it is still
            // there afterwards.
            Assert.Equal("2", svc.DelDelLevelType(1, false));
            Assert.Equal("2", svc.DelDelLevelType(1, true));
            Assert.NotNull(svc.GetLevelTypeById(1));

            var rels = Svc<IDeptLevelTypeRelService>();
            // A relation row, a role attribute and a role with CacheState 1 all point at `id`,
            // which makes it referenced.
            long relId = rels.InsertEntity(new DeptLevelTypeRel { LevelType = new DeptLevelType { Id = id } });
            var attrs = Svc<IRoleAttrLevelTypeService>();
            var roles = Svc<IRoleService>();
            long roleId = roles.InsertEntity(new Role { Name = "r1", Code = "r1", CacheState = 1 });
            attrs.InsertEntity(new RoleAttrLevelType { RoleId = roleId, LevelTypeId = id });
            // Without force, a referenced entry answers "3" and is kept.
            Assert.Equal("3", svc.DelDelLevelType(id, false));
            Assert.NotNull(svc.GetLevelTypeById(id));
            Assert.Equal("1", svc.DelDelLevelType(id, true));
            Assert.Null(svc.GetLevelTypeById(id));
            // After the forced delete, the relation is repointed to entry 1, the role attribute
            // rows for `id` are gone, and the role's CacheState is reset to 0.
            Assert.Equal(1, rels.GetEntity(relId).LevelType.Id);
            Assert.DoesNotContain(attrs.GetEntityList(new Criteria()), a => a.LevelTypeId == id);
            Assert.Equal(0, roles.GetEntity(roleId).CacheState);
        }

        [Fact]
        public void DictionaryBizTypeJob()
        {
            var svc = Svc<IDeptBizTypeService>();
            long id = svc.CreateDeptBizType(new DeptBizType { Value = "Biz A", Code = "BA" });
            // A code that differs from "BA" only in case is rejected with 4.
            Assert.Equal(4, svc.CreateDeptBizType(new DeptBizType { Value = "Biz X", Code = "ba" }));
            // Unlike the level-type test, this update also changes the code, and the lookup by the
            // new code BA2 finds the entry.
            Assert.Equal(0, svc.UpdateDeptBizType(new DeptBizType { Id = id, Value = "Biz A2", Code = "BA2" }));
            Assert.Equal("Biz A2", svc.GetBizTypeById(id).Value);
            Assert.Equal(id, svc.GetBizTypeByCode("BA2").Id);

            var rels = Svc<IDeptBizTypeRelService>();
            long relId = rels.InsertEntity(new DeptBizTypeRel { BizType = new DeptBizType { Id = id } });
            // Entry 1 is refused even when the delete is forced.
            Assert.Equal("2", svc.DelDeptBizType(1, true));
            Assert.Equal("3", svc.DelDeptBizType(id, false));
            // The batch delete takes no force flag and still succeeds while the relation exists;
            // the relation is then repointed to entry 1.
            Assert.Equal("1", svc.DelDeptBizTypes(new[] { id }));
            Assert.Null(svc.GetBizTypeById(id));
            Assert.Equal(1, rels.GetEntity(relId).BizType.Id);
        }

        [Fact]
        public void DictionaryPostTypeJob()
        {
            var svc = Svc<IPostTypeService>();
            long id = svc.CreatePostType(new PostType { Value = "Post A", Code = "PA" });
            // "post a" collides with "Post A" ignoring case (2), and "pa" collides with code PA
            // (4).
            Assert.Equal(2, svc.CreatePostType(new PostType { Value = "post a", Code = "PX" }));
            Assert.Equal(4, svc.CreatePostType(new PostType { Value = "Post B", Code = "pa" }));
            Assert.Equal(0, svc.UpdatePostType(new PostType { Id = id, Value = "Post A2", Code = "PA" }));
            Assert.Equal("Post A2", svc.GetPostTypeById(id).Value);
            Assert.Equal(id, svc.GetPostTypeByCode("PA").Id);
            // GePostTypeList is the list call on this service, and the new entry must appear in
            // it.
            Assert.Contains(svc.GePostTypeList(), p => p.Id == id);

            var rels = Svc<IPostTypeRelService>();
            long relId = rels.InsertEntity(new PostTypeRel { PostType = new PostType { Id = id } });
            Assert.Equal("2", svc.DelDeptPostType(1, true));
            Assert.Equal("3", svc.DelDeptPostType(id, false));
            // As with biz types, the batch delete removes a referenced entry and moves its
            // relation to entry 1.
            Assert.Equal("1", svc.DelDeptPostTypes(new[] { id }));
            Assert.Null(svc.GetPostTypeById(id));
            Assert.Equal(1, rels.GetEntity(relId).PostType.Id);
        }

        [Fact]
        public void DictionaryFunctionTypeJob()
        {
            var svc = Svc<IFunctionTypeService>();
            long id = svc.CreateFunctionType(new FunctionType { Value = "Func A", Code = "FA" });
            Assert.Equal(4, svc.CreateFunctionType(new FunctionType { Value = "Func X", Code = "fa" }));
            Assert.Equal(0, svc.UpdateFunctionType(new FunctionType { Id = id, Value = "Func A2", Code = "FA" }));
            // The list must show the updated Value for the same id.
            Assert.Contains(svc.GetFunctionTypeList(), f => f.Id == id && f.Value == "Func A2");

            var users = Svc<IUserService>();
            // A user and a role attribute reference the function type; the role id 5 on the next
            // line is not created here.
            long userId = users.InsertEntity(new User { Name = "u1", Code = "u1", FunctionType = new FunctionType { Id = id } });
            var attrs = Svc<IRoleAttrFunctionTypeService>();
            attrs.InsertEntity(new RoleAttrFunctionType { RoleId = 5, FunctionTypeId = id });
            // This delete answers the number 1 rather than a string.
            Assert.Equal(1, svc.DelFunctionTypes(new[] { id }));
            Assert.DoesNotContain(svc.GetFunctionTypeList(), f => f.Id == id);
            // Unlike the other dictionaries, the referencing user is not repointed: its
            // FunctionType becomes null, and the role attribute rows are removed.
            Assert.Null(users.GetEntity(userId).FunctionType);
            Assert.DoesNotContain(attrs.GetEntityList(new Criteria()), a => a.FunctionTypeId == id);
        }

        [Fact]
        public void DictionaryInChargeTypeJob()
        {
            var svc = Svc<IInChargeTypeService>();
            long id = svc.CreateChargeType(new InChargeType { Value = "Charge A", Code = "CA" });
            Assert.Equal(2, svc.CreateChargeType(new InChargeType { Value = "charge a", Code = "CX" }));
            svc.CreateChargeType(new InChargeType { Value = "Charge B", Code = "CB" });
            // Moving entry `id` to code CB, which "Charge B" already holds, gives 4; keeping its
            // own code CA on the next line is accepted.
            Assert.Equal(4, svc.UpdateChargeType(new InChargeType { Id = id, Value = "Charge A", Code = "CB" }));
            Assert.Equal(0, svc.UpdateChargeType(new InChargeType { Id = id, Value = "Charge A2", Code = "CA" }));
            Assert.Equal("Charge A2", svc.GetEntity(id).Value);
            // In-charge types are read through GetEntity and deleted with DeleteChargeType, which
            // answers the number 1.
            Assert.Equal(1, svc.DeleteChargeType(new[] { id }));
            Assert.Null(svc.GetEntity(id));
        }

        [Fact]
        public void DictionaryViewTypeJob()
        {
            var svc = Svc<IViewTypeService>();
            long id = svc.CreateViewType(new ViewType { Value = "View A", Code = "VA" });
            Assert.Equal(2, svc.CreateViewType(new ViewType { Value = "view a", Code = "VX" }));
            Assert.Equal(0, svc.UpdateViewType(new ViewType { Id = id, Value = "View A2", Code = "VA" }));
            Assert.Equal("View A2", svc.GetViewTypeById(id).Value);
            Assert.Equal(id, svc.GetViewTypeByICode("VA").Id);

            var groups = Svc<IDeptGroupService>();
            // A dept group referencing the view type makes it referenced for the unforced delete
            // below.
            long groupId = groups.InsertEntity(new DeptGroup { State = OrgState.Normal, ViewType = new ViewType { Id = id } });
            Assert.Equal("2", svc.DelViewType(1, true));
            Assert.Equal("3", svc.DelViewType(id, false));
            Assert.Equal("1", svc.DelViewTypes(new[] { id }));
            Assert.Null(svc.GetViewTypeById(id));
            // A second entry lets a batch delete mix entry 1 with a deletable entry.
            long other = svc.CreateViewType(new ViewType { Value = "View B", Code = "VB" });
            Assert.Equal("2", svc.DelViewTypes(new[] { 1, other }));   // the reserved one is refused, though the last is deleted
            Assert.Null(svc.GetViewTypeById(other));
            // The group that referenced the deleted view type now points at entry 1.
            Assert.Equal(1, groups.GetEntity(groupId).ViewType.Id);
        }

        [Fact]
        public void DictionaryTexClassifyJob()
        {
            var svc = Svc<ITexClassifyService>();
            long id = svc.CreateTexClassify(new TexClassify { Value = "Class A", Code = "TA" });
            Assert.Equal(2, svc.CreateTexClassify(new TexClassify { Value = "class a", Code = "TX" }));
            Assert.Equal(4, svc.CreateTexClassify(new TexClassify { Value = "Class X", Code = "ta" }));
            Assert.Equal(0, svc.UpdateTexClassify(new TexClassify { Id = id, Value = "Class A2", Code = "TA" }));
            Assert.Equal("Class A2", svc.GetTexClassifyById(id).Value);
            Assert.Equal(id, svc.GetTexClassifyByCode("TA").Id);
            Assert.Contains(svc.GetTexClassifyList(), c => c.Id == id);

            var groups = Svc<IDeptGroupService>();
            long groupId = groups.InsertEntity(new DeptGroup { State = OrgState.Normal, TexClassify = new TexClassify { Id = id } });
            // For classifications, entry 1 is refused with the number 2 and kept.
            Assert.Equal(2, svc.DelTexClassifys(new long[] { 1 }));
            Assert.NotNull(svc.GetTexClassifyById(1));
            Assert.Equal(1, svc.DelTexClassifys(new[] { id }));
            Assert.Null(svc.GetTexClassifyById(id));
            // As with view types, the referencing group is repointed to entry 1.
            Assert.Equal(1, groups.GetEntity(groupId).TexClassify.Id);
        }

        [Fact]
        public void DictionaryPickerLists()
        {
            // One entry per dictionary, each named with "Pick", so that every picker list below
            // can be checked for it.
            long level = Svc<IDeptLevelTypeService>().CreateDeptLevelType(new DeptLevelType { Value = "Pick L", Code = "PL" });
            long biz = Svc<IDeptBizTypeService>().CreateDeptBizType(new DeptBizType { Value = "Pick B", Code = "PB" });
            long post = Svc<IPostTypeService>().CreatePostType(new PostType { Value = "Pick P", Code = "PP" });
            long func = Svc<IFunctionTypeService>().CreateFunctionType(new FunctionType { Value = "Pick F", Code = "PF" });
            long charge = Svc<IInChargeTypeService>().CreateChargeType(new InChargeType { Value = "Pick C", Code = "PC" });
            long view = Svc<IViewTypeService>().CreateViewType(new ViewType { Value = "Pick V", Code = "PV" });

            var api = Svc<IOrgAPIService>();
            Assert.Contains(api.GetAllDeptLevelTypeList(), x => x.Id == level);
            Assert.Contains(api.GetAllDeptBizTypeList(), x => x.Id == biz);
            Assert.Contains(api.GetAllPostTypeList(), x => x.Id == post);
            Assert.Contains(api.GetAllFunctionTypeList(), x => x.Id == func);
            Assert.Contains(api.GetAllUserInChargeTypeList(), x => x.Id == charge);
            Assert.Contains(api.GetInChargeTypes(), x => x.Id == charge);
            Assert.Contains(api.GetAllOrgViewTypeList(), x => x.Id == view);

            var obj = Svc<IOrgObjectService>();
            // The text filter "Pick" must yield exactly the one post type created here.
            Assert.Equal(new[] { post }, obj.GetPostTypelist("Pick").Select(p => p.Id));
            Assert.Equal(post, obj.GetPostById(post).Id);
            Assert.Equal(post, obj.GetPostByCode("PP").Id);
            Assert.Contains(obj.GetInChargeTypeList(), x => x.Id == charge);
        }
    }
}
