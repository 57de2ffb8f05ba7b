/*
 * Reads and writes projects of build type D, each stored as an rstb_Project row plus an
 * rstb_DProject detail row that share one projectId, and read back through the rsview_DProject
 * view. ListByPage and Info read from the view and turn the stored integer mileages and zxExt into
 * display values by dividing by 1000. Insert and Update build a project code from the parent
 * project code, the type code, the start mileage and bywCode, reject name or code clashes, and
 * resolve seven section IDs to section codes through bdCodeBybdId before writing. Update returns a
 * change list for its tracked fields. Delete removes both rows only when no test plan refers to
 * the project.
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
    /// Every method queries the _ctx data context inherited from BaseDAL, and each writing method
    /// commits with exactly one SubmitChanges call at its end.
    /// </summary>
    public class DProject : BaseDAL, IDProject
    {
        /// <summary>
        /// Placed between the parent project code and the six-digit mileage in every generated
        /// projectCode, and stored as buildTypeCode on each inserted row.
        /// </summary>
        private static readonly string buildTypeCode = "D";
        /// <summary>
        /// Stored as buildTypeName on inserted rows; no query in this class filters on it.
        /// </summary>
        private static readonly string buildTypeName = "地基处理桩";

        /// <summary>
        /// 根据标段所属父级编码和标段ID获取标段名称
        /// </summary>
        /// <param name="list">标段数据集合</param>
        /// <param name="comTypeCode">标段父级编码</param>
        /// <param name="bdId">标段ID</param>
        /// <returns></returns>
        private string bdCodeBybdId(List<ValueNameParentViewModel> list, string comTypeCode, Guid? bdId)
        {
            // A missing ID returns null rather than string.Empty, so the callers' == string.Empty
            // checks let it through and the project is saved with a null section ID and a null
            // code.
            if (!bdId.HasValue) return null;
            // The type code and the ID are uppercased here, and each list entry is uppercased at
            // compare time, so matching ignores letter case in both the GUID text and the type
            // code.
            comTypeCode = comTypeCode.ToUpper();
            string _bdId = bdId.ToString().ToUpper();
            // Linear scan in list order; the first entry whose parent code and ID both match is
            // used, so duplicate entries never raise an error.
            foreach (var c in list)
            {
                if (c.pId.ToUpper().Equals(comTypeCode) && c.id.ToUpper().Equals(_bdId))
                {
                    return c.name;
                }
            }
            // string.Empty means the ID is not among this project's sections of the required type;
            // every caller turns it into a CustomDataNullException.
            return string.Empty;
        }

        /// <summary>
        /// 分页获取项目工程
        /// </summary>
        /// <returns></returns>
        public List<DProjectQueryViewModel> ListByPage(ProjectQueryParamModel param, out int total)
        {
            // Results are always limited to one parent project; the two optional filters below
            // narrow it further by substring match on code and name.
            var query = _ctx.rsview_DProject.Where(t => t.xmId == param.xmId);
            if (!string.IsNullOrWhiteSpace(param.projectCode))
            {
                query = query.Where(t => t.projectCode.Contains(param.projectCode));
            }
            if (!string.IsNullOrWhiteSpace(param.projectName))
            {
                query = query.Where(t => t.projectName.Contains(param.projectName));
            }

            // Counted on the filtered query before paging, so total covers every matching row and
            // not just the current page.
            total = query.Count();
            List<DProjectQueryViewModel> list = new List<DProjectQueryViewModel>();
            // With no matches the page query is skipped and an empty list is returned.
            if (total > 0)
            {
                // Pages are 1-based: pageIndex 3 with pageSize 20 skips 40 rows and takes the next
                // 20. Ordering by projectCode keeps page contents stable between calls, and the
                // anonymous projection fetches only the columns mapped below.
                var array = query.OrderBy(t => t.projectCode).Skip(param.pageSize * (param.pageIndex - 1)).Take(param.pageSize).Select(t => new { t.projectId, t.projectName, t.projectDrawNo, t.SgbCode, t.projectLCFlag, t.projectLC, t.projectEndLC, t.projectLength, t.projectRemark, t.projectCode, t.total, t.bzxs, t.pileType, t.pileLength, t.pileDiameter, t.pileSpacing, t.dy, t.dz, t.fh, t.zx, t.zxExt, t.JcbCode, t.JlbCode }).ToList();
                foreach (var t in array)
                {
                    // qqlc joins start and end mileage, each divided by 1000 and formatted with a
                    // literal plus sign: with flag K, start 12345 and end 20000 give
                    // K000+012.345-K000+020, and a null end shows as 000+000. length and zxExt are
                    // divided by 1000 too, and null text fields become empty strings.
                    list.Add(new DProjectQueryViewModel
                    {
                        projectId = t.projectId,
                        projectName = t.projectName,
                        drawNo = t.projectDrawNo ?? "",
                        sgb = t.SgbCode ?? "",
                        qqlc = string.Format("{0}{1}-{0}{2}", t.projectLCFlag, (t.projectLC / 1000f).ToString("000+000.###"), ((t.projectEndLC ?? 0) / 1000f).ToString("000+000.###")),
                        length = t.projectLength / 1000f,
                        remark = t.projectRemark ?? "",
                        projectCode = t.projectCode,
                        bzxs = t.bzxs,
                        dy = t.dy,
                        dz = t.dz,
                        fh = t.fh,
                        pileDiameter = t.pileDiameter,
                        pileLength = t.pileLength,
                        pileSpacing = t.pileSpacing,
                        pileType = t.pileType,
                        total = t.total,
                        zx = t.zx,
                        zxExt = t.zxExt / 1000f,
                        jcb = t.JcbCode,
                        jlb = t.JlbCode
                    });
                }
            }
            return list;
        }

        /// <summary>
        /// 工程详情
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public DProjectViewModel Info(Guid projectId)
        {
            // Reads from the view so the parent project name, section codes and pile details
            // arrive in one row.
            var query = _ctx.rsview_DProject.Where(t => t.projectId == projectId);
            var info = query.Select(t => new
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
                t.projectDrawNo,      //图纸编号

                t.total,                //总桩数
                t.bzxs,                //布桩形式
                t.pileType,         //桩型
                t.pileLength,         //桩长
                t.pileDiameter,         //桩径
                t.pileSpacing,          //桩间距
                t.dy,              //低应变
                t.dz,          //单桩静载
                t.fh,            //复合地基
                t.zx,           //钻芯
                t.zxExt,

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

                t.projectRemark,        //备注
                t.createName,           //档案创建人
                t.createTime            //档案创建时间
            }).FirstOrDefault();

            // A missing project is reported as a CustomDataNullException carrying the requested
            // ID; the method never returns null.
            if (info == null)
            {
                throw new CustomDataNullException(string.Format("(projectId ={0})", projectId));
            }

            // lc and endlc are divided by 1000 as decimals and padded to six integer digits, so
            // 12345 becomes 000012.345. qqlc uses the same range format as ListByPage. Section IDs
            // that are null become Guid.Empty, while their codes pass through unchanged.
            var obj = new DProjectViewModel
            {
                xmId = info.xmId,
                xmName = info.projectXMName,
                projectCode = info.projectCode,
                projectName = info.projectName,
                lc = (info.projectLC / 1000m).ToString("000000.###"),
                lcFlag = info.projectLCFlag,
                endlc = ((info.projectEndLC ?? 0) / 1000m).ToString("000000.###"),
                qqlc = string.Format("{0}{1}-{0}{2}", info.projectLCFlag, (info.projectLC / 1000f).ToString("000+000.###"), ((info.projectEndLC ?? 0) / 1000f).ToString("000+000.###")),
                address = info.projectAddress,
                bywCode = info.bywCode,
                bywName = info.bywName,
                drawNo = info.projectDrawNo ?? "",
                bzxs = info.bzxs,
                dy = info.dy,
                dz = info.dz,
                fh = info.fh,
                pileDiameter = info.pileDiameter,
                pileLength = info.pileLength,
                pileSpacing = info.pileSpacing,
                pileType = info.pileType,
                total = info.total,
                zx = info.zx,
                zxExt = info.zxExt / 1000f,
                remark = info.projectRemark ?? "",
                createName = info.createName,
                createTime = info.createTime,

                jcb = info.JcbId ?? Guid.Empty,
                jcbCode = info.JcbCode,
                jdb = info.JdbId ?? Guid.Empty,
                jdbCode = info.JdbCode,
                jsb = info.JsbId ?? Guid.Empty,
                jsbCode = info.JsbCode,
                jlb = info.JlbId ?? Guid.Empty,
                jlbCode = info.JlbCode,
                sgb = info.SgbId ?? Guid.Empty,
                sgbCode = info.SgbCode,
                sjb = info.SjbId ?? Guid.Empty,
                sjbCode = info.SjbCode,
                zxb = info.ZxbId ?? Guid.Empty,
                zxbCode = info.ZxbCode
            };
            return obj;
        }

        /// <summary>
        /// 添加工程
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Guid Insert(DProjectBindingModel model)
        {
            // Single() throws if there is no parent project row, so the blank-code check below
            // only catches a row that exists but has an empty code.
            var projectXMCode = _ctx.rstb_XMProject.Where(t => t.projectXMId == model.xmId).Select(t => t.projectXMCode).Single();
            if (string.IsNullOrWhiteSpace(projectXMCode))
            {
                throw new CustomArgumentException("项目工程不存在或项目编码错误");
            }
            // Integer division drops the part below 1000: lc 12345 gives s = 12 and the segment
            // 000012. Two projects whose start mileages differ by less than 1000 and share a
            // bywCode therefore get the same code, and the clash check rejects the second one.
            int s = model.lc / 1000;
            // Example: parent code P01, lc 12345 and bywCode 1 yield P01D0000121.
            string projectCode = string.Format("{0}{1}{2}{3}", projectXMCode, buildTypeCode, s.ToString("000000"), model.bywCode);

            // The clash check covers all rstb_Project rows, not just this parent project: any row
            // with the same trimmed name or the same generated code blocks the insert.
            var v = _ctx.rstb_Project.Where(t => t.projectName == model.projectName.Trim() || t.projectCode == projectCode).Select(t => t.projectId).Count();
            if (v > 0)
            {
                throw new CustomExistenceException("请检查工程名称、起始里程及备用位");
            }

            // Loads every section of the parent project once; each bdCodeBybdId call below
            // searches this list in memory by type code and ID.
            List<ValueNameParentViewModel> blist = _ctx.rstb_BDProject.Where(t => t.xmId == model.xmId).Select(t => new ValueNameParentViewModel { pId = t.bdTypeCode, id = t.bdId.ToString(), name = t.bdCode }).ToList();
            if (blist.Count == 0)
            {
                throw new CustomDataNullException("项目工程缺少标段信息");
            }
            // The seven section types are checked in this fixed order. The first one whose ID is
            // given but not found aborts the insert before anything is added to the context.
            string jsbCode = bdCodeBybdId(blist, ComTypeTag.建设, model.jsb);
            if (jsbCode == string.Empty)
            {
                throw new CustomDataNullException("项目工程缺少建设标段信息");
            }
            string sgbCode = bdCodeBybdId(blist, ComTypeTag.施工, model.sgb);
            if (sgbCode == string.Empty)
            {
                throw new CustomDataNullException("项目工程缺少施工标段信息");
            }
            string jcbCode = bdCodeBybdId(blist, ComTypeTag.检测, model.jcb);
            if (jcbCode == string.Empty)
            {
                throw new CustomDataNullException("项目工程缺少检测标段信息");
            }
            string jlbCode = bdCodeBybdId(blist, ComTypeTag.监理, model.jlb);
            if (jlbCode == string.Empty)
            {
                throw new CustomDataNullException("项目工程缺少监理标段信息");
            }
            string jdbCode = bdCodeBybdId(blist, ComTypeTag.监督, model.jdb);
            if (jdbCode == string.Empty)
            {
                throw new CustomDataNullException("项目工程缺少监督标段信息");
            }
            string sjbCode = bdCodeBybdId(blist, ComTypeTag.设计, model.sjb);
            if (sjbCode == string.Empty)
            {
                throw new CustomDataNullException("项目工程缺少设计标段信息");
            }
            string zxbCode = bdCodeBybdId(blist, ComTypeTag.咨询, model.zxb);
            if (zxbCode == string.Empty)
            {
                throw new CustomDataNullException("项目工程缺少咨询标段信息");
            }

            // The ID is created here so the main row and the detail row can share it before
            // anything is submitted.
            Guid prjId = Guid.NewGuid();
            // projectLength is derived as endlc minus lc, and bywName is always empty on insert.
            // createName is read from the current account session, so a session must exist when
            // this runs.
            var prj = new rstb_Project
            {
                xmId = model.xmId,
                projectId = prjId,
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

                SgbCode = sgbCode,
                SgbId = model.sgb,
                JsbCode = jsbCode,
                JsbId = model.jsb,
                SjbCode = sjbCode,
                SjbId = model.sjb,
                JcbCode = jcbCode,
                JcbId = model.jcb,
                JdbCode = jdbCode,
                JdbId = model.jdb,
                JlbCode = jlbCode,
                JlbId = model.jlb,
                ZxbCode = zxbCode,
                ZxbId = model.zxb
            };

            _ctx.rstb_Project.InsertOnSubmit(prj);
            
            // zxExt is scaled by 1000 and cast to int, which truncates: 1.2345 is stored as 1234
            // and read back as 1.234.
            var prjDetails = new rstb_DProject
            {
                projectId = prjId,
                bzxs = model.bzxs,
                dy = model.dy,
                dz = model.dz,
                fh = model.fh,
                pileDiameter = model.pileDiameter,
                pileLength = model.pileLength,
                pileSpacing = model.pileSpacing,
                pileType = model.pileType,
                total = model.total,
                zx = model.zx,
                zxExt = (int)(model.zxExt * 1000)
            };
            _ctx.rstb_DProject.InsertOnSubmit(prjDetails);

            // Both pending inserts are sent in this single SubmitChanges, so a failure leaves
            // neither row written.
            _ctx.SubmitChanges();

            return prj.projectId;
        }

        /// <summary>
        /// 更新工程
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<rstb_sysOperationLogDetails> Update(Guid projectId, DProjectBindingModel model)
        {
            // Uses the same Single() lookup and code derivation as Insert, based on the model's
            // xmId. Changing the parent project, lc or bywCode therefore changes the project code.
            var projectXMCode = _ctx.rstb_XMProject.Where(t => t.projectXMId == model.xmId).Select(t => t.projectXMCode).Single();
            if (string.IsNullOrWhiteSpace(projectXMCode))
            {
                throw new CustomArgumentException("项目工程不存在或项目编码错误");
            }
            int s = model.lc / 1000;
            string projectCode = string.Format("{0}{1}{2}{3}", projectXMCode, buildTypeCode, s.ToString("000000"), model.bywCode);

            // Unlike Insert, the project's own row is excluded, so keeping the current name or
            // code does not count as a clash.
            var v = _ctx.rstb_Project.Where(t => (t.projectName == model.projectName.Trim() || t.projectCode == projectCode) && t.projectId != projectId).Select(t => t.projectId).Count();
            if (v > 0)
            {
                throw new CustomExistenceException("请检查工程名称、起始里程及备用位");
            }

            // Both the main row and the detail row must exist; a project missing its detail row is
            // reported with the same message as a missing project.
            var prj = _ctx.rstb_Project.Where(t => t.projectId == projectId).FirstOrDefault();
            if (prj == null)
            {
                throw new CustomDataNullException("工程ID不存在");
            }

            var prjDetails = _ctx.rstb_DProject.Where(t => t.projectId == projectId).FirstOrDefault();
            if (prjDetails == null)
            {
                throw new CustomDataNullException("工程ID不存在");
            }

            // Copied into locals so the same values drive both the section lookups and the ID
            // comparisons further down.
            Guid? jcbId = model.jcb;     //检测标ID
            Guid? jdbId = model.jdb;     //监督标ID
            Guid? jlbId = model.jlb;     //监理标ID
            Guid? jsbId = model.jsb;     //建设标ID
            Guid? sgbId = model.sgb;     //施工标ID
            Guid? sjbId = model.sjb;     //勘察设计标ID
            Guid? zxbId = model.zxb;     //咨询标ID

            // Section validation mirrors Insert and runs before any field is assigned, so a
            // failure leaves the loaded entities unmodified.
            List<ValueNameParentViewModel> blist = _ctx.rstb_BDProject.Where(t => t.xmId == model.xmId).Select(t => new ValueNameParentViewModel { pId = t.bdTypeCode, id = t.bdId.ToString(), name = t.bdCode }).ToList();
            if (blist.Count == 0)
            {
                throw new CustomDataNullException("项目工程缺少标段信息");
            }
            string jsbCode = bdCodeBybdId(blist, ComTypeTag.建设, jsbId);
            if (jsbCode == string.Empty)
            {
                throw new CustomDataNullException("项目工程缺少建设标段信息");
            }
            string sgbCode = bdCodeBybdId(blist, ComTypeTag.施工, sgbId);
            if (sgbCode == string.Empty)
            {
                throw new CustomDataNullException("项目工程缺少施工标段信息");
            }
            string jcbCode = bdCodeBybdId(blist, ComTypeTag.检测, jcbId);
            if (jcbCode == string.Empty)
            {
                throw new CustomDataNullException("项目工程缺少检测标段信息");
            }
            string jlbCode = bdCodeBybdId(blist, ComTypeTag.监理, jlbId);
            if (jlbCode == string.Empty)
            {
                throw new CustomDataNullException("项目工程缺少监理标段信息");
            }
            string jdbCode = bdCodeBybdId(blist, ComTypeTag.监督, jdbId);
            if (jdbCode == string.Empty)
            {
                throw new CustomDataNullException("项目工程缺少监督标段信息");
            }
            string sjbCode = bdCodeBybdId(blist, ComTypeTag.设计, sjbId);
            if (sjbCode == string.Empty)
            {
                throw new CustomDataNullException("项目工程缺少设计标段信息");
            }
            string zxbCode = bdCodeBybdId(blist, ComTypeTag.咨询, zxbId);
            if (zxbCode == string.Empty)
            {
                throw new CustomDataNullException("项目工程缺少咨询标段信息");
            }

            // Each tracked field below follows the same pattern: compare the stored value with the
            // new one, add an entry holding the old and new values, then assign. The list stays
            // empty when no tracked field changed.
            var changelog = new List<rstb_sysOperationLogDetails>();
            if (prj.xmId != model.xmId)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "xmId",
                    fieldName = "所属项目ID",
                    prevValue = prj.xmId.ToString(),
                    afterValue = model.xmId.ToString()
                });
                prj.xmId = model.xmId;
            }
            if (prj.projectName != model.projectName.Trim())
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "projectName",
                    fieldName = "工程名称",
                    prevValue = prj.projectName,
                    afterValue = model.projectName.Trim()
                });
                prj.projectName = model.projectName.Trim();
            }
            // The address is overwritten without a log entry; remark is handled the same way
            // further down.
            prj.projectAddress = model.address;
            if (prj.projectCode != projectCode)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "projectCode",
                    fieldName = "工程编码",
                    prevValue = prj.projectCode,
                    afterValue = projectCode
                });
                prj.projectCode = projectCode;
            }
            if (prj.bywCode != model.bywCode)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "bywCode",
                    fieldName = "工程备用位",
                    prevValue = prj.bywCode,
                    afterValue = model.bywCode
                });
                prj.bywCode = model.bywCode;
            }
         
            // Mileages are logged as the raw stored integers padded to six digits, so 12345 is
            // logged as 012345, not in the divided form that Info shows.
            if (prj.projectLC != model.lc)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "projectLC",
                    fieldName = "起始里程",
                    prevValue = prj.projectLC.ToString("000000.###"),
                    afterValue = model.lc.ToString("000000.###")
                });
                prj.projectLC = model.lc;
            }
            // A null stored end mileage is logged as 000000.
            if (prj.projectEndLC != model.endlc)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "projectEndLC",
                    fieldName = "截止里程",
                    prevValue = (prj.projectEndLC ?? 0).ToString("000000.###"),
                    afterValue = model.endlc.ToString("000000.###")
                });
                prj.projectEndLC = model.endlc;
            }
            if (prj.projectLCFlag != model.lcFlag)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "projectLCFlag",
                    fieldName = "里程标识",
                    prevValue = prj.projectLCFlag,
                    afterValue = model.lcFlag
                });
                prj.projectLCFlag = model.lcFlag;
            }
            // Length is recomputed from the new mileages and compared on its own. Changing only lc
            // therefore produces entries for both projectLC and projectLength.
            int projectLength = model.endlc - model.lc;
            if (prj.projectLength != projectLength)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "projectLength",
                    fieldName = "工程长度(mm)",
                    prevValue = prj.projectLength.ToString(),
                    afterValue = projectLength.ToString()
                });
                prj.projectLength = projectLength;
            }

            if (prj.projectDrawNo != model.drawNo)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "projectDrawNo",
                    fieldName = "图纸编号",
                    prevValue = prj.projectDrawNo,
                    afterValue = model.drawNo
                });
                prj.projectDrawNo = model.drawNo;
            }
          
            // Section changes are detected by ID only. The code is refreshed from the lookup only
            // when the ID differs, and the log entry records the old and new codes rather than the
            // IDs.
            if (prj.JcbId != jcbId)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "JcbCode",
                    fieldName = "检测标",
                    prevValue = prj.JcbCode,
                    afterValue = jcbCode
                });
                prj.JcbId = jcbId;
                prj.JcbCode = jcbCode;
            }
            if (prj.JsbId != jsbId)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "JsbCode",
                    fieldName = "建设标",
                    prevValue = prj.JsbCode,
                    afterValue = jsbCode
                });
                prj.JsbId = jsbId;
                prj.JsbCode = jsbCode;
            }
            if (prj.SgbId != sgbId)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "SgbCode",
                    fieldName = "施工标",
                    prevValue = prj.SgbCode,
                    afterValue = sgbCode
                });
                prj.SgbId = sgbId;
                prj.SgbCode = sgbCode;
            }
            if (prj.JlbId != jlbId)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "JlbCode",
                    fieldName = "监理标",
                    prevValue = prj.JlbCode,
                    afterValue = jlbCode
                });
                prj.JlbId = jlbId;
                prj.JlbCode = jlbCode;
            }
            if (prj.JdbId != jdbId)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "JdbCode",
                    fieldName = "监督标",
                    prevValue = prj.JdbCode,
                    afterValue = jdbCode
                });
                prj.JdbId = jdbId;
                prj.JdbCode = jdbCode;
            }
            if (prj.SjbId != sjbId)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "SjbCode",
                    fieldName = "设计标",
                    prevValue = prj.SjbCode,
                    afterValue = sjbCode
                });
                prj.SjbId = sjbId;
                prj.SjbCode = sjbCode;
            }
            if (prj.ZxbId != zxbId)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "ZxbCode",
                    fieldName = "咨询标",
                    prevValue = prj.ZxbCode,
                    afterValue = zxbCode
                });
                prj.ZxbId = zxbId;
                prj.ZxbCode = zxbCode;
            }

            // Overwritten without a log entry, like the address.
            prj.projectRemark = model.remark;

            // Pile description fields on the detail row are compared and logged exactly as given,
            // with no trimming.
            if (prjDetails.pileType != model.pileType)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "pileType",
                    fieldName = "桩型",
                    prevValue = prjDetails.pileType,
                    afterValue = model.pileType
                });
                prjDetails.pileType = model.pileType;
            }
            if (prjDetails.pileLength != model.pileLength)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "pileLength",
                    fieldName = "桩长(m)",
                    prevValue = prjDetails.pileLength,
                    afterValue = model.pileLength
                });
                prjDetails.pileLength = model.pileLength;
            }
            if (prjDetails.pileDiameter != model.pileDiameter)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "pileDiameter",
                    fieldName = "桩径(mm)",
                    prevValue = prjDetails.pileDiameter,
                    afterValue = model.pileDiameter
                });
                prjDetails.pileDiameter = model.pileDiameter;
            }
            if (prjDetails.pileSpacing != model.pileSpacing)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "pileSpacing",
                    fieldName = "桩间距(mm)",
                    prevValue = prjDetails.pileSpacing,
                    afterValue = model.pileSpacing
                });
                prjDetails.pileSpacing = model.pileSpacing;
            }
            if (prjDetails.bzxs != model.bzxs)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "bzxs",
                    fieldName = "布桩形式(mm)",
                    prevValue = prjDetails.bzxs,
                    afterValue = model.bzxs
                });
                prjDetails.bzxs = model.bzxs;
            }
           
            // Numeric counts are compared directly and logged through ToString.
            if (prjDetails.total != model.total)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "total",
                    fieldName = "总桩数",
                    prevValue = prjDetails.total.ToString(),
                    afterValue = model.total.ToString()
                });
                prjDetails.total = model.total;
            }
            if (prjDetails.dy != model.dy)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "dy",
                    fieldName = "低应变",
                    prevValue = prjDetails.dy.ToString(),
                    afterValue = model.dy.ToString()
                });
                prjDetails.dy = model.dy;
            }
            if (prjDetails.dz != model.dz)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "dz",
                    fieldName = "单桩静载",
                    prevValue = prjDetails.dz.ToString(),
                    afterValue = model.dz.ToString()
                });
                prjDetails.dz = model.dz;
            }
            if (prjDetails.fh != model.fh)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "fh",
                    fieldName = "复合地基",
                    prevValue = prjDetails.fh.ToString(),
                    afterValue = model.fh.ToString()
                });
                prjDetails.fh = model.fh;
            }
            if (prjDetails.zx != model.zx)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "zx",
                    fieldName = "钻芯",
                    prevValue = prjDetails.zx.ToString(),
                    afterValue = model.zx.ToString()
                });
                prjDetails.zx = model.zx;
            }
            // Scaled and truncated the same way as in Insert before comparing, so input that
            // differs only past the third decimal produces no change. The old value is logged
            // divided by 1000, and the new one as entered.
            int zxExt = (int)(model.zxExt * 1000);
            if (prjDetails.zxExt != zxExt)
            {
                changelog.Add(new rstb_sysOperationLogDetails
                {
                    fieldKey = "zxExt",
                    fieldName = "钻芯延米",
                    prevValue = (prjDetails.zxExt / 1000f).ToString(),
                    afterValue = model.zxExt.ToString()
                });
                prjDetails.zxExt = zxExt;
            }
            // Both entities are tracked by the context, so this one SubmitChanges writes every
            // assignment above. It runs even when the change list is empty.
            _ctx.SubmitChanges();
            // Returned to the caller; the entries are not saved by this method.
            return changelog;
        }

        /// <summary>
        /// 删除工程
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public bool Delete(Guid projectId)
        {
            // A missing project raises an exception instead of returning false, so this method
            // only ever returns true.
            var prj = _ctx.rstb_Project.Where(t => t.projectId == projectId).FirstOrDefault();
            if (prj == null)
            {
                throw new CustomDataNullException("工程ID不存在");
            }
            // Deletion is refused while any rstb_TestPlan row still refers to the project.
            int i = _ctx.rstb_TestPlan.Where(t => t.projectId == projectId).Count();
            if (i != 0)
            {
                throw new CustomExistenceException("请清空当前工程下的报检单数据");
            }

            // A project without its detail row cannot be deleted through this method.
            var prjDetails = _ctx.rstb_DProject.Where(t => t.projectId == projectId).FirstOrDefault();
            if (prjDetails == null)
            {
                throw new CustomDataNullException("工程ID不存在");
            }
            // Both deletions are queued and then sent in one SubmitChanges, so the pair is removed
            // together.
            _ctx.rstb_Project.DeleteOnSubmit(prj);
            _ctx.rstb_DProject.DeleteOnSubmit(prjDetails);
            _ctx.SubmitChanges();
            return true;
        }
    }
}
