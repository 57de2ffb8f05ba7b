/*
 * Builds the navigation menu tree for one section and serves the paged ledger queries. Menu picks
 * the modules the current account may see, then hands types and modules to GetModule. GetModule
 * nests them recursively under each type's id. A module coded "Business" is replaced, through
 * GetBussiness, by a project-to-section subtree. The three list methods share one pattern: filter
 * a ledger view by xmId, match bdId against the column chosen by company type, apply optional
 * code/name filters, count, page ordered by projectLC, then map rows. State is the _ctx context
 * inherited from BaseDAL plus the session account read per call.
 */
using TaldaFen.IDAL;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using TaldaFen.Common;
using System.Linq.Expressions;

namespace TaldaFen.DAL
{
	/// <summary>
	/// Every query goes through the inherited _ctx, and the menu methods read the account from
	/// SessionHelper on each call, so results depend on the current session.
	/// </summary>
	public class Business : BaseDAL, IBusiness
	{
		/// <summary>
		/// 获取模块树
		/// </summary>
		/// <param name="typeList">带类型父节点的模块列表</param>
		/// <param name="moduleList">模块列表</param>
		/// <param name="typeId">类型父节点的ID</param>
		/// <returns></returns>
		private List<MenuViewModel> GetModule(List<MenuViewModel> typeList, List<MenuViewModel> moduleList, string typeId)
		{
			// Builds one level of the tree: child types whose type equals typeId come first, then
			// modules whose type equals typeId, each group kept in its input list order.
			List<MenuViewModel> result = new List<MenuViewModel>();

			//筛选出符合条件的类型
			List<MenuViewModel> childType = typeList.Where(t => t.type == typeId).ToList();
			// Types nest by pointing type at a parent's code, so each matching type recurses with
			// its own code as the new parent id.
			if (childType.Count > 0)
			{
				foreach (MenuViewModel item in childType)
				{
					List<MenuViewModel> childTypeModule = GetModule(typeList, moduleList, item.code);
					// A type with no modules anywhere beneath it is dropped, so empty branches
					// never reach the menu. For example, a type whose only descendants are other
					// empty types yields nothing.
					if (childTypeModule.Count > 0)
					{
						result.Add(new MenuViewModel
						{
							type = typeId,
							code = item.code,
							name = item.name,
							child = childTypeModule,
							url = string.Empty
						});
					}
				}
			}

			//筛选最小的模块
			List<MenuViewModel> subModules = moduleList.Where(t => t.type == typeId).ToList();
			// Modules are leaves here: they are matched on type but never recursed into.
			if (subModules.Count > 0)
			{
				foreach (MenuViewModel item in subModules)
				{
					// A "Business" placeholder does not appear itself. Its place is taken by the
					// project nodes GetBussiness returns, which may be none.
					if (item.code.Equals("Business"))
					{
						List<MenuViewModel> children = GetBussiness(item, typeId);
                        if (children.Count > 0)
                        {
                            result.AddRange(children);
                        }
                    }
                    else
                    {
                        result.Add(new MenuViewModel
                        {
                            type = typeId,
                            code = item.code,
                            name = item.name,
                            url = item.url
                        });
                    }
				}
			}

			// An empty list means neither a non-empty child type nor a module matched typeId.
			return result;
		}
		/// <summary>
		/// Turns a "Business" module into project nodes at typeId, each holding its sections as
		/// leaves that carry the module's url. Projects act as the type list and sections as the
		/// module list, so GetModule prunes projects without visible sections. Example: P1 with
		/// sections S1 and S2, and P2 with none, gives [P1{S1, S2}].
		/// </summary>
		private List<MenuViewModel> GetBussiness(MenuViewModel module, string typeId)
		{
			// Assumes a session exists; its isLimit, comId, isMaster and accountId decide which
			// sections are loaded.
			AccountSession user = SessionHelper.GetAccountSession();
            List<MenuViewModel> projects = new List<MenuViewModel>();
			List<MenuViewModel> sections = new List<MenuViewModel>();
			//项目
			projects = _ctx.rstb_XMProject.Select(t => new MenuViewModel
			{
				type = typeId,
				code = t.projectXMId.ToString(),
				name = t.projectXMShortName
			}).ToList();
			//标段
			if(!user.isLimit || user.comId == Guid.Empty)
			{
				// Unrestricted accounts, or limited ones with no company, see every section whose
				// bdTypeCode equals ComTypeTag.检测. Each section's type is its xmId, which hangs it
				// under the project whose code is that id.
				sections = _ctx.rstb_BDProject.Where(t => t.bdTypeCode == ComTypeTag.检测).OrderBy(t => t.bdCode).Select(t => new MenuViewModel
				{
					type = t.xmId.ToString(),
					code = t.bdId.ToString(),
                    name = t.bdCode,
                    url = module.url,
				    child = null
				}).ToList();
            }
            else
			{
				var source = _ctx.rsview_XMPersonBD.Where(t => t.comId == user.comId);
				// Master accounts of a limited company see all of that company's sections; other
				// accounts see only the sections linked to their own accountId.
				if(user.isMaster){
					sections = _ctx.rsview_XMComBD.Where(t => t.comId == user.comId).OrderBy(t => t.bdCode).Select(t => new MenuViewModel
                    {
						type = t.xmId.ToString(),
						code = t.bdId.ToString(),
                        name = t.bdCode,
                        url = module.url,
                        child = null
					}).ToList();
				}
                else
				{
					sections = _ctx.rsview_XMPersonBD.Where(t => t.comId == user.comId && t.personId == user.accountId).OrderBy(t => t.bdCode).Select(t => new MenuViewModel
					{
						type = t.xmId.ToString(),
						code = t.bdId.ToString(),
						name = t.bdCode,
                        url = module.url,
                        child = null
					}).ToList();
				}
			}
			// Projects are all loaded with type typeId, so GetModule treats them as direct
			// children and attaches sections by xmId.
			return GetModule(projects, sections, typeId);
		}
		/// <summary>
		/// Returns an empty list early when the section has no build type, or when the project
		/// (xmId) defines no test modes for it. Otherwise it returns the module types under the
		/// fixed root that hold at least one permitted module.
		/// </summary>
		public List<MenuViewModel> Menu(Guid xmId, Guid projectId)
		{
			//1根据标段获取工法 
			//2.根据类型获取项目类型
			//3.根据项目类型获取菜单
			//4.去除非本标段工法的菜单
			string buildTypeCode = _ctx.rstb_Project.Where(t => t.projectId == projectId).Select(t => t.buildTypeCode).FirstOrDefault();
			if (string.IsNullOrEmpty(buildTypeCode))
				return new List<MenuViewModel>();
			// Distinct test mode codes are matched below against the first two characters of each
			// module code.
			List<string> testMode = _ctx.rstb_XMBuildTestQuotaMode.Where(t => t.xmId == xmId && t.BuildTypeCode == buildTypeCode).Select(t => t.TestModeCode).Distinct().ToList();
			if (testMode.Count == 0)
				return new List<MenuViewModel>();
            AccountSession user = SessionHelper.GetAccountSession();

            List<MenuViewModel> moduleTypes = new List<MenuViewModel>();
			List<MenuViewModel> modules = new List<MenuViewModel>();
			// Only module types whose parent is this fixed id are loaded, so the menu has one
			// level of types directly under the root.
			Guid moduleTypeParentId = new Guid("11111111-1111-1111-1111-111111111111");
			//获取类型
			moduleTypes = _ctx.rstb_sysModuleType.Where(t => t.moduleTypeParentId == moduleTypeParentId).OrderBy(t => t.moduleTypeParentId).ThenBy(t => t.moduleTypeOrder).Select(t => new MenuViewModel
            {
                type = t.moduleTypeParentId.ToString(),
                code = t.moduleTypeId.ToString(),
                name = t.moduleTypeName,
                url = null,
                child = null
            }).ToList();
            //获取模块   是否可用   属于本工法的检测方式，以及本工法的计划、结果、计划台账
            if (!user.isLimit)
            {
				// For unrestricted accounts, a module qualifies when it is a menu item, is
				// enabled, and either starts with a listed test mode or is one of the three
				// per-build-type modules. For buildTypeCode "X" those are "XPlan", "XResult" and
				// "XPlanLedger".
				modules = _ctx.rstb_sysModule.Where(t => t.isMenu == 1 && t.isEnable == 1 && (testMode.Contains(t.moduleCode.Substring(0, 2)) || t.moduleCode == $"{buildTypeCode}Plan" || t.moduleCode == $"{buildTypeCode}Result" || t.moduleCode == $"{buildTypeCode}PlanLedger")).OrderBy(t => t.moduleTypeId).ThenBy(t => t.moduleOrder).Select(t => new MenuViewModel
                {
                    type = t.moduleTypeId.ToString(),
                    code = t.moduleCode,
                    name = t.moduleName,
                    url = t.moduleUrl
                }).ToList();
            }
            else
			{
				// Stays Guid.Empty when a master account has no roles, when comType matches no
				// case, or when FirstOrDefault finds no row. The role menu query then runs with an
				// empty role id.
				Guid roleId = Guid.Empty;
				if (user.isMaster)
				{
					// Master accounts use only the first of their roles.
					roleId = user.roleId.Length == 0 ? Guid.Empty : user.roleId[0];
				}
                else
				{
					// The role comes from the project view for the account's company type, matched
					// on projectId and accountId. The match is case-insensitive because comType is
					// upper-cased first.
					switch (user.comType.ToUpper())
					{
						case "SG":
                            roleId = _ctx.rsview_XMPersonSgbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
							break;
						case "SJ":
                            roleId = _ctx.rsview_XMPersonSjbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
							break;
						case "JS":
                            roleId = _ctx.rsview_XMPersonJsbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
							break;
						case "JC":
                            roleId = _ctx.rsview_XMPersonJcbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
							break;
						case "JD":
                            roleId = _ctx.rsview_XMPersonJdbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
							break;
						case "JL":
                            roleId = _ctx.rsview_XMPersonJlbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
							break;
						case "ZX":
                            roleId = _ctx.rsview_XMPersonZxbProject.Where(t => t.projectId == projectId && t.personId == user.accountId).Select(t => t.roleId).FirstOrDefault();
							break;
					}
                }
				
                // For restricted accounts the same code filter is applied to the role's menu view
                // instead of the module table.
                modules = _ctx.rsview_sysRoleMenu.Where(t => t.roleId == roleId && (testMode.Contains(t.moduleCode.Substring(0, 2)) || t.moduleCode == $"{buildTypeCode}Plan" || t.moduleCode == $"{buildTypeCode}Result" || t.moduleCode == $"{buildTypeCode}PlanLedger")).OrderBy(t => t.moduleTypeId).ThenBy(t => t.moduleOrder).Select(t => new MenuViewModel
                {
                    type = t.moduleTypeId.ToString(),
                    code = t.moduleCode,
                    name = t.moduleName,
                    url = t.moduleUrl
                }).ToList();
            }

            // The root id string must match the type value that was set on moduleTypes items, or GetModule
            // finds no top-level types.
            return GetModule(moduleTypes, modules, moduleTypeParentId.ToString());
        }
        #region 查询
        /// <summary>
        ///  查询-台账
        /// </summary>
        /// <returns></returns>
        public List<TBusinessQueryViewModel> TListByPage(BusinessQueryParamModel param,string comType, out int total)
		{
            // All three list methods return only the current page and report the unpaged match
            // count through total.
            var source = _ctx.rsview_TProjectLedger.Where(t => t.xmId == param.xmId);
            // Selects which section column must equal param.bdId by company type. Any unlisted
            // comType falls back to the SG column.
            switch (comType.ToUpper())
            {
                case "SG":
                    source = source.Where(t => t.SgbId == param.bdId);
                    break;
                case "SJ":
                    source = source.Where(t => t.SjbId == param.bdId);
                    break;
                case "JS":
                    source = source.Where(t => t.JsbId == param.bdId);
                    break;
                case "JC":
                    source = source.Where(t => t.JcbId == param.bdId);
                    break;
                case "JD":
                    source = source.Where(t => t.JdbId == param.bdId);
                    break;
                case "JL":
                    source = source.Where(t => t.JlbId == param.bdId);
                    break;
                case "ZX":
                    source = source.Where(t => t.ZxbId == param.bdId);
                    break;
                default:
                    source = source.Where(t => t.SgbId == param.bdId);
                    break;
            }
            // Code and name filters are substring matches and are skipped when blank or
            // whitespace.
            if (!String.IsNullOrWhiteSpace(param.projectCode))
            {
                source = source.Where(t => t.projectCode.Contains(param.projectCode));
            }
            if (!String.IsNullOrWhiteSpace(param.projectName))
            {
                source = source.Where(t => t.projectName.Contains(param.projectName));
            }
            // total is counted before paging, so it reflects every filtered row, not just the page
            // returned.
            total = source.Count();
            List<TBusinessQueryViewModel> result = new List<TBusinessQueryViewModel>();
            // When nothing matches, the paging query is skipped and an empty list is returned.
            if (total > 0)
            {
                // pageIndex is 1-based. With pageSize 20 and pageIndex 3, rows 41–60 by projectLC
                // are taken; pageIndex 0 would give a negative skip.
                List<rsview_TProjectLedger> lists = source.OrderBy(t => t.projectLC).Skip(param.pageSize * (param.pageIndex - 1)).Take(param.pageSize).ToList();
                foreach (var item in lists)
                {
                    // Mileage divides by 1000 and formats with a literal '+' after the third
                    // integer digit, each end prefixed by projectLCFlag. For example, 1234567
                    // becomes 1234.567 and prints as "001+234.567". A null end falls back to the
                    // start, and null counts become 0.
                    result.Add(new TBusinessQueryViewModel
                    {
                        projectId = item.projectId,
                        projectCode = item.projectCode,
                        projectName = item.projectName,
                        mileage = $"{item.projectLCFlag}{(item.projectLC / 1000f):000+000.###}-{item.projectLCFlag}{((item.projectEndLC ?? item.projectLC) / 1000f):000+000.###}",
                        drawNo = item.projectDrawNo,
                        sgb = item.SgbCode,
                        jlb = item.JlbCode,
                        jcb = item.JcbCode,
                        ks = item.ks,
                        ys = item.ys,
                        kx = item.kx,
                        ed = item.ed,
                        ev = item.ev,
                        xm = item.xm,
                        ksed = item.ksed ?? 0,
                        ysed = item.ysed ?? 0,
                        kxed = item.kxed ?? 0,
                        eded = item.eded ?? 0,
                        eved = item.eved ?? 0,
                        xmed = item.xmed ?? 0,
                        ksuq = item.ksuq ?? 0,
                        kxuq = item.kxuq ?? 0,
                        eduq = item.eduq ?? 0,
                        evuq = item.evuq ?? 0,
                        xmuq = item.xmuq ?? 0,
                        ysuq = item.ysuq ?? 0
                    });
                }
            }
			return result;
        }
        /// <summary>
        ///  查询-路基
        /// </summary>
        /// <returns></returns>
        public List<QBusinessQueryViewModel> QListByPage(BusinessQueryParamModel param, string comType, out int total)
		{
            // Same filtering, counting and paging as TListByPage, applied to the Q ledger view.
            var source = _ctx.rsview_QProjectLedger.Where(t => t.xmId == param.xmId);
            // The section column is chosen the same way, with SG as the default.
            switch (comType.ToUpper())
            {
                case "SG":
                    source = source.Where(t => t.SgbId == param.bdId);
                    break;
                case "SJ":
                    source = source.Where(t => t.SjbId == param.bdId);
                    break;
                case "JS":
                    source = source.Where(t => t.JsbId == param.bdId);
                    break;
                case "JC":
                    source = source.Where(t => t.JcbId == param.bdId);
                    break;
                case "JD":
                    source = source.Where(t => t.JdbId == param.bdId);
                    break;
                case "JL":
                    source = source.Where(t => t.JlbId == param.bdId);
                    break;
                case "ZX":
                    source = source.Where(t => t.ZxbId == param.bdId);
                    break;
                default:
                    source = source.Where(t => t.SgbId == param.bdId);
                    break;
            }
            string queryString = string.Empty;
            if (!String.IsNullOrWhiteSpace(param.projectCode))
            {
                source = source.Where(t => t.projectCode.Contains(param.projectCode));
                queryString = $"?projectCode={param.projectCode}";
            }
            if (!String.IsNullOrWhiteSpace(param.projectName))
            {
                source = source.Where(t => t.projectName.Contains(param.projectName));
                queryString = $"{(queryString.Length == 0 ? "?" : "&")}projectName={param.projectName}";
            }
            // As above, total counts all filtered rows before paging.
            total = source.Count();
            List<QBusinessQueryViewModel> result = new List<QBusinessQueryViewModel>();
            if (total > 0)
            {
                // Ordered by projectLC, so pages follow chainage; the skip formula assumes
                // pageIndex starts at 1.
                List<rsview_QProjectLedger> lists = source.OrderBy(t => t.projectLC).Skip(param.pageSize * (param.pageIndex - 1)).Take(param.pageSize).ToList();
                foreach (var item in lists)
                {
                    // projectLC uses the same "000+000.###" chainage format but shows only the
                    // start point. Length is divided by 1000, and oth, zxed, zxExt and zxExted are
                    // fixed at zero rather than read from the row.
                    result.Add(new QBusinessQueryViewModel
                    {
                        projectId = item.projectId,
                        projectCode = item.projectCode,
                        projectName = item.projectName,
                        projectLC = $"{item.projectLCFlag}{item.projectLC / 1000f:000+000.###}",
                        drawNo = item.projectDrawNo,
                        jcb = item.JcbCode,
                        sgb = item.SgbCode,
                        length = item.projectLength / 1000f,
                        jlb = item.JlbCode,
                        jz = item.jz,
                        dy = item.dy,
                        gy = item.gy,
                        sc = item.sc,
                        zx = item.zx,
                        dyed = item.dyed,
                        gyed = item.gyed,
                        gyuq = item.gyuq,
                        I = item.i,
                        II = item.ii,
                        III = item.iii,
                        IV = item.iv,
                        jzed = item.jzed,
                        jzuq = item.jzuq,
                        sced = item.sbed,
                        oth = 0,
                        zxed = 0,
                        zxExt = 0,
                        zxExted = 0,
                    });
                }
            }
            return result;
        }
        /// <summary>
        ///  查询-源管
        /// </summary>
        /// <returns></returns>
        public List<DProjectLedger> DListByPage(BusinessQueryParamModel param, string comType, out int total)
		{
            // Same pipeline once more over the D ledger view, this time returning DProjectLedger
            // objects directly.
            var source = _ctx.rsview_DProjectLedger.Where(t => t.xmId == param.xmId);
            switch (comType.ToUpper())
            {
                case "SG":
                    source = source.Where(t => t.SgbId == param.bdId);
                    break;
                case "SJ":
                    source = source.Where(t => t.SjbId == param.bdId);
                    break;
                case "JS":
                    source = source.Where(t => t.JsbId == param.bdId);
                    break;
                case "JC":
                    source = source.Where(t => t.JcbId == param.bdId);
                    break;
                case "JD":
                    source = source.Where(t => t.JdbId == param.bdId);
                    break;
                case "JL":
                    source = source.Where(t => t.JlbId == param.bdId);
                    break;
                case "ZX":
                    source = source.Where(t => t.ZxbId == param.bdId);
                    break;
                default:
                    source = source.Where(t => t.SgbId == param.bdId);
                    break;
            }
            string queryString = string.Empty;
            if (!String.IsNullOrWhiteSpace(param.projectCode))
            {
                source = source.Where(t => t.projectCode.Contains(param.projectCode));
                queryString = $"?projectCode={param.projectCode}";
            }
            if (!String.IsNullOrWhiteSpace(param.projectName))
            {
                source = source.Where(t => t.projectName.Contains(param.projectName));
                queryString = $"{(queryString.Length == 0 ? "?" : "&")}projectName={param.projectName}";
            }
            total = source.Count();
            // Stays empty when total is zero.
            List<DProjectLedger> result = new List<DProjectLedger>();
            if (total > 0)
            {
                // Ordered and paged exactly as in the other two list methods.
                List<rsview_DProjectLedger> lists = source.OrderBy(t => t.projectLC).Skip(param.pageSize * (param.pageIndex - 1)).Take(param.pageSize).ToList();
                foreach (var item in lists)
                {
                    // qqlc is a start–end chainage range whose end falls back to the start when
                    // projectEndLC is null. zxExt is divided by 1000, and oth, zxed and zxExted
                    // are set to zero.
                    result.Add(new DProjectLedger
                    {
                        projectId = item.projectId,
                        projectCode = item.projectCode,
                        projectName = item.projectName,
                        qqlc = $"{item.projectLCFlag}{item.projectLC / 1000f:000+000.###}-{item.projectLCFlag}{((item.projectEndLC ?? item.projectLC) / 1000f):000+000.###}",
                        drawNo = item.projectDrawNo,
                        sgbCode = item.SgbCode,
                        jcbCode = item.JcbCode,
                        jlbCode = item.JlbCode,
                        dz = item.dz,
                        dy = item.dy,
                        fh = item.fh,
                        zx = item.zx,
                        zxExt = item.zxExt / 1000f,
                        dyed = item.dyed,
                        dzed = item.dzed,
                        dzuq = item.dzuq,
                        fhed = item.fhed,
                        fhuq = item.fhuq,
                        I = item.i,
                        II = item.ii,
                        III = item.iii,
                        IV = item.iv,
                        oth = 0,
                        zxed = 0,
                        zxExted = 0,
                        bzxs = item.bzxs,
                        pileDiameter = item.pileDiameter,
                        pileLength = item.pileLength,
                        pileSpacing = item.pileSpacing,
                        pileType = item.pileType,
                        total = item.total
                    });
                }
            }
			return result;
        }
        #endregion
    }
}
