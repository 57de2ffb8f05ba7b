/*
 * Data access for projects of build type "T": it pages and filters a project view, reads one
 * project's details, and inserts, updates and deletes a project as a pair of rows. The pair is a
 * general project row and a T row holding six indicator values, both keyed by the same projectId.
 * Insert and Update share one flow: look up the parent project's code, build the project code from
 * it, reject duplicate names or codes, then resolve each of seven section ids to its section code
 * through bdCodeBybdId. Every validation runs before the first SubmitChanges. Update also returns
 * change records for the fields it finds changed.
 */
using TaldaFen.Common;
using TaldaFen.IDAL;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TaldaFen.DAL
{
    /// <summary>
    /// Implements ITProject over the data context _ctx, which is not declared here and comes from
    /// BaseDAL.
    /// </summary>
    public class TProject : BaseDAL, ITProject
    {
        /// <summary>
        /// Build-type code written into each project row this class creates, and placed right after
        /// the parent project code in the generated project code.
        /// </summary>
        private static readonly string buildTypeCode = "T";
        /// <summary>
        /// Stored next to buildTypeCode on inserted rows; Update never touches either value.
        /// </summary>
        private static readonly string buildTypeName = "填料压实质量";

        /// <summary>
        /// 根据bdId 在list 中过滤出 标段编码
        /// </summary>
        /// <param name="list"></param>
        /// <param name="comTypeCode"></param>
        /// <param name="bdId"></param>
        /// <returns></returns>
        private String bdCodeBybdId(List<ValueNameParentViewModel> list, String comTypeCode, Guid? bdId)
        {
            // Returns null when no id was given, the section code of the first entry matching both
            // type code and id, and String.Empty when nothing matches. Callers test only for
            // String.Empty, so an unset id passes their checks and that section's code is stored
            // as null.
            if (!bdId.HasValue)
                return null;

            // Both sides are upper-cased so the match doesn't depend on letter case; Guid.ToString
            // gives lowercase hex, while the id text in the list comes from the database query.
            comTypeCode = comTypeCode.ToUpper();

            String str_bdId = bdId.ToString().ToUpper();

            // Linear scan over the whole section list of the parent; if duplicates exist, the
            // first matching entry wins.
            foreach (var item in list)
            {
                if (item.pId.ToUpper().Equals(comTypeCode) && item.id.ToUpper().Equals(str_bdId))
                {
                    return item.name;
                }
            }

            // Empty string, not null, marks "id given but not found", which is what the callers
            // reject.
            return String.Empty;
        }



        /// <summary>
        /// 分页查找
        /// </summary>
        /// <param name="param"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public List<TProjectQueryViewModel> ListByPage(ProjectQueryParamModel param, out int total)
        {
            // Only projects of the requested parent (xmId) are listed; the two optional filters
            // below narrow the list by substring.
            var query = _ctx.rsview_TProject
                .Where(t => t.xmId == param.xmId);

            // Blank or whitespace-only filters are skipped, so an empty search returns every
            // project of the parent.
            if (!string.IsNullOrWhiteSpace(param.projectCode))
            {
                query = query.Where(t => t.projectCode.Contains(param.projectCode));
            }

            if (!string.IsNullOrWhiteSpace(param.projectName))
            {
                query = query.Where(t => t.projectName.Contains(param.projectName));
            }

            // total counts all filtered rows before paging so the caller can compute page counts;
            // when it is zero the page query is skipped and an empty list is returned.
            total = query.Count();

            var list = new List<TProjectQueryViewModel>();
            if (total > 0)
            {
                // pageIndex is 1-based: pageSize 20 and pageIndex 3 skip 40 rows and take rows 41
                // to 60, ordered by projectCode so page contents are stable. The projection limits
                // the columns fetched, and the string formatting runs in memory after ToList.
                var result = query.OrderBy(t => t.projectCode)
                    .Skip(param.pageSize * (param.pageIndex - 1))
                    .Take(param.pageSize)
                    .Select(t => new
                    {
                        t.projectId,
                        t.projectName,
                        drawNo = t.projectDrawNo,
                        sgb = t.SgbCode,
                        t.projectLCFlag,
                        t.projectLC,
                        t.projectEndLC,
                        t.projectLength,
                        remark = t.projectRemark,
                        t.projectCode,
                        t.ed,
                        t.ev,
                        t.ks,
                        t.kx,
                        t.xm,
                        t.ys,
                        t.JcbCode,
                        t.JlbCode
                    })
                    .ToList();

                foreach (var item in result)
                {
                    // qqlc puts the mileage flag before both start and end, divides each by 1000
                    // and formats it with a literal '+' after three integer digits. For example,
                    // flag "K", start 1500 and end 2000000 give "K000+001.5-K002+000"; a null end
                    // is shown as zero. Null draw number, section code and remark become empty
                    // strings.
                    list.Add(new TProjectQueryViewModel()
                    {
                        projectId = item.projectId,
                        projectName = item.projectName,
                        drawNo = item.drawNo ?? "",
                        sgb = item.sgb ?? "",
                        qqlc = string.Format("{0}{1}-{0}{2}", item.projectLCFlag, (item.projectLC / 1000f).ToString("000+000.###"), ((item.projectEndLC ?? 0) / 1000f).ToString("000+000.###")),
                        length = item.projectLength / 1000f,
                        remark = item.remark ?? "",
                        projectCode = item.projectCode,
                        ed = item.ed,
                        ev = item.ev,
                        ks = item.ks,
                        kx = item.kx,
                        xm = item.xm,
                        ys = item.ys,
                        jcb = item.JcbCode,
                        jlb = item.JlbCode,
                    });
                }

            }

            return list;
        }


        /// <summary>
        /// 根据 projectId 获取工程信息
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public TProjectViewModel Info(Guid projectId)
        {
            // Reads one row of the same view by id; FirstOrDefault yields null for an unknown id,
            // which becomes CustomDataNullException.
            var query = _ctx.rsview_TProject
                .Where(t => t.projectId == projectId);
            var model = query
                .Select(t => new
                {
                    t.xmId,
                    t.projectXMName,
                    t.projectCode,
                    t.projectName,
                    t.projectLC,
                    t.projectLCFlag,
                    t.projectEndLC,
                    t.projectAddress,
                    t.bywCode,
                    t.bywName,
                    t.projectDrawNo,
                    t.ed,
                    t.ev,
                    t.ks,
                    t.kx,
                    t.xm,
                    t.ys,
                    t.SgbId,
                    t.SgbCode,
                    t.JsbId,
                    t.JsbCode,
                    t.JlbId,
                    t.JlbCode,
                    t.JcbId,
                    t.JcbCode,
                    t.JdbId,
                    t.JdbCode,
                    t.SjbId,
                    t.SjbCode,
                    t.ZxbId,
                    t.ZxbCode,
                    t.projectRemark,
                    t.createName,
                    t.createTime,
                })
                .FirstOrDefault();

            if (model == null)
            {
                throw new CustomDataNullException(string.Format("(projectId ={0})", projectId));
            }

            // lc and endlc use decimal division and a plain six-digit pattern, so 1500 gives
            // "000001.5", while qqlc repeats ListByPage's mileage text. Null section ids become
            // Guid.Empty and a null draw number or remark becomes an empty string; other values
            // pass through as read.
            return new TProjectViewModel()
            {
                xmId = model.xmId,
                xmName = model.projectXMName,
                projectCode = model.projectCode,
                projectName = model.projectName,
                lc = (model.projectLC / 1000m).ToString("000000.###"),
                lcFlag = model.projectLCFlag,
                endlc = ((model.projectEndLC ?? 0) / 1000m).ToString("000000.###"),
                qqlc = string.Format("{0}{1}-{0}{2}",
                model.projectLCFlag,
                (model.projectLC / 1000f).ToString("000+000.###"),
                ((model.projectEndLC ?? 0) / 1000f).ToString("000+000.###")),
                address = model.projectAddress,
                bywCode = model.bywCode,
                bywName = model.bywName,
                drawNo= model.projectDrawNo ?? "",
                ed = model.ed,
                ev = model.ev,
                ks = model.ks,
                kx = model.kx,
                xm = model.xm,
                ys = model.ys,
                remark = model.projectRemark ?? "",
                createName = model.createName,
                createTime = model.createTime,
                jcb = model.JcbId ?? Guid.Empty,
                jcbCode = model.JcbCode,
                jdb = model.JdbId ?? Guid.Empty,
                jdbCode = model.JdbCode,
                jsb = model.JsbId ?? Guid.Empty,
                jsbCode = model.JsbCode,
                jlb = model.JlbId ?? Guid.Empty,
                jlbCode = model.JlbCode,
                sgb = model.SgbId ?? Guid.Empty,
                sgbCode = model.SgbCode,
                sjb = model.SjbId ?? Guid.Empty,
                sjbCode = model.SjbCode,
                zxb = model.ZxbId ?? Guid.Empty,
                zxbCode = model.ZxbCode,
            };
        }


        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Guid Insert(TProjectBindingModel model)
        {

            // Single throws when the parent project doesn't exist or matches more than one row, so
            // the blank check below only catches an existing row whose code is blank.
            string projectXMCode = _ctx.rstb_XMProject
                .Where(t => t.projectXMId == model.xmId)
                .Select(t => t.projectXMCode)
                .Single();

            if (string.IsNullOrWhiteSpace(projectXMCode))
            {
                throw new CustomArgumentException("项目工程不存在或项目编码错误");
            }

            // Integer division keeps only whole thousands of the start mileage. Parent code "P01",
            // lc 12345 and bywCode "A" give "P01T000012A". Two projects that start within the same
            // thousand and share a bywCode therefore get the same code, and the next check rejects
            // the second.
            int lc = model.lc / 1000;
            string projectCode =
                string.Format("{0}{1}{2}{3}",
                projectXMCode, buildTypeCode, lc.ToString("000000"), model.bywCode);

            // The duplicate check covers all projects, not only this parent, and matches the
            // trimmed name or the generated code. model.projectName must be non-null because Trim
            // is called on it.
            int existence = _ctx.rstb_Project
                    .Where(t => t.projectName == model.projectName.Trim() || t.projectCode == projectCode)
                    .Select(t => t.projectId)
                    .Count();

            if (existence > 0)
                throw new CustomExistenceException("请检查工程名称、起始里程及备用位");

            // Loads every section of the parent as (type code, id text, section code) entries used
            // by all the lookups below; a parent with no sections is rejected outright.
            var bdlist = _ctx.rstb_BDProject
                .Where(t => t.xmId == model.xmId)
                .Select(t => new ValueNameParentViewModel()
                {
                    pId = t.bdTypeCode,
                    id = t.bdId.ToString(),
                    name = t.bdCode
                })
                .ToList();

            if (bdlist.Count == 0)
                throw new CustomDataNullException("项目工程缺少标段信息");

            // The seven lookups run in a fixed order, and the first type whose given id matches no
            // section of that type raises its exception. An unset id returns null and is accepted.
            string JsbCode = bdCodeBybdId(bdlist, ComTypeTag.建设, model.jsb);

            if (JsbCode == string.Empty)
                throw new CustomDataNullException("项目工程缺少建设标段信息");

            string SgbCode = bdCodeBybdId(bdlist, ComTypeTag.施工, model.sgb);
            if (SgbCode == string.Empty)
                throw new CustomDataNullException("项目工程缺少施工标段信息");

            string JcbCode = bdCodeBybdId(bdlist, ComTypeTag.检测, model.jcb);
            if (JcbCode == string.Empty)
                throw new CustomDataNullException("项目工程缺少检测标段信息");

            string JlbCode = bdCodeBybdId(bdlist, ComTypeTag.监理, model.jlb);
            if (JlbCode == string.Empty)
                throw new CustomDataNullException("项目工程缺少监理标段信息");

            string Jdb = bdCodeBybdId(bdlist, ComTypeTag.监督, model.jdb);
            if (Jdb == string.Empty)
                throw new CustomDataNullException("项目工程缺少监督标段信息");

            string SjbCode = bdCodeBybdId(bdlist, ComTypeTag.设计, model.sjb);
            if (SjbCode == string.Empty)
                throw new CustomDataNullException("项目工程缺少设计标段信息");

            string ZxbCode = bdCodeBybdId(bdlist, ComTypeTag.咨询, model.zxb);
            if (ZxbCode == string.Empty)
                throw new CustomDataNullException("项目工程缺少咨询标段信息");

            // One new id keys both rows, which links the project row to its T row.
            var id = Guid.NewGuid();

            // createName comes from the current session account and bywName is left blank.
            // projectLength is endlc minus lc, so an end of 2000000 and a start of 1500 store
            // 1998500.
            var newProject = new Models.rstb_Project()
            {
                xmId = model.xmId,
                projectId = id,
                projectName = model.projectName.Trim(),
                createName = SessionHelper.GetAccountSession().accountName,
                createTime = DateTime.Now,
                projectAddress = model.address,

                buildTypeName = buildTypeName,
                buildTypeCode = buildTypeCode,

                bywCode = model.bywCode,
                bywName = "",

                projectDrawNo = model.drawNo,
                projectLC = model.lc,
                projectLCFlag = model.lcFlag,
                projectLength = model.endlc - model.lc,
                projectEndLC = model.endlc,
                projectRemark = model.remark,
                projectCode = projectCode,
                SgbCode = SgbCode,
                SgbId = model.sgb,
                JsbCode = JsbCode,
                JsbId = model.jsb,
                SjbCode = SjbCode,
                SjbId = model.sjb,
                JcbCode = JcbCode,
                JcbId = model.jcb,
                JdbCode = Jdb,
                JdbId = model.jdb,
                JlbCode = JlbCode,
                JlbId = model.jlb,
                ZxbCode = ZxbCode,
                ZxbId = model.zxb,
            };
            // Only queued here; nothing is written until SubmitChanges.
            _ctx.rstb_Project.InsertOnSubmit(newProject);


            // The T row holds only the id and the six indicator values from the model.
            var newTProject = new Models.rstb_TProject()
            {
                projectId = id,
                xm = model.xm,
                kx = model.kx,
                ev = model.ev,
                ys = model.ys,
                ks = model.ks,
                ed = model.ed,

            };
            _ctx.rstb_TProject.InsertOnSubmit(newTProject);

            // One SubmitChanges writes both queued rows.
            _ctx.SubmitChanges();

            return newProject.projectId;
        }


        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<rstb_sysOperationLogDetails> Update(Guid projectId, TProjectBindingModel model)
        {

            // Same parent lookup and code construction as Insert, so changing lc or bywCode can
            // change projectCode.
            string projectXMCode = _ctx.rstb_XMProject
                .Where(t => t.projectXMId == model.xmId)
                .Select(t => t.projectXMCode)
                .Single();

            if (string.IsNullOrWhiteSpace(projectXMCode))
            {
                throw new CustomArgumentException("项目工程不存在或项目编码错误");
            }

            int lc = model.lc / 1000;
            string projectCode =
                string.Format("{0}{1}{2}{3}",
                projectXMCode, buildTypeCode, lc.ToString("000000"), model.bywCode);

            // Unlike Insert, this check excludes the project being updated, so keeping its own
            // name or code is not a duplicate.
            int existence = _ctx.rstb_Project
                    .Where(t => t.projectId != projectId && (t.projectName == model.projectName.Trim() || t.projectCode == projectCode))
                    .Select(t => t.projectId)
                    .Count();

            if (existence > 0)
                throw new CustomExistenceException("请检查工程名称、起始里程及备用位");

            // Both rows must exist. The entities loaded here are tracked by the context, so the
            // assignments below are what SubmitChanges writes.
            rstb_Project project = _ctx.rstb_Project
            .Where(t => t.projectId == projectId)
            .FirstOrDefault();
            if (project == null)
            {
                throw new CustomDataNullException("工程ID不存在");
            }

            rstb_TProject tproject = _ctx.rstb_TProject
               .Where(t => t.projectId == projectId)
               .FirstOrDefault();
            if (tproject == null)
            {
                throw new CustomDataNullException("工程ID不存在");
            }

            // Section validation repeats Insert's rules and finishes before any field is changed.
            var bdlist = _ctx.rstb_BDProject
             .Where(t => t.xmId == model.xmId)
             .Select(t => new ValueNameParentViewModel()
             {
                 pId = t.bdTypeCode,
                 id = t.bdId.ToString(),
                 name = t.bdCode
             })
             .ToList();

            if (bdlist.Count == 0)
                throw new CustomDataNullException("项目工程缺少标段信息");

            string JsbCode = bdCodeBybdId(bdlist, ComTypeTag.建设, model.jsb);
            if (JsbCode == string.Empty)
                throw new CustomDataNullException("项目工程缺少建设标段信息");

            string SgbCode = bdCodeBybdId(bdlist, ComTypeTag.施工, model.sgb);
            if (SgbCode == string.Empty)
                throw new CustomDataNullException("项目工程缺少施工标段信息");

            string JcbCode = bdCodeBybdId(bdlist, ComTypeTag.检测, model.jcb);
            if (JcbCode == string.Empty)
                throw new CustomDataNullException("项目工程缺少检测标段信息");

            string JlbCode = bdCodeBybdId(bdlist, ComTypeTag.监理, model.jlb);
            if (JlbCode == string.Empty)
                throw new CustomDataNullException("项目工程缺少监理标段信息");

            string Jdb = bdCodeBybdId(bdlist, ComTypeTag.监督, model.jdb);
            if (Jdb == string.Empty)
                throw new CustomDataNullException("项目工程缺少监督标段信息");

            string SjbCode = bdCodeBybdId(bdlist, ComTypeTag.设计, model.sjb);
            if (SjbCode == string.Empty)
                throw new CustomDataNullException("项目工程缺少设计标段信息");

            string ZxbCode = bdCodeBybdId(bdlist, ComTypeTag.咨询, model.zxb);
            if (ZxbCode == string.Empty)
                throw new CustomDataNullException("项目工程缺少咨询标段信息");

            // Each changed field adds one record with its key, a display label, and the old and
            // new text, and is then overwritten. Unchanged fields add nothing, so an update with
            // no differences returns an empty list.
            var listdetail = new List<rstb_sysOperationLogDetails>();

            if (project.xmId != model.xmId)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "xmId",
                    fieldName = "所属项目ID",
                    prevValue = project.xmId.ToString(),
                    afterValue = model.xmId.ToString()
                });
                project.xmId = model.xmId;
            }

            if (project.projectName != model.projectName.Trim())
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "projectName",
                    fieldName = "工程名称",
                    prevValue = project.projectName,
                    afterValue = model.projectName.Trim()
                });
                project.projectName = model.projectName.Trim();
            }

            // Address is overwritten without a change record; remark is handled the same way
            // further down.
            project.projectAddress = model.address;

            if (project.projectCode != projectCode)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "projectCode",
                    fieldName = "工程编码",
                    prevValue = project.projectCode,
                    afterValue = projectCode
                });
                project.projectCode = projectCode;
            }

            if (project.bywCode != model.bywCode)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "bywCode",
                    fieldName = "工程备用位",
                    prevValue = project.bywCode,
                    afterValue = model.bywCode
                });
                project.bywCode = model.bywCode;
            }

            // Mileages are logged as raw integers with the six-digit pattern, so 1500 becomes
            // "001500", not divided by 1000 as in Info.
            if (project.projectLC != model.lc)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "projectLC",
                    fieldName = "起始里程",
                    prevValue = project.projectLC.ToString("000000.###"),
                    afterValue = model.lc.ToString("000000.###")
                });
                project.projectLC = model.lc;
            }

            // A null stored end always compares as different from the given end, and it is logged
            // as "000000".
            if (project.projectEndLC != model.endlc)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "projectEndLC",
                    fieldName = "截止里程",
                    prevValue = (project.projectEndLC ?? 0).ToString("000000.###"),
                    afterValue = model.endlc.ToString("000000.###")
                });
                project.projectEndLC = model.endlc;
            }

            if (project.projectLCFlag != model.lcFlag)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "projectLCFlag",
                    fieldName = "里程标识",
                    prevValue = project.projectLCFlag,
                    afterValue = model.lcFlag
                });
                project.projectLCFlag = model.lcFlag;
            }

            // Length is recomputed from the new mileages and logged only when the new difference
            // differs from the stored length.
            int projectLength = model.endlc - model.lc;
            if (project.projectLength != projectLength)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "projectLength",
                    fieldName = "工程长度(mm)",
                    prevValue = project.projectLength.ToString(),
                    afterValue = projectLength.ToString()
                });
                project.projectLength = projectLength;
            }

            if (project.projectDrawNo != model.drawNo)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "projectDrawNo",
                    fieldName = "图纸编号",
                    prevValue = project.projectDrawNo,
                    afterValue = model.drawNo
                });
                project.projectDrawNo = model.drawNo;
            }

            // Sections are compared by id, and the stored code is rewritten only when the id
            // changes. The record shows the old and new codes rather than the ids.
            if (project.JcbId != model.jcb)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "JcbCode",
                    fieldName = "检测标",
                    prevValue = project.JcbCode,
                    afterValue = JcbCode
                });
                project.JcbId = model.jcb;
                project.JcbCode = JcbCode;
            }
            if (project.JsbId != model.jsb)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "JsbCode",
                    fieldName = "建设标",
                    prevValue = project.JsbCode,
                    afterValue = JsbCode
                });
                project.JsbId = model.jsb;
                project.JsbCode = JsbCode;
            }
            if (project.SgbId != model.sgb)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "SgbCode",
                    fieldName = "施工标",
                    prevValue = project.SgbCode,
                    afterValue = SgbCode
                });
                project.SgbId = model.sgb;
                project.SgbCode = SgbCode;
            }
            if (project.JlbId != model.jlb)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "JlbCode",
                    fieldName = "监理标",
                    prevValue = project.JlbCode,
                    afterValue = JlbCode
                });
                project.JlbId = model.jlb;
                project.JlbCode = JlbCode;
            }
            if (project.JdbId != model.jdb)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "JdbCode",
                    fieldName = "监督标",
                    prevValue = project.JdbCode,
                    afterValue = Jdb
                });
                project.JdbId = model.jdb;
                project.JdbCode = Jdb;
            }
            if (project.SjbId != model.sjb)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "SjbCode",
                    fieldName = "设计标",
                    prevValue = project.SjbCode,
                    afterValue = SjbCode
                });
                project.SjbId = model.sjb;
                project.SjbCode = SjbCode;
            }
            if (project.ZxbId != model.zxb)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "ZxbCode",
                    fieldName = "咨询标",
                    prevValue = project.ZxbCode,
                    afterValue = ZxbCode
                });
                project.ZxbId = model.zxb;
                project.ZxbCode = ZxbCode;
            }

            project.projectRemark = model.remark;

            // The six indicator values of the T row are compared the same way and logged using
            // their ToString text.
            if (tproject.ks != model.ks)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "ks",
                    fieldName = "地基系数",
                    prevValue = tproject.ks.ToString(),
                    afterValue = model.ks.ToString()
                });
                tproject.ks = model.ks;
            }

            if (tproject.ys != model.ys)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "ys",
                    fieldName = "压实系数",
                    prevValue = tproject.ys.ToString(),
                    afterValue = model.ys.ToString()
                });
                tproject.ys = model.ys;
            }

            if (tproject.ed != model.ed)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "ed",
                    fieldName = "动态变形模量",
                    prevValue = tproject.ed.ToString(),
                    afterValue = model.ed.ToString()
                });
                tproject.ed = model.ed;
            }

            if (tproject.kx != model.kx)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "kx",
                    fieldName = "孔隙率",
                    prevValue = tproject.kx.ToString(),
                    afterValue = model.kx.ToString()
                });
                tproject.kx = model.kx;
            }

            if (tproject.xm != model.xm)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "xm",
                    fieldName = "相对密度",
                    prevValue = tproject.xm.ToString(),
                    afterValue = model.xm.ToString()
                });
                tproject.xm = model.xm;
            }

            if (tproject.ev != model.ev)
            {
                listdetail.Add(new rstb_sysOperationLogDetails()
                {
                    fieldKey = "ev",
                    fieldName = "变形模量",
                    prevValue = tproject.ev.ToString(),
                    afterValue = model.ev.ToString()
                });
                tproject.ev = model.ev;
            }

            // A single SubmitChanges writes both rows. The change list is returned to the caller
            // and is not saved here.
            _ctx.SubmitChanges();

            return listdetail;
        }


        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public bool Delete(Guid projectId)
        {
            // The project must exist, no rstb_TestPlan row may reference it, and its T row must
            // exist. Any failed check throws before anything is queued for deletion.
            rstb_Project project = _ctx.rstb_Project
            .Where(t => t.projectId == projectId)
            .FirstOrDefault();
            if (project == null)
            {
                throw new CustomDataNullException("工程ID不存在");
            }

            int tpCount = _ctx.rstb_TestPlan
                .Where(t => t.projectId == projectId)
                .Count();
            if (tpCount != 0)
            {
                throw new CustomExistenceException("请清空当前工程下的报检单数据");
            }

            rstb_TProject tproject = _ctx.rstb_TProject
            .Where(t => t.projectId == projectId)
            .FirstOrDefault();
            if (tproject == null)
            {
                throw new CustomDataNullException("工程ID不存在");
            }


            // Both rows are queued and removed by one SubmitChanges. The method returns true only
            // after that succeeds; failures surface as exceptions, never as false.
            _ctx.rstb_Project.DeleteOnSubmit(project);
            _ctx.rstb_TProject.DeleteOnSubmit(tproject);

            _ctx.SubmitChanges();

            return true;
        }




    }
}
