/*
 * Builds the startup data for the web client: lookup dictionaries by code, and the navigation menu
 * tree for the signed-in account. Setting turns each requested cached app dictionary into a list
 * of code/name rows, with a fileExt column for doctype codes. Main loads module types and the
 * modules the account may see, then GetModule nests them recursively from the root Guid.Empty.
 * GetModule hands any module coded "Business" to GetBussiness, which builds project and section
 * entries and runs them back through GetModule. Both endpoints catch every exception and return it
 * as a SystemError payload inside a 200 OK result.
 */
using RsLib;
using TaldaFen.Common;
using TaldaFen.DAL;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;


namespace TaldaFen.Controllers.Sys {
    [RoutePrefix("api/v1/Initialize")]
    public class InitializeController : BaseApiController {
        /// <summary>
        /// 应用设置
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("{codes}/Setting")]
        public IHttpActionResult Setting(string codes) {
            // Any failure below lands in the catch and becomes a SystemError response. This
            // includes a code repeated in the list, because Dictionary.Add throws on a duplicate
            // key, and a key that is missing from the FileExt dictionary.
            try {
               Dictionary<string, List<Dictionary<string, string>>> appSetting = new Dictionary<string, List<Dictionary<string, string>>>();

                // Codes are split on commas only, with no trimming, so "a, b" looks up "a" and "
                // b".
                var codeList = codes.Split(',');
                foreach (var code in codeList) {
                    var codeContent = new List<Dictionary<string, string>>();
                    // The test needs "doctype" to start after the first character. "fileDocType"
                    // gives index 4 and turns the extension column on, while a code that is
                    // exactly "DocType" gives 0 and leaves it off.
                    var isShowExt = code.ToLower().LastIndexOf("doctype") > 0;
                    var codeDict = TaldaFen.Common.CacheHelper.GetAppDict(code);
                    var codeDictFileExt = new Dictionary<string, string>();
                    if (isShowExt) {
                        // Fetched only for doctype codes and read with the same keys as codeDict,
                        // so every key in codeDict must also exist here.
                        codeDictFileExt = TaldaFen.Common.CacheHelper.GetAppDict(code + "FileExt");
                    }
                    // A missing dictionary still adds an entry for that code, holding an empty
                    // list.
                    if (codeDict != null) {
                        foreach (var key in codeDict.Keys) {
                            var keyValueTemp = new Dictionary<string, string>();
                            keyValueTemp.Add("code", key);
                            keyValueTemp.Add("name", codeDict[key]);
                            if (isShowExt) {
                                keyValueTemp.Add("fileExt", codeDictFileExt[key]);
                            }
                            codeContent.Add(keyValueTemp);
                        }
                    }
                    appSetting.Add(code, codeContent);
                }

                return Ok(ResponseHelper.OkData(appSetting));
            } catch (Exception ex) {
                return Ok(ResponseHelper.SystemError("Initialize.Setting", ex.Message));
            }
        }
        /// <summary>
        /// 主页面菜单
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("main")]
        public IHttpActionResult Main() {
            try {
                //获取登录帐号的用户权限
                AccountSession user = SessionHelper.GetAccountSession();

                List<MenuViewModel> typeList = new List<MenuViewModel>();
                List<MenuViewModel> moduleList = new List<MenuViewModel>();
                using (var db = new RailwayDbDataContext()) {
                    // Types are sorted by parent, then by order, so siblings keep their display
                    // order when GetModule filters them. The type field holds the parent id so
                    // that it can be matched against typeId during nesting.
                    typeList = (from t in db.rstb_sysModuleType
                                orderby t.moduleTypeParentId, t.moduleTypeOrder
                                select new MenuViewModel {
                                    type = t.moduleTypeParentId.ToString(),
                                    code = t.moduleTypeId.ToString(),
                                    name = t.moduleTypeName
                                }).ToList();

                    // Unrestricted accounts get every enabled menu module. Restricted accounts get
                    // only the role-menu view rows whose roleId is among the account's roles.
                    if (!user.isLimit) {
                        moduleList = (from t in db.rstb_sysModule
                                      where t.isMenu == 1 && t.isEnable == 1
                                      orderby t.moduleTypeId, t.moduleOrder
                                      select new MenuViewModel {
                                          type = t.moduleTypeId.ToString(),
                                          code = t.moduleCode,
                                          name = t.moduleName,
                                          url = t.moduleUrl
                                      }).ToList();
                    } else {
                        moduleList = (from t in db.rsview_sysRoleMenu
                                      where user.roleId.Contains(t.roleId)
                                      orderby t.moduleTypeId, t.moduleOrder
                                      select new MenuViewModel {
                                          type = t.moduleTypeId.ToString(),
                                          code = t.moduleCode,
                                          name = t.moduleName,
                                          url = t.moduleUrl
                                      }).ToList();
                    }
                }

                // Guid.Empty.ToString() is the parent id of top-level types and modules, so the
                // tree is built downward from that root.
                var module = GetModule(typeList, moduleList, Guid.Empty.ToString());

                var jsonModel = new Dictionary<string, object>();
                jsonModel.Add("system", module);

                // Only these four session fields are sent to the client.
                var userModel = new {
                    accountId = user.accountId,
                    accountName = user.accountName,
                    comType = user.comType,
                    comName = user.comName
                };
                jsonModel.Add("user", userModel);

                return Ok(ResponseHelper.OkData(jsonModel));
            } catch (Exception ex) {
                return Ok(ResponseHelper.SystemError("Initialize.Main", ex.Message));;
            }
        }
        /// <summary>
        /// Returns the menu nodes whose parent is typeId. Child types come first, and each is kept
        /// only if it ends up with at least one descendant; the modules directly under typeId
        /// follow. The type field acts as a parent link, so the type tree must be acyclic for the
        /// recursion to end. Example: type A under the root with module M under A yields one root
        /// node A whose child list holds M, while a type B with no modules is omitted.
        /// </summary>
        public static List<MenuViewModel> GetModule(List<MenuViewModel> typeList, List<MenuViewModel> moduleList, string typeId) {
            List<MenuViewModel> menuList = new List<MenuViewModel>();

            List<MenuViewModel> types = typeList.Where(t => t.type == typeId).ToList();
            if (types.Count > 0) {
                foreach (var subType in types) {                    
                    var subModule = new List<MenuViewModel>();
                    subModule = GetModule(typeList, moduleList, subType.code);

                    if (subModule.Count > 0) {
                        menuList.Add(new MenuViewModel {
                            type = typeId,
                            code = subType.code,
                            name = subType.name,
                            child = subModule,
                            url = string.Empty
                        });
                    }
                }
            }

            var modules = moduleList.Where(t => t.type == typeId).ToList();
            if (modules.Count > 0) {
                foreach (var subMod in modules) {
                    // The "Business" module is not added itself. It is replaced by the project
                    // nodes GetBussiness builds, added flat at this level.
                    if (subMod.code.Equals("Business")) {
                        var subModule = GetBussiness(subMod, typeId);
                        if (subModule.Count > 0) {
                            menuList.AddRange(subModule);
                        }
                    } else {
                        menuList.Add(new MenuViewModel {
                            type = typeId,
                            code = subMod.code,
                            name = subMod.name,
                            url = subMod.url
                        });
                    }
                }
            }

            return menuList;
        }
        /// <summary>
        /// Builds project nodes under typeId, each holding the sections the account may open, all
        /// pointing to this module's url. Projects form the type list and sections the module list,
        /// with each section's type set to its project id. GetModule(bdType, bdModuel, typeId) then
        /// groups sections under their project and drops projects that have none. Each call
        /// re-reads the session and opens its own data context.
        /// </summary>
        public static List<MenuViewModel> GetBussiness(MenuViewModel module, string typeId) {
            AccountSession user = SessionHelper.GetAccountSession();

            List<MenuViewModel> bdType = new List<MenuViewModel>();
            List<MenuViewModel> bdModuel = new List<MenuViewModel>();

            // Every query ends in ToList inside this block, because the context is disposed when
            // it closes.
            using (var db = new RailwayDbDataContext()) {
                bdType = (from t in db.rstb_XMProject
                          select new MenuViewModel {
                              type = typeId,
                              code = t.projectXMId.ToString(),
                              name = t.projectXMShortName
                          }).ToList();

                // Unrestricted accounts and accounts with no company get every section whose type
                // code is ComTypeTag.检测. Master accounts get their company's sections, and others
                // get only the sections where they are listed as a person for their company.
                if (!user.isLimit || user.comId == Guid.Empty) {
                    bdModuel = (from t in db.rstb_BDProject
                                where t.bdTypeCode == ComTypeTag.检测
                                orderby t.bdCode
                                select new MenuViewModel {
                                    type = t.xmId.ToString(),
                                    code = t.bdId.ToString(),
                                    name = t.bdCode,
                                    url = module.url,
                                    child = null
                                }).ToList();
                } else {
                    // This query is deferred and runs only in the non-master branch.
                    var bdProject = from t in db.rsview_XMPersonBD
                                    where t.comId == user.comId
                                    select t;
                    if (user.isMaster) {
                        bdModuel = (from t in db.rsview_XMComBD
                                    where t.comId == user.comId
                                    orderby t.bdCode
                                    select new MenuViewModel {
                                        type = t.xmId.ToString(),
                                        code = t.bdId.ToString(),
                                        name = t.bdCode,
                                        url = module.url,
                                        child = null
                                    }).ToList();
                    } else {
                        bdModuel = (from t in bdProject
                                    where t.comId == user.comId && t.personId == user.accountId
                                    orderby t.bdCode
                                    select new MenuViewModel {
                                        type = t.xmId.ToString(),
                                        code = t.bdId.ToString(),
                                        name = t.bdCode,
                                        url = module.url,
                                        child = null
                                    }).ToList();
                    }
                }
            }

            List<MenuViewModel> menuList = GetModule(bdType, bdModuel, typeId);

            return menuList;
        }
    }
}
