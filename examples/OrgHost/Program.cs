/*
 * Runs a one-shot demonstration of the org services. It creates the schema of the "default" data
 * source, sets the session user and registers the data exchange receivers. It then builds a head
 * office, a Sales dept and a post under it, places a new user on that post, and adds a role group
 * with one role. Finally it prints what the services read back. Every name and code carries the
 * same time stamp, so runs at different times of day do not repeat codes.
 */
using System;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Common.Context;
using VALRELIO.Runtime.DataService;

namespace OrgHost
{
    /// <summary>Plays the host's part: data source, schema, session user, then a short scenario over the product's services.</summary>
    internal static class Program
    {
        private static int Main()
        {
            // The message is printed only when CreateSchema returns true; the run goes on either
            // way.
            if (GSqlDataAccessFactory.CreateSchema("default"))
                Console.WriteLine("schema created");
            // Set ahead of every service call below, with user "1" as the session user.
            DataContextManager.SessionContext = new SessionContext { UserID = "1" };
            VALRELIO.Org.Biz.Tex.Services.TexDataExchangeReceivers.Register();

            IDeptService deptService = ServiceFactory.GetService<IDeptService>();
            IUserRelService userRelService = ServiceFactory.GetService<IUserRelService>();
            // For example, at 14:05:09.123 this gives "140509123", so the root code is
            // "HQ140509123".
            string run = DateTime.Now.ToString("HHmmssfff");

            Dept root = deptService.CreateDeptRoot(new Dept { Name = "Head office " + run, Code = "HQ" + run, DeptGroup = new DeptGroup() });
            // Both parent ids take the DeptId of the root created just above, so the root must
            // exist before any child is added.
            Dept dept = deptService.AddChildDept(new Dept { Name = "Sales", Code = "S" + run, ParentNodeId = root.DeptId, ParentDeptId = root.DeptId, NodeType = DeptNodeType.Common });
            // The post is a dept node of type Position under Sales; its DeptId becomes the PostId
            // of the user relation, as a string.
            Dept post = deptService.AddChildDept(new Dept { Name = "Sales manager", Code = "SM" + run, ParentNodeId = dept.DeptId, ParentDeptId = dept.DeptId, NodeType = DeptNodeType.Position });

            User user = new User { Name = "Li Lei", Code = "lilei" + run, Dept = dept };
            // The user and the relation are passed together, with CreateType.CreateNewUser cast to
            // int as the create mode.
            QueryUser placed = userRelService.AddUserRel(new UserRel { User = user, Dept = dept, PostId = post.DeptId.ToString() }, (int)CreateType.CreateNewUser);

            RoleGroup group = ServiceFactory.GetService<IRoleGroupService>().AddRoleGroup(new RoleGroup { Name = "Roles " + run, Code = "RG" + run });
            Role role = ServiceFactory.GetService<IRoleService>().CreateRole(new Role { Name = "Sales staff " + run, Code = "R" + run, RoleGroup = group });

            Console.WriteLine("tree under " + root.FullDeptName + ":");
            // Prints each node the service returns under the root, with its type name and id.
            foreach (Dept d in deptService.GetChildDepts(root.DeptId, true, true, true))
                Console.WriteLine("  " + d.FullDeptName + " (" + d.NodeType.Name + ", id " + d.DeptId + ")");
            Console.WriteLine("users of " + dept.Name + ":");
            // Only the Entities of the returned page are printed.
            foreach (QueryUser u in userRelService.GetQueryUserByDeptIdPage(dept.DeptId, 20, 0, true, 0, true).Entities)
                Console.WriteLine("  " + u.UserName + " (" + u.UserCode + ") in " + u.FullDeptName + ", user id " + u.UserId);
            Console.WriteLine("placed user " + placed.UserName + "; role " + role.Name + " (id " + role.RoleId + ") in group " + group.Name);
            // No call is caught, so a failure ends the run with an exception before this return.
            return 0;
        }
    }
}
