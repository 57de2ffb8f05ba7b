/*
 * Data access for bridge-pile engineering projects. Each project is stored as a general row in
 * rstb_Project and a pile-count row in rstb_QProject that share one projectId; reads go through
 * the rsview_QProject view. ListByPage and Info turn stored millimetre distances into
 * kilometre-style strings and metre floats. Insert and Update both build a project code from the
 * parent project's code, the type letter, the whole part of the start chainage and bywCode, and
 * reject a name or code already in use. They also resolve every section id to its code through
 * bdCodeBybdId before writing anything. Update returns one log detail per changed field.
 */
using TaldaFen.Common;
using TaldaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TaldaFen.DAL
{
	public class QProject : BaseDAL, IDAL.IQProject
	{
		/// <summary>
		/// Type letter that goes into every generated projectCode and into buildTypeCode on new
		/// rows; buildTypeName is written beside it on insert.
		/// </summary>
		private static readonly string buildTypeCode = "Q";
		private static readonly string buildTypeName = "桥梁基桩";

		/// <summary>
		/// Finds a section's code in the list loaded for the parent project. It matches on both the
		/// section type (pId) and the id, ignoring case on each, because the ids are compared as
		/// strings. Returns null when bdId has no value, the matching name when a row matches, and
		/// string.Empty when none matches. Callers only reject string.Empty, so a missing id gets
		/// past their checks and stores a null code.
		/// </summary>
		private string bdCodeBybdId(List<ValueNameParentViewModel> list, string comTypeCode, Guid? bdId)
		{
			if (!bdId.HasValue) return null;
			comTypeCode = comTypeCode.ToUpper();
			// Guid.ToString gives lowercase hex, so both sides are uppercased before Equals.
			string _bdId = bdId.ToString().ToUpper();
			foreach (var item in list)
			{
				if (item.pId.ToUpper().Equals(comTypeCode) && item.id.ToUpper().Equals(_bdId))
				{
					return item.name;
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns one page of the parent project's bridge projects, filtered by optional substring
		/// matches on code and name. total receives the count of all filtered rows before paging,
		/// so the caller can work out the page count.
		/// </summary>
		public List<QProjectQueryViewModel> ListByPage(ProjectQueryParamModel param, out int total)
		{
			var query = from t in _ctx.rsview_QProject
						where t.xmId == param.xmId
						select t;
			if (!string.IsNullOrWhiteSpace(param.projectCode))
			{
				query = from t in query
						where t.projectCode.Contains(param.projectCode)
						select t;
			}
			if (!string.IsNullOrWhiteSpace(param.projectName))
			{
				query = from t in query
						where t.projectName.Contains(param.projectName)
						select t;
			}
			// The count runs on the filtered query before Skip/Take, so it is the full match
			// count, not the page size.
			total = query.Count();
			var list = new List<QProjectQueryViewModel>();
			// With no matches the paging query is skipped and an empty list is returned.
			if (total > 0)
			{
				// pageIndex is 1-based: pageSize 20 and pageIndex 3 skip 40 rows and take 20.
				// Ordering by projectCode keeps the pages stable between calls.
				query = (from t in query
						 orderby t.projectCode ascending
						 select t).Skip<rsview_QProject>(param.pageSize * (param.pageIndex - 1)).Take<rsview_QProject>(param.pageSize);
				// Only the listed columns are projected, so the view's other columns are not
				// fetched.
				var datas = (from t in query
							 select new
							 {
								 t.projectId,
								 t.projectName,
								 t.projectDrawNo,
								 t.SgbCode,
								 t.projectLCFlag,
								 t.projectLC,
								 t.projectLength,
								 t.projectRemark,
								 t.projectCode,
								 t.jz,
								 t.dy,
								 t.gy,
								 t.sc,
								 t.zx,
								 t.zxExt,
								 t.JcbCode,
								 t.JlbCode,
								 t.total
							 }).ToList();
				foreach (var item in datas)
				{
					// Stored distances are millimetres. projectLC 1250500 becomes 1250.5, and the
					// "000+000.###" pattern prints it as "001+250.5" after the chainage flag.
					// Length and zxExt are divided by 1000 into metres.
					list.Add(new QProjectQueryViewModel
					{
						projectId = item.projectId,
						projectName = item.projectName,
						drawNo = item.projectDrawNo ?? "",
						sgb = item.SgbCode ?? "",
						lc = string.Format("{0}{1}", item.projectLCFlag, ((item.projectLC / 1000f).ToString("000+000.###"))),
						length = item.projectLength / 1000f,
						remark = item.projectRemark ?? "",
						projectCode = item.projectCode,
						jz = item.jz,
						dy = item.dy,
						gy = item.gy,
						sc = item.sc,
						zx = item.zx,
						zxExt = item.zxExt / 1000f,
						jcb = item.JcbCode ?? "",
						jlb = item.JlbCode ?? "",
						total = item.total
					});
				}
			}
			return list;
		}

		/// <summary>
		/// Loads the full detail of one project from the view. It throws CustomDataNullException
		/// when the id is unknown, instead of returning null.
		/// </summary>
		public QProjectViewModel Info(Guid projectId)
		{
			var query = from t in _ctx.rsview_QProject
						where t.projectId == projectId
						select t;
			var model = (from t in query
						select new
						{
							t.xmId,
							t.projectXMName,
							t.projectCode,
							t.projectName,
							t.projectLC,
							t.projectLCFlag,
							t.projectEndLC,
							t.projectLength,
							t.projectAddress,
							t.bywCode,
							t.bywName,
							t.projectDrawNo,
							t.total,
							t.jz,
							t.dy,
							t.gy,
							t.sc,
							t.zx,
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
							t.projectRemark,
							t.createName,
							t.createTime
						}).FirstOrDefault();
			// FirstOrDefault gives null when the view has no row for this id.
			if(model == null)
			{
				throw new CustomDataNullException(string.Format("(projectId ={0})", projectId));
			}
			// Start chainage is shown as plain metres here, unlike the list's "+" form: 1250500 /
			// 1000m gives "001250.5". Section ids that are null become Guid.Empty, so the caller
			// always gets a Guid.
			return new QProjectViewModel
			{
				xmId = model.xmId,
				xmName = model.projectXMName,
				projectCode = model.projectCode,
				projectName = model.projectName,
				lc = (model.projectLC / 1000m).ToString("000000.###"),
				lcFlag = model.projectLCFlag,
				length = model.projectLength / 1000f,
				address = model.projectAddress,
				bywCode = model.bywCode,
				bywName = model.bywName,
				drawNo = model.projectDrawNo ?? "",
				total = model.total,
				jz = model.jz,
				dy = model.dy,
				gy = model.gy,
				sc = model.sc,
				zx = model.zx,
				zxExt = model.zxExt / 1000f,
				sgb = model.SgbId ?? Guid.Empty,
				sgbCode = model.SgbCode,
				jsb = model.JsbId ?? Guid.Empty,
				jsbCode = model.JsbCode,
				jlb = model.JlbId ?? Guid.Empty,
				jlbCode = model.JlbCode,
				jcb = model.JcbId ?? Guid.Empty,
				jcbCode = model.JcbCode,
				jdb = model.JdbId ?? Guid.Empty,
				jdbCode = model.JdbCode,
				sjb = model.SjbId ?? Guid.Empty,
				sjbCode = model.SjbCode,
				zxb = model.ZxbId ?? Guid.Empty,
				zxbCode = model.ZxbCode,
				remark = model.projectRemark ?? "",
				createName = model.createName,
				createTime = model.createTime
			};
		}

		/// <summary>
		/// Creates a bridge project. It validates the parent project, checks that name and code are
		/// unique, resolves all seven section codes, then queues the general row and the pile row.
		/// A single SubmitChanges writes them together. Returns the new projectId.
		/// </summary>
		public Guid Insert(Models.QProjectBindingModel model)
		{
			// Single throws when the parent project has no row or more than one, so the check
			// below only catches a blank code.
			string xmCode = (from t in _ctx.rstb_XMProject
							 where t.projectXMId == model.xmId
							 select t.projectXMCode).Single<string>();

			if (string.IsNullOrWhiteSpace(xmCode))
			{
				throw new CustomArgumentException("项目工程不存在或项目编码错误");
			}

			// Integer division drops the metres below one kilometre. lc 1250500 gives 1250, so the
			// code part is "001250", and two projects in the same kilometre with the same bywCode
			// collide.
			int lc = model.lc / 1000;
			string projectCode = string.Format("{0}{1}{2}{3}", xmCode, buildTypeCode, lc.ToString("000000"), model.bywCode);
			// A clash on either the trimmed name or the generated code is rejected.
			var query2 = from t in _ctx.rstb_Project
						 where t.projectName == model.projectName.Trim() || t.projectCode == projectCode
						 select t.projectId;
			if (query2.Count() > 0)
			{
				throw new CustomExistenceException("请检查工程名称、起始里程及备用位");
			}

			//获取标段列表
			var bdList = (from t in _ctx.rstb_BDProject
						  where t.xmId == model.xmId
						  select new ValueNameParentViewModel
						  {
							  pId = t.bdTypeCode,
							  id = t.bdId.ToString(),
							  name = t.bdCode
						  }).ToList();
			if (bdList.Count == 0)
			{
				throw new CustomDataNullException("项目工程缺少标段信息");
			}
			// Each section role is checked in turn, and the first unresolved one throws with its
			// own message, before any row is queued.
			string jsbCode = bdCodeBybdId(bdList, ComTypeTag.建设, model.jsb);
			if (jsbCode == string.Empty)
			{
				throw new CustomDataNullException("项目工程缺少建设标段信息");
			}
			string sgbCode = bdCodeBybdId(bdList, ComTypeTag.施工, model.sgb);
			if (sgbCode == string.Empty)
			{
				throw new CustomDataNullException("项目工程缺少施工标段信息");
			}
			string jcbCode = bdCodeBybdId(bdList, ComTypeTag.检测, model.jcb);
			if (jcbCode == string.Empty)
			{
				throw new CustomDataNullException("项目工程缺少检测标段信息");
			}
			string jlbCode = bdCodeBybdId(bdList, ComTypeTag.监理, model.jlb);
			if (jlbCode == string.Empty)
			{
				throw new CustomDataNullException("项目工程缺少监理标段信息");
			}
			string jdbCode = bdCodeBybdId(bdList, ComTypeTag.监督, model.jdb);
			if (jdbCode == string.Empty)
			{
				throw new CustomDataNullException("项目工程缺少监督标段信息");
			}
			string sjbCode = bdCodeBybdId(bdList, ComTypeTag.设计, model.sjb);
			if (sjbCode == string.Empty)
			{
				throw new CustomDataNullException("项目工程缺少设计标段信息");
			}
			string zxbCode = bdCodeBybdId(bdList, ComTypeTag.咨询, model.zxb);
			if (zxbCode == string.Empty)
			{
				throw new CustomDataNullException("项目工程缺少咨询标段信息");
			}
			// The id is generated here so that both rows can share it before anything is saved.
			Guid projectId = Guid.NewGuid();
			var item2 = new rstb_Project
			{
				xmId = model.xmId,
				projectId = projectId,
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
				projectLength = model.length,
				projectEndLC = model.lc + model.length,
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
			_ctx.rstb_Project.InsertOnSubmit(item2);
			var item3 = new rstb_QProject
			{
				projectId = projectId,
				total = model.total,
				jz = model.jz,
				dy = model.dy,
				gy = model.gy,
				sc = model.sc,
				zx = model.zx,
				zxExt = (int)(model.zxExt * 1000f)
			};
			_ctx.rstb_QProject.InsertOnSubmit(item3);
			// Both pending inserts go to the database in this one call.
			_ctx.SubmitChanges();
			return item2.projectId;
		}

		/// <summary>
		/// Updates an existing bridge project and returns a log detail for each field whose value
		/// changed. The details are only returned, not saved here. Validation is the same as
		/// Insert, except that the duplicate check ignores this project's own row. Every check runs
		/// before any field is assigned, so a failed check leaves the entities untouched.
		/// </summary>
		public List<rstb_sysOperationLogDetails> Update(Guid projectId, Models.QProjectBindingModel model)
		{
			string xmCode = (from t in _ctx.rstb_XMProject
							 where t.projectXMId == model.xmId
							 select t.projectXMCode).Single<string>();

			if (string.IsNullOrWhiteSpace(xmCode))
			{
				throw new CustomArgumentException("项目工程不存在或项目编码错误");
			}

			int lc = model.lc / 1000;
			string projectCode = string.Format("{0}{1}{2}{3}", xmCode, buildTypeCode, lc.ToString("000000"), model.bywCode);
			// Excluding projectId lets a project keep its own name and code while still clashing
			// with any other project.
			var query = from t in _ctx.rstb_Project
						where t.projectId != projectId && (t.projectName == model.projectName.Trim() || t.projectCode == projectCode)
						select t.projectId;
			if (query.Count() > 0)
			{
				throw new CustomExistenceException("请检查工程名称、起始里程及备用位");
			}
			var item = (from t in _ctx.rstb_Project
						where t.projectId == projectId
						select t).FirstOrDefault();

			if (item == null)
			{
				throw new CustomDataNullException("工程ID不存在");
			}
			// The pile-count row must exist as well; a project with only the general row is
			// treated as not found.
			var item2 = (from t in _ctx.rstb_QProject
						 where t.projectId == projectId
						 select t).FirstOrDefault();
			if (item2 == null)
			{
				throw new CustomDataNullException("工程ID不存在");
			}
			//获取标段列表
			var bdList = (from t in _ctx.rstb_BDProject
						  where t.xmId == model.xmId
						  select new ValueNameParentViewModel
						  {
							  pId = t.bdTypeCode,
							  id = t.bdId.ToString(),
							  name = t.bdCode
						  }).ToList();
			if (bdList.Count == 0)
			{
				throw new CustomDataNullException("项目工程缺少标段信息");
			}
			string jsbCode = bdCodeBybdId(bdList, ComTypeTag.建设, model.jsb);
			if (jsbCode == string.Empty)
			{
				throw new CustomDataNullException("项目工程缺少建设标段信息");
			}
			string sgbCode = bdCodeBybdId(bdList, ComTypeTag.施工, model.sgb);
			if (sgbCode == string.Empty)
			{
				throw new CustomDataNullException("项目工程缺少施工标段信息");
			}
			string jcbCode = bdCodeBybdId(bdList, ComTypeTag.检测, model.jcb);
			if (jcbCode == string.Empty)
			{
				throw new CustomDataNullException("项目工程缺少检测标段信息");
			}
			string jlbCode = bdCodeBybdId(bdList, ComTypeTag.监理, model.jlb);
			if (jlbCode == string.Empty)
			{
				throw new CustomDataNullException("项目工程缺少监理标段信息");
			}
			string jdbCode = bdCodeBybdId(bdList, ComTypeTag.监督, model.jdb);
			if (jdbCode == string.Empty)
			{
				throw new CustomDataNullException("项目工程缺少监督标段信息");
			}
			string sjbCode = bdCodeBybdId(bdList, ComTypeTag.设计, model.sjb);
			if (sjbCode == string.Empty)
			{
				throw new CustomDataNullException("项目工程缺少设计标段信息");
			}
			string zxbCode = bdCodeBybdId(bdList, ComTypeTag.咨询, model.zxb);
			if (zxbCode == string.Empty)
			{
				throw new CustomDataNullException("项目工程缺少咨询标段信息");
			}
			// From here each tracked field is compared with the new value. A log entry is added
			// and the field assigned only when they differ, so an unchanged update returns an
			// empty list.
			var logs = new List<rstb_sysOperationLogDetails>();

			if (item.xmId != model.xmId)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "xmId",
					fieldName = "所属项目ID",
					prevValue = item.xmId.ToString(),
					afterValue = model.xmId.ToString()
				});
				item.xmId = model.xmId;
			}
			if (item.projectName != model.projectName.Trim())
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "projectName",
					fieldName = "工程名称",
					prevValue = item.projectName,
					afterValue = model.projectName.Trim()
				});
				item.projectName = model.projectName.Trim();
			}
			// Address and remark are overwritten without any comparison, so their changes never
			// appear in the logs.
			item.projectAddress = model.address;
			if (item.projectCode != projectCode)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "projectCode",
					fieldName = "工程编码",
					prevValue = item.projectCode,
					afterValue = projectCode
				});
				item.projectCode = projectCode;
			}
			if (item.bywCode != model.bywCode)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "bywCode",
					fieldName = "工程备用位",
					prevValue = item.bywCode,
					afterValue = model.bywCode
				});
				item.bywCode = model.bywCode;
			}
			// Chainage values in the log are the raw millimetre integers, formatted with at least
			// six digits.
			if (item.projectLC != model.lc)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "projectLC",
					fieldName = "起始里程",
					prevValue = item.projectLC.ToString("000000.###"),
					afterValue = model.lc.ToString("000000.###")
				});
				item.projectLC = model.lc;
			}
			if (item.projectLCFlag != model.lcFlag)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "projectLCFlag",
					fieldName = "里程标识",
					prevValue = item.projectLCFlag,
					afterValue = model.lcFlag
				});
				item.projectLCFlag = model.lcFlag;
			}
			// End chainage is recomputed from the new start and length, and is compared separately
			// because either input may have changed it.
			int endLc = model.lc + model.length;
			if (item.projectLength != model.length)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "projectLength",
					fieldName = "工程长度(mm)",
					prevValue = item.projectLength.ToString(),
					afterValue = model.length.ToString()
				});
				item.projectLength = model.length;
			}
			if (item.projectEndLC != endLc)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "projectEndLC",
					fieldName = "截止里程",
					prevValue = ((item.projectEndLC) ?? 0).ToString("000000.###"),
					afterValue = endLc.ToString("000000.###")
				});
				item.projectEndLC = endLc;
			}
			if (item.projectDrawNo != model.drawNo)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "projectDrawNo",
					fieldName = "图纸编号",
					prevValue = item.projectDrawNo,
					afterValue = model.drawNo
				});
				item.projectDrawNo = model.drawNo;
			}
			// Section changes are detected by id, but the log records the codes. The code is
			// updated together with the id so the two stay consistent.
			if (item.JcbId != model.jcb)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "JcbCode",
					fieldName = "检测标",
					prevValue = item.JcbCode,
					afterValue = jcbCode
				});
				item.JcbId = model.jcb;
				item.JcbCode = jcbCode;
			}
			if (item.JsbId != model.jsb)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "JsbCode",
					fieldName = "建设标",
					prevValue = item.JsbCode,
					afterValue = jsbCode
				});
				item.JsbId = model.jsb;
				item.JsbCode = jsbCode;
			}
			if (item.SgbId != model.sgb)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "SgbCode",
					fieldName = "施工标",
					prevValue = item.SgbCode,
					afterValue = sgbCode
				});
				item.SgbId = model.sgb;
				item.SgbCode = sgbCode;
			}
			if (item.JlbId != model.jlb)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "JlbCode",
					fieldName = "监理标",
					prevValue = item.JlbCode,
					afterValue = jlbCode
				});
				item.JlbId = model.jlb;
				item.JlbCode = jlbCode;
			}
			if (item.JdbId != model.jdb)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "JdbCode",
					fieldName = "监督标",
					prevValue = item.JdbCode,
					afterValue = jdbCode
				});
				item.JdbId = model.jdb;
				item.JdbCode = jdbCode;
			}
			if (item.SjbId != model.sjb)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "SjbCode",
					fieldName = "设计标",
					prevValue = item.SjbCode,
					afterValue = sjbCode
				});
				item.SjbId = model.sjb;
				item.SjbCode = sjbCode;
			}
			if (item.ZxbId != model.zxb)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "ZxbCode",
					fieldName = "咨询标",
					prevValue = item.ZxbCode,
					afterValue = zxbCode
				});
				item.ZxbId = model.zxb;
				item.ZxbCode = zxbCode;
			}
			item.projectRemark = model.remark;
			// Pile counts live on the second entity, item2, which is saved by the same
			// SubmitChanges below.
			if (item2.total != model.total)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "total",
					fieldName = "总桩数",
					prevValue = item2.total.ToString(),
					afterValue = model.total.ToString()
				});
				item2.total = model.total;
			}
			if (item2.jz != model.jz)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "jz",
					fieldName = "静载",
					prevValue = item2.jz.ToString(),
					afterValue = model.jz.ToString()
				});
				item2.jz = model.jz;
			}
			if (item2.dy != model.dy)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "dy",
					fieldName = "低应变",
					prevValue = item2.dy.ToString(),
					afterValue = model.dy.ToString()
				});
				item2.dy = model.dy;
			}
			if (item2.gy != model.gy)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "gy",
					fieldName = "高应变",
					prevValue = item2.gy.ToString(),
					afterValue = model.gy.ToString()
				});
				item2.gy = model.gy;
			}
			if (item2.sc != model.sc)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "sc",
					fieldName = "声测",
					prevValue = item2.sc.ToString(),
					afterValue = model.sc.ToString()
				});
				item2.sc = model.sc;
			}
			if (item2.zx != model.zx)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "zx",
					fieldName = "钻芯",
					prevValue = item2.zx.ToString(),
					afterValue = model.zx.ToString()
				});
				item2.zx = model.zx;
			}
			// The new value is converted to stored millimetres before comparing, so 2.5 m matches
			// a stored 2500 and produces no log entry.
			int zxExt = (int)(model.zxExt * 1000f);
			if (item2.zxExt != zxExt)
			{
				logs.Add(new rstb_sysOperationLogDetails
				{
					fieldKey = "zxExt",
					fieldName = "钻芯延米",
					prevValue = (item2.zxExt / 1000f).ToString(),
					afterValue = model.zxExt.ToString()
				});
				item2.zxExt = zxExt;
			}
			// Changes to both entities are written in this single call.
			_ctx.SubmitChanges();
			return logs;
		}

		/// <summary>
		/// Deletes a project and its pile-count row. It refuses while any rstb_TestPlan row still
		/// references the project. Returns true on success; every failure throws instead of
		/// returning false.
		/// </summary>
		public bool Delete(Guid projectId)
		{
			var item = (from t in _ctx.rstb_Project
						where t.projectId == projectId
						select t).FirstOrDefault();
			if (item == null)
			{
				throw new CustomDataNullException("工程ID不存在");
			}
			// Dependent test plans must be removed first; otherwise they would be left pointing at
			// a deleted project.
			if ((from t in _ctx.rstb_TestPlan
				 where t.projectId == projectId
				 select t).Count() != 0)
			{
				throw new CustomExistenceException("请清空当前工程下的报检单数据");
			}
			var item2 = (from t in _ctx.rstb_QProject
						 where t.projectId == projectId
						 select t).FirstOrDefault();
			if (item2 == null)
			{
				throw new CustomDataNullException("工程ID不存在");
			}
			// Both deletions are queued and then written by one SubmitChanges.
			_ctx.rstb_Project.DeleteOnSubmit(item);
			_ctx.rstb_QProject.DeleteOnSubmit(item2);
			_ctx.SubmitChanges();
			return true;
		}
	}
}
