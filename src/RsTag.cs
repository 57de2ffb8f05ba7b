/*
 * Defines the shared string codes for permission tags, workflow actions, company types, dictionary
 * categories, factory codes and test modes, each exposed as a static member so callers use one
 * spelling. Only RsTag has logic: GetTagName upper-cases a tag and maps it to a Chinese display
 * name, returning an empty string for anything it does not list. The codes are plain strings, not
 * enums, so two sets can hold the same text, such as "ADD" in RsTag and RsActionTag or "ZX" in
 * ComTypeTag and TestModeCodeTag.
 */
namespace TaldaFen
{
    /// <summary>
    /// 权限类型,如浏览、新增、编辑、删除等等
    /// </summary>
    public class RsTag
    {
        public static string Browse
        {
            // Each tag is a get-only static property returning an upper-case literal. Properties
            // cannot serve as case labels, so GetTagName repeats every literal, and changing a
            // value here needs the matching case changed too.
            get { return "BROWSE"; }
        }
        /// <summary>
        /// 标签:检查功能点请使用此标签
        /// </summary>
        public static string Add
        {
            get { return "ADD"; }
        }
        /// <summary>
        /// 标签:检查功能点请使用此标签
        /// </summary>
        public static string Edit
        {
            get { return "EDIT"; }
        }
        /// <summary>
        /// 标签:检查功能点请使用此标签
        /// </summary>
        public static string Delete
        {
            get { return "DELETE"; }
        }
        /// <summary>
        /// 标签:检查功能点请使用此标签
        /// </summary>
        public static string Search
        {
            get { return "SEARCH"; }
        }
        /// <summary>
        /// 标签:检查功能点请使用此标签
        /// </summary>
        public static string Verify
        {
            get { return "VERIFY"; }
        }
        /// <summary>
        /// 标签:检查功能点请使用此标签
        /// </summary>
        public static string Move
        {
            get { return "MOVE"; }
        }
        /// <summary>
        /// 标签:检查功能点请使用此标签
        /// </summary>
        public static string Download
        {
            get { return "DOWNLOAD"; }
        }
        /// <summary>
        /// 标签:检查功能点请使用此标签
        /// </summary>
        public static string Grant
        {
            get { return "GRANT"; }
        }
        /// <summary>
        /// 标签:检查功能点请使用此标签
        /// </summary>
        public static string View
        {
            get { return "VIEW"; }
        }
        /// <summary>
        /// 标签:检查功能点请使用此标签
        /// </summary>
        public static string Lock
        {
            get { return "LOCK"; }
        }
        /// <summary>
        /// 标签:检查功能点请使用此标签
        /// </summary>
        public static string Review
        {
            get { return "REVIEW"; }
        }
        /// <summary>
        /// 标签:检查功能点请使用此标签
        /// </summary>
        public static string Accept
        {
            get { return "ACCEPT"; }
        }
        /// <summary>
        /// 标签:检查功能点请使用此标签
        /// </summary>
        public static string Print
        {
            get { return "PRINT"; }
        }
        /// <summary>
        /// 标签:检查功能点请使用此标签
        /// </summary>
        public static string INVALID
        {
            // This member and APPROVAL are named in upper case, unlike the rest. Callers write
            // RsTag.INVALID, while RsActionTag spells the same value Invalid.
            get { return "INVALID"; }
        }
        /// <summary>
        /// 标签:检查功能点请使用此标签
        /// </summary>
        public static string APPROVAL
        {
            // The stage words APPROVAL, VERIFY, REVIEW and ACCEPT reappear in RsActionTag with
            // PASS, BACK or GRANT appended, and GetTagName does not handle those compound values.
            get { return "APPROVAL"; }
        }
        /// <summary>
        /// 标签:检查功能点请使用此标签
        /// </summary>
        public static string Submit
        {
            // Matches RsActionTag.Submit, and GetTagName gives 提交 for either.
            get { return "SUBMIT"; }
        }

        /// <summary>
        /// 获取标签名称
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static string GetTagName(string tag)
        {
            // Starts empty so a tag with no matching case, such as "VERIFYPASS" or "PUBLISH",
            // comes back as an empty string rather than null.
            var tagname = string.Empty;
            // Upper-casing makes the match ignore case: "add", "Add" and "ADD" all reach the ADD
            // case and return 新增. A null tag throws a NullReferenceException here, since ToUpper
            // is called without a check.
            switch (tag.ToUpper())
            {
                // There is one case for each of the seventeen RsTag values. The labels are all
                // distinct, so their order has no effect on the result.
                case "BROWSE":
                    tagname = "浏览";
                    break;
                case "ADD":
                    tagname = "新增";
                    break;
                case "EDIT":
                    tagname = "编辑";
                    break;
                case "DELETE":
                    tagname = "删除";
                    break;
                case "SEARCH":
                    tagname = "搜索";
                    break;
                case "VERIFY":
                    tagname = "审核";
                    break;
                case "MOVE":
                    tagname = "移动";
                    break;
                case "DOWNLOAD":
                    tagname = "下载";
                    break;
                case "GRANT":
                    tagname = "授权";
                    break;
                case "VIEW":
                    tagname = "查看";
                    break;
                case "LOCK":
                    tagname = "锁定";
                    break;
                case "REVIEW":
                    tagname = "复核";
                    break;
                case "ACCEPT":
                    tagname = "受理";
                    break;
                case "PRINT":
                    tagname = "打印";
                    break;
                case "APPROVAL":
                    tagname = "批准";
                    break;
                case "INVALID":
                    tagname = "作废";
                    break;
                case "SUBMIT":
                    tagname = "提交";
                    break;
            }

            return tagname;
        }
    }

    /// <summary>
    /// Action codes for a record's workflow steps. Apart from single words such as ADD or PUBLISH,
    /// the values join a stage word (VERIFY, REVIEW, APPROVAL, ACCEPT or INVALID) with an outcome
    /// or step word. Six values, ADD, EDIT, DELETE, SUBMIT, PRINT and INVALID, share their text
    /// with RsTag, and they are the only ones GetTagName names.
    /// </summary>
    public class RsActionTag
    {
        /// <summary>
        /// 新增
        /// </summary>
        public static string Add
        {
            get { return "ADD"; }
        }
        /// <summary>
        /// 编辑
        /// </summary>
        public static string Edit
        {
            get { return "EDIT"; }
        }
        /// <summary>
        /// 删除
        /// </summary>
        public static string Delete
        {
            get { return "DELETE"; }
        }
        /// <summary>
        /// 提交：独立机构进行检验请使用此标识
        /// </summary>
        public static string Submit
        {
            get { return "SUBMIT"; }
        }
        /// <summary>
        /// 审核通过
        /// </summary>
        public static string VerifyPass
        {
            // Compound codes have no separator, so compare them whole. A prefix test for "VERIFY"
            // would also match VERIFYBACK and VERIFYGRANT, and an equality test against
            // RsTag.Verify would match none of them.
            get { return "VERIFYPASS"; }
        }
        /// <summary>
        /// 审核退回
        /// </summary>
        public static string VerifyBack
        {
            get { return "VERIFYBACK"; }
        }
        /// <summary>
        /// 审核完毕－授权其他人：至少用到一个权限
        /// </summary>
        public static string VerifyGrant
        {
            get { return "VERIFYGRANT"; }
        }
        /// <summary>
        /// 复核通过
        /// </summary>
        public static string ReviewPass
        {
            get { return "REVIEWPASS"; }
        }
        /// <summary>
        /// 复核退回
        /// </summary>
        public static string ReviewBack
        {
            get { return "REVIEWBACK"; }
        }
        /// <summary>
        /// 复核完毕－授权其他人：至少用到一个权限
        /// </summary>
        public static string ReviewGrant
        {
            get { return "REVIEWGRANT"; }
        }
        /// <summary>
        /// 批准通过
        /// </summary>
        public static string ApprovalPass
        {
            get { return "APPROVALPASS"; }
        }
        /// <summary>
        /// 批准退回
        /// </summary>
        public static string ApprovalBack
        {
            get { return "APPROVALBACK"; }
        }
        /// <summary>
        /// 批准完毕－授权其他人：至少用到一个权限
        /// </summary>
        public static string ApprovalGrant
        {
            get { return "APPROVALGRANT"; }
        }
        /// <summary>
        /// 受理通过
        /// </summary>
        public static string AcceptPass
        {
            get { return "ACCEPTPASS"; }
        }
        /// <summary>
        /// 受理退回
        /// </summary>
        public static string AcceptBack
        {
            get { return "ACCEPTBACK"; }
        }
        /// <summary>
        /// 受理完毕－授权其他人：至少用到一个权限
        /// </summary>
        public static string AcceptGrant
        {
            get { return "ACCEPTGRANT"; }
        }
        /// <summary>
        /// 打印
        /// </summary>
        public static string Print
        {
            get { return "PRINT"; }
        }
        /// <summary>
        /// 作废
        /// </summary>
        public static string Invalid
        {
            // Same text as RsTag.INVALID. The three void codes below also start with it, so a
            // StartsWith("INVALID") test matches four values.
            get { return "INVALID"; }
        }
        /// <summary>
        /// 作废审核
        /// </summary>
        public static string InvalidVerify
        {
            get { return "INVALIDVERIFY"; }
        }
        /// <summary>
        /// 作废批准
        /// </summary>
        public static string InvalidApproval
        {
            get { return "INVALIDAPPROVAL"; }
        }
        /// <summary>
        /// 作废撤销
        /// </summary>
        public static string InvalidRevoke
        {
            get { return "INVALIDREVOKE"; }
        }
        /// <summary>
        /// 发布
        /// </summary>
        public static string Publish
        {
            // PUBLISH has no RsTag counterpart, so GetTagName returns an empty string for it.
            get { return "PUBLISH"; }
        }
    }

    /// <summary>
    /// Company-type codes: each property is named in Chinese and returns a two-letter upper-case
    /// value.
    /// </summary>
    public class ComTypeTag
    {
        /// <summary>
        /// Tags repeats the seven values of the properties below, in the same order, as separate
        /// literals, so adding or changing a company type means editing both places. It is one
        /// shared array instance, not a copy per caller.
        /// </summary>
        public static string[] Tags = { "JC", "JD", "JS", "JL", "SG", "ZX", "SJ" };
        public static string 检测
        {
            get { return "JC"; }
        }
        public static string 监督
        {
            get { return "JD"; }
        }
        public static string 建设
        {
            get { return "JS"; }
        }
        public static string 监理
        {
            get { return "JL"; }
        }
        public static string 施工
        {
            get { return "SG"; }
        }
        /// <summary>
        /// "ZX" is also TestModeCodeTag.ZX, so a code string alone does not tell a company type
        /// from a test mode.
        /// </summary>
        public static string 咨询
        {
            get { return "ZX"; }
        }
        public static string 设计
        {
            get { return "SJ"; }
        }
    }

    /// <summary>
    /// Dictionary category keys. Each property returns its own name as text, with one exception at
    /// ProjectBywType, so code should read the property rather than spell the key.
    /// </summary>
    public class AppDictType
    {
        public static string BuildType { get { return "BuildType"; } }
        public static string ComDocType { get { return "ComDocType"; } }
        public static string ComType { get { return "ComType"; } }
        public static string EquipType { get { return "EquipType"; } }
        public static string PackageType { get { return "PackageType"; } }
        public static string K30Bearing { get { return "K30Bearing"; } }
        public static string K30Direction { get { return "K30Direction"; } }
        public static string K30Position { get { return "K30Position"; } }
        public static string K30Way { get { return "K30Way"; } }

        public static string LedgerDocType { get { return "LedgerDocType"; } }
        public static string PersonDocType { get { return "PersonDocType"; } }
        public static string PersonType { get { return "PersonType"; } }
        public static string PileType { get { return "PileType"; } }
        public static string PileXS { get { return "PileXS"; } }
        /// <summary>
        /// The value here is "ProjectBYW", not the property name, so the literal "ProjectBywType"
        /// does not equal this key.
        /// </summary>
        public static string ProjectBywType { get { return "ProjectBYW"; } }
        public static string ProjectDocType { get { return "ProjectDocType"; } }
        public static string SDPosition { get { return "SDPosition"; } }
        public static string SmsType { get { return "SmsType"; } }
        public static string TestMode { get { return "TestMode"; } }
        public static string TestScope { get { return "TestScope"; } }
        public static string XMDocType { get { return "XMDocType"; } }

        public static string EquipDocType { get { return "EquipDocType"; } }
        public static string KSTestType { get { return "KSTestType"; } }
        public static string KSResult { get { return "KSResult"; } }
        public static string IsValid { get { return "IsValid"; } }

        /// <summary>
        /// 检测方式
        /// </summary>
        public static string TestWay { get { return "TestWay"; } }
        /// <summary>
        /// 检测项目
        /// </summary>
        public static string TestQuota { get { return "TestQuota"; } }
        /// <summary>
        /// 检测依据(试验规范)
        /// </summary>
        public static string TestStandard { get { return "TestStandard"; } }

        /// <summary>
        /// 金属材料检测类别
        /// </summary>
        public static string JZTestType { get { return "JZTestType"; } }
    }

    /// <summary>
    /// Codes held in static readonly fields, set once when the type initializes. Both values are
    /// lower case, unlike most codes here, so an ordinal comparison against an upper-cased input
    /// will not match them.
    /// </summary>
    public class FactCode
    {
        public static readonly string FENLERIO = "fenlerio";

        public static readonly string Unknown = "unknown";

    }
    /// <summary>
    /// Test-mode codes held as static readonly fields. Unlike const, they cannot be used in switch
    /// case labels or attribute arguments.
    /// </summary>
    public class TestModeCodeTag
    {
        public static readonly string YS = "YS";
        public static readonly string ED = "ED";
        public static readonly string JZ = "JZ";
        /// <summary>
        /// 跨座式单轨【20190308新增】
        /// </summary>
        public static readonly string DZ = "DZ";
        /// <summary>
        /// 钢弹簧浮置板
        /// </summary>
        public static readonly string FH = "FH";
        /// <summary>
        /// 地铁电客车
        /// </summary>
        public static readonly string DY = "DY";
        /// <summary>
        /// 钢轨扣件
        /// </summary>
        public static readonly string GY = "GY";
        /// <summary>
        /// 市政道路
        /// </summary>
        public static readonly string SC = "SC";
        /// <summary>
        /// 增项
        /// </summary>
        public static readonly string ZX = "ZX";
        /// <summary>
        /// 矿石
        /// </summary>
        public static readonly string KS = "KS";
    }
}
