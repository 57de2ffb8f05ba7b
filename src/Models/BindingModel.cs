/*
 * Declares the request and response shapes for modules, people, accounts and construction
 * projects, using System.ComponentModel.DataAnnotations attributes on the binding and paging
 * classes so that model validation can reject input before it reaches other code. Each Display
 * name is substituted into the {0} placeholder of that attribute's error message. The *ViewModel
 * classes carry no attributes and are plain output containers. Shared fields come through
 * inheritance: two paging parameter classes extend PageParamModel, PersonBindingModel extends
 * PersonBaseBindingModel, and the project view models extend ProjectBaseViewModel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TaldaFen.Models
{
    /// <summary>
    /// Input for creating or editing a module category; the parent ID places the category in a tree
    /// under another category.
    /// </summary>
    public class ModuleTypeBindingModel
    {
        [Display(Name = "模块分类上级ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "{0}不能缺少")]
        public Guid moduleTypeParentId { get; set; }
        /// <summary>
        /// Range(0, int.MaxValue) accepts any non-negative order, so 0 passes and -1 fails with the
        /// "cannot be less than 0" message.
        /// </summary>
        [Display(Name = "模块分类排序")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "{0}不能缺少")]
        [Range(0, int.MaxValue, ErrorMessage = "{0}不能小于0")]
        public int moduleTypeOrder { get; set; }
        /// <summary>
        /// StringLength allows null, so Required does the presence check and StringLength only caps
        /// a supplied name at 50 characters: 50 passes, 51 fails.
        /// </summary>
        [Display(Name = "模块分类名称")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "{0}不能缺少")]
        [StringLength(50, ErrorMessage = "{0}字符长度不能大于{1}")]
        public string moduleTypeName { get; set; }
    }

    /// <summary>
    /// Input for a module that sits inside a category given by moduleTypeId; moduleName and
    /// moduleCode are both required and capped at 50 characters.
    /// </summary>
    public class ModuleBindingModel
    {
        [Display(Name = "模块分类ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "不能缺少{0}")]
        public Guid moduleTypeId { get; set; }
        [Display(Name = "模块名称")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "不能缺少{0}")]
        [StringLength(50, ErrorMessage = "{0}的最大字符长度为 {1}")]
        public string moduleName { get; set; }
        [Display(Name = "模块编码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "不能缺少{0}")]
        [StringLength(50, ErrorMessage = "{0}的最大字符长度为 {1}")]
        public string moduleCode { get; set; }
        /// <summary>
        /// RegularExpressionAttribute passes only when the match spans the entire value, so every
        /// character must fall outside the range in the brackets; a null or empty URL skips the
        /// check, since the field is not Required.
        /// </summary>
        [Display(Name = "模块入口页码url")]
        [StringLength(200, ErrorMessage = "{0}的最大字符长度为 {1}")]
        [RegularExpression("[^一-龥]+", ErrorMessage = "{0}不能包含中文")]
        public string moduleUrl { get; set; }
        [Display(Name = "模块说明")]
        [StringLength(50, ErrorMessage = "{0}的最大字符长度为 {1}")]
        public string moduleDescription { get; set; }
        /// <summary>
        /// moduleOrder has Required but no Range, so unlike moduleTypeOrder it accepts negative
        /// values.
        /// </summary>
        [Display(Name = "模块排序")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "不能缺少{0}")]
        public int moduleOrder { get; set; }
        /// <summary>
        /// Range(0, 1) on a byte makes this a flag: 0 and 1 pass, and 2 fails with a message that
        /// fills {1} and {2} with 0 and 1.
        /// </summary>
        [Display(Name = "是否显示到菜单")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "不能缺少{0}")]
        [Range(0, 1, ErrorMessage = "{0}的取值范围为 {1} - {2}")]
        public byte isMenu { get; set; }
        [Display(Name = "是否启用模块")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "不能缺少{0}")]
        [Range(0, 1, ErrorMessage = "{0}的取值范围为 {1} - {2}")]
        public byte isEnable { get; set; }
        /// <summary>
        /// A single required string here, while ModuleViewModel exposes the same name as
        /// List&lt;string&gt;; turning one into the other is not done in this class.
        /// </summary>
        [Display(Name = "模块权限列表")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "不能缺少{0}")]
        public string authorityTag { get; set; }
    }

    /// <summary>
    /// Minimal category data with its ID and parent ID, enough to rebuild the category tree;
    /// ModuleTypeViewModel adds the order.
    /// </summary>
    public class ModuleTypeLiteViewModel
    {
        public Guid moduleTypeId { get; set; }
        public Guid moduleTypeParentId { get; set; }
        public string moduleTypeName { get; set; }
    }
    public class ModuleTypeViewModel : ModuleTypeLiteViewModel
    {
        public int moduleTypeOrder { get; set; }
    }

    /// <summary>
    /// Minimal module data linking a module ID to its category ID and name.
    /// </summary>
    public class ModuleLiteViewModel
    {
        public Guid moduleId { get; set; }
        public Guid moduleTypeId { get; set; }
        public string moduleName { get; set; }
    }
    /// <summary>
    /// Output form of a module; it has no moduleId, and authorityTag is a list rather than the
    /// single string that ModuleBindingModel binds.
    /// </summary>
    public class ModuleViewModel
    {
        public Guid moduleTypeId { get; set; }
        public string moduleName { get; set; }
        public string moduleCode { get; set; }
        public string moduleUrl { get; set; }
        public string moduleDescription { get; set; }
        public int moduleOrder { get; set; }
        public byte isMenu { get; set; }
        public byte isEnable { get; set; }
        public List<string> authorityTag { get; set; }
    }

    /// <summary>
    /// Shared paging input that the person and project query parameters inherit.
    /// </summary>
    public class PageParamModel
    {
        /// <summary>
        /// Page size must be 1 to 100 inclusive, so 0 and 101 both fail with the fixed message.
        /// </summary>
        [Display(Name = "每次提取记录条数")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入每页显示记录数")]
        [Range(1, 100, ErrorMessage = "每页显示记录数只能位于1-100之间")]
        public int pageSize { get; set; }
        /// <summary>
        /// Pages are numbered from 1; a pageIndex of 0 fails validation.
        /// </summary>
        [Display(Name = "当前页码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [Range(1, int.MaxValue, ErrorMessage = "页码不能小于1")]
        public int pageIndex { get; set; }
    }

    /// <summary>
    /// Person query: paging plus optional filters. Neither filter carries Required, so both may be
    /// left out.
    /// </summary>
    public class PersonPageParam : PageParamModel
    {
        [Display(Name = "单位ID")]
        
        public Guid comId { get; set; }

        [Display(Name = "真实姓名")]
        public string realName { get; set; }


    }
    /// <summary>
    /// Full person input: the base personal fields plus the login name and role that
    /// AccountBindingModel also declares with the same rules.
    /// </summary>
    public class PersonBindingModel : PersonBaseBindingModel
    {
        [Display(Name = "用户登录名")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入用户登录名")]
        [StringLength(50, ErrorMessage = "用户登录名字符数不超过{0}")]
        public string accountName { get; set; }

        [Display(Name = "角色ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择用户角色")]
        public Guid roleId { get; set; }
    }
    /// <summary>
    /// Core person fields shared by create and edit input; apart from realName and comId, each
    /// field is optional and only length-capped.
    /// </summary>
    public class PersonBaseBindingModel
    {
        /// <summary>
        /// Real names are capped at 10 characters; {1} in the message becomes that maximum of 10.
        /// </summary>
        [Display(Name = "真实姓名")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入真实姓名")]
        [StringLength(10, ErrorMessage = "真实姓名字符数不超过{1}")]
        public string realName { get; set; }
        [Display(Name = "性别")]
        [StringLength(2, ErrorMessage = "性别字符数不超过{1}")]
        public string sex { get; set; }
        [Display(Name = "工作单位ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择工作单位")]
        public Guid comId { get; set; }
        [Display(Name = "人员类别")]
        [StringLength(20, ErrorMessage = "{0}字符数不超过{1}")]
        public string personType { get; set; }
        [Display(Name = "电话号码")]
        [StringLength(50, ErrorMessage = "{0}字符数不超过{1}")]
        public string phone { get; set; }
        [Display(Name = "手机号码")]
        [StringLength(50, ErrorMessage = "{0}字符数不超过{1}")]
        public string mobile { get; set; }
        [Display(Name = "电子邮件")]
        [StringLength(50, ErrorMessage = "{0}字符数不超过{1}")]
        public string email { get; set; }
        [Display(Name = "上岗证号码")]
        [StringLength(50, ErrorMessage = "{0}字符数不超过{1}")]
        public string personWorkNo { get; set; }
        [Display(Name = "从事检测工作项目")]
        [StringLength(20, ErrorMessage = "从事检测工作项目字符数不超过{0}")]
        public string personWorkScope { get; set; }
        /// <summary>
        /// No length attribute, so remarks of any length pass validation.
        /// </summary>
        [Display(Name = "备注说明")]
        public string personRemark { get; set; }


    }

    /// <summary>
    /// Extra person details kept as strings; the date and year fields are checked by pattern rather
    /// than parsed.
    /// </summary>
    public class PersonExtBindingModel
    {
        /// <summary>
        /// The pattern checks only the digit layout yyyy-MM-dd, so a value such as 1999-02-30 still
        /// matches; an empty or null value is not checked.
        /// </summary>
        [Display(Name = "生日")]
        [RegularExpression("^(\\d{4})(-)(\\d{2})(-)(\\d{2})$", ErrorMessage = "生日日期格式错误")]
        public string personBirthDay { get; set; }
        [Display(Name = "身份证号")]
        [StringLength(50, ErrorMessage = "身份证号字符数不超过{1}")]
        public string cardNo { get; set; }
        /// <summary>
        /// Exactly four digits; "2010" passes, while "10" and "2010-06" fail.
        /// </summary>
        [Display(Name = "毕业年份")]
        [RegularExpression("^(\\d{4})$", ErrorMessage = "毕业年份格式错误")]
        public string personEduEndDate { get; set; }
        [Display(Name = "开始工作日期")]
        [RegularExpression("^(\\d{4})(-)(\\d{2})(-)(\\d{2})$", ErrorMessage = "开始工作日期格式错误")]
        public string personWorkDate { get; set; }
        [Display(Name = "文化程度")]
        [StringLength(20, ErrorMessage = "文化程度字符数不超过{1}")]
        public string personEduLevel { get; set; }
        [Display(Name = "毕业院校")]
        [StringLength(50, ErrorMessage = "毕业院校字符数不超过{1}")]
        public string personEduSchool { get; set; }
        [Display(Name = "专业")]
        [StringLength(20, ErrorMessage = "专业字符数不超过{1}")]
        public string personEduProfessional { get; set; }
        [Display(Name = "职称")]
        [StringLength(20, ErrorMessage = "职称字符数不超过{1}")]
        public string personProfTitle { get; set; }
        [Display(Name = "职务")]
        [StringLength(20, ErrorMessage = "职务字符数不超过{1}")]
        public string personPosition { get; set; }
    }

    /// <summary>
    /// Login account input with a required name of at most 50 characters and a required role ID.
    /// </summary>
    public class AccountBindingModel
    {
        [Display(Name = "用户登录名")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入用户登录名")]
        [StringLength(50, ErrorMessage = "用户登录名字符数不超过{1}")]
        public string accountName { get; set; }

        [Display(Name = "角色ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择用户角色")]
        public Guid roleId { get; set; }

    }
    /// <summary>
    /// One entry of a person's work history; the two date strings use the same yyyy-MM-dd layout
    /// check as PersonExtBindingModel.
    /// </summary>
    public class JobResumeEntity
    {
        [Display(Name = "开始工作日期")]
        [RegularExpression("^(\\d{4})(-)(\\d{2})(-)(\\d{2})$", ErrorMessage = "开始工作日期格式错误")]
        public string workStartDate { get; set; }

        [Display(Name = "截止工作日期")]
        [RegularExpression("^(\\d{4})(-)(\\d{2})(-)(\\d{2})$", ErrorMessage = "截止工作日期日期格式错误")]
        public string workEndDate { get; set; }

        [Display(Name = "工作单位名称")]
        [StringLength(50, ErrorMessage = "工作单位名称字符数不超过{1}")]
        public string workCompany { get; set; }

        [Display(Name = "从事工作")]
        [StringLength(50, ErrorMessage = "从事工作字符数不超过{1}")]
        public string workProf { get; set; }

        [Display(Name = "工作职位")]
        [StringLength(50, ErrorMessage = "工作职位字符数不超过{1}")]
        public string workPosition { get; set; }

        /// <summary>
        /// Reward and penalty text have no length or format rules.
        /// </summary>
        [Display(Name = "工作奖励")]
        public string workReward { get; set; }

        [Display(Name = "工作处罚")]
        public string workPunished { get; set; }
    }
    /// <summary>
    /// Project input keyed by the parent project xmId, with the section references given as Guids;
    /// jsb and jlb are non-nullable, while zxb, sjb and jdb are Guid? so they can be absent.
    /// </summary>
    public class ProjectBindingModel
    {
        [Display(Name = "项目")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public Guid xmId { get; set; }

        /// <summary>
        /// AllowEmptyStrings = true makes Required reject only null, so an empty or all-space name
        /// gets through to the 100-character cap.
        /// </summary>
        [Display(Name = "工程名称")]
        [Required(AllowEmptyStrings = true, ErrorMessage = "请输入{0}")]
        [StringLength(100, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string projectName { get; set; }

        [Display(Name = "工程地址")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(50, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string address { get; set; }

        /// <summary>
        /// Three checks together: Required rejects null or blank, StringLength(1, MinimumLength =
        /// 1) demands exactly one character, and the whole-value pattern limits that character to
        /// an ASCII letter or '-'; "A" and "-" pass, "AB" and "1" fail.
        /// </summary>
        [Display(Name = "工程备用位")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        [RegularExpression("[a-zA-Z-]{1}", ErrorMessage = "{0}只能为单个字母或短横线-")]
        [StringLength(1,MinimumLength=1, ErrorMessage = "{0}的字符长度为{1}")]
        public string bywCode { get; set; }

        /// <summary>
        /// The mileage flag is required text of at most 10 characters, not a number.
        /// </summary>
        [Display(Name = "里程标识")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入{0}")]
        [StringLength(10, ErrorMessage = "{0}的最大字符长度为{1}")]
        public string lcFlag { get; set; }

        [Display(Name = "图纸编号")]
        public string drawNo { get; set; }

        [Display(Name = "备注")]
        public string remark { get; set; }

        [Display(Name = "建设标")]
        public Guid jsb { get; set; }

        [Display(Name = "施工标")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public Guid sgb { get; set; }

        [Display(Name = "检测标")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择{0}")]
        public Guid jcb { get; set; }

        [Display(Name = "监理标")]
        public Guid jlb { get; set; }

        /// <summary>
        /// Being nullable, these three Guids bind to null when left out, unlike jsb and jlb, which
        /// default to Guid.Empty.
        /// </summary>
        [Display(Name = "咨询标")]
        public Guid? zxb { get; set; }

        [Display(Name = "设计标")]
        public Guid? sjb { get; set; }

        [Display(Name = "监督标")]
        public Guid? jdb { get; set; }
    }
    /// <summary>
    /// Project query: paging plus a required project ID; the section and name filters are plain
    /// strings with no validation.
    /// </summary>
    public class ProjectPageParam : PageParamModel
    {
        [Display(Name = "工程项目ID")]
        [Required(ErrorMessage = "请选择一个工程项目")]
        public Guid xmId { get; set; }
        public string jcb { get; set; }

        public string sgb { get; set; }

        public string jlb { get; set; }

        public string projectName { get; set; }
    }
    /// <summary>
    /// Columns every project listing shares; each subclass below adds the counts for one kind of
    /// project, and reportDate is kept as a string.
    /// </summary>
    public class ProjectBaseViewModel
    {
        public Guid id { get; set; }
        public string projName { get; set; }
        public string lc { get; set; }
        public string jcb { get; set; }
        public string sgb { get; set; }
        public string jlb { get; set; }
        public string drawNo { get; set; }
        public string reportNo { get; set; }
        public string reportDate { get; set; }

    }
    /// <summary>
    /// Listing row that adds integer counters to the shared project columns; several counters come
    /// in pairs such as dy/dyed and zx/zxed.
    /// </summary>
    public class ProjectQLViewModel:ProjectBaseViewModel
    {
        public int dy { get; set; }
        public int dyed { get; set; }
        public int sc { get; set; }
        public int sced { get; set; }
        public int i { get; set; }
        public int ii { get; set; }
        public int iii { get; set; }
        public int iv { get; set; }
        public int jz { get; set; }
        public int jzed { get; set; }
        public int gy { get; set; }
        public int gyed { get; set; }
        public int zx { get; set; }
        public int zxed { get; set; }
        public int zxExt { get; set; }
        public int zxedExt { get; set; }
    }

    /// <summary>
    /// Listing row that adds a start mileage, a total length and a set of pile counts in groups of
    /// four that share one prefix each.
    /// </summary>
    public class ProjectLJViewModel : ProjectBaseViewModel
    {
        public int startMileage { get; set; }

        public int totalLength { get; set; }

        public int totalPiles { get; set; }
        public int ysPiles { get; set; }
        public int ysedPiles { get; set; }
        public int ysokPiles { get; set; }
        public int ysReOkPiles { get; set; }
        public int k3Piles { get; set; }
        public int k3edPiles { get; set; }
        public int k3okPiles { get; set; }
        public int k3ReOkPiles { get; set; }
        public int edPiles { get; set; }
        public int ededPiles { get; set; }
        public int edokPiles { get; set; }
        public int edReOkPiles { get; set; }


    }
    /// <summary>
    /// Listing row that adds pile type, count, size and spacing to the shared columns, with paired
    /// counters like those in ProjectQLViewModel.
    /// </summary>
    public class ProjectDJViewModel : ProjectBaseViewModel
    {
        public string pileTypeName { get; set; }
        public int totalPiles { get; set; }
        public int pileDiameter { get; set; }
        public int pileLength { get; set; }
        public string pileXSName { get; set; }
        public string pileDistance { get; set; }
        public int dy { get; set; }
        public int dyed { get; set; }
        public int i { get; set; }
        public int ii { get; set; }
        public int iii { get; set; }
        public int iv { get; set; }
        public int jz { get; set; }
        public int jzed { get; set; }
        public int zx { get; set; }
        public int zxed { get; set; }
        public int zxExt { get; set; }
        public int zxedExt { get; set; }
    }
        /// <summary>
        /// Listing row that adds a center mileage held as a string, a total pile count and
        /// counters.
        /// </summary>
        public class ProjectFKViewModel : ProjectBaseViewModel
    {
        public string centerMileage { get; set; }
        public int totalPiles { get; set; }
        public int dy { get; set; }
        public int dyed { get; set; }
        public int sc { get; set; }
        public int sced { get; set; }
        public int i { get; set; }
        public int ii { get; set; }
        public int iii { get; set; }
        public int iv { get; set; }

    }
    /// <summary>
    /// Listing row that adds center mileage, length, line and design values, and paired pile
    /// counters.
    /// </summary>
    public class ProjectFDViewModel : ProjectBaseViewModel
    {
        public string centerMileage { get; set; }
        public int length { get; set; }
        public int lines { get; set; }
        public int design { get; set; }
        public int ldedPiles { get; set; }
        public int htPiles { get; set; }
        public int htedPiles { get; set; }
        public int zxPiles { get; set; }
        public int zxedPiles { get; set; }
    }
    /// <summary>
    /// Listing row that adds center mileage, length and two pairs of pile counters.
    /// </summary>
    public class ProjectFMViewModel : ProjectBaseViewModel
    {
        public string centerMileage { get; set; }
        public int length { get; set; }
        public int mbPiles { get; set; }
        public int mbedPiles { get; set; }
        public int mcPiles { get; set; }
        public int mcedPiles { get; set; }
    }

    /// <summary>
    /// Listing row whose fields are the fields of ProjectFDViewModel and ProjectFMViewModel put
    /// together.
    /// </summary>
    public class ProjectSDViewModel:ProjectBaseViewModel
    {
        public string centerMileage { get; set; }

        public int length { get; set; }

    
        public int lines { get; set; }


       
        public int design { get; set; }


        
        public int ldedPiles { get; set; }

      
        public int htPiles { get; set; }

     
        public int htedPiles { get; set; }

        
        public int zxPiles { get; set; }

    
        public int zxedPiles { get; set; }

   
        public int mbPiles { get; set; }

   
        public int mbedPiles { get; set; }

    
        public int mcPiles { get; set; }

 
        public int mcedPiles { get; set; }
    }

    /// <summary>
    /// Project input that names the labels with projectXX properties and holds them as strings of
    /// up to 20 characters, where ProjectBindingModel uses Guids; projectJCB is the only required
    /// label.
    /// </summary>
    public class ProjectEntity
    {
        [Display(Name = "检测单位")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择工程所属的检测单位")]
        public Guid comId { get; set; }
        /// <summary>
        /// A name must be 4 to 50 characters long, so "abc" and a 51-character name both fail.
        /// </summary>
        [Display(Name = "工程名称")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入工程名称")]
        [StringLength(50, MinimumLength = 4, ErrorMessage = "工程名称的字符长度在{1}-{0}之间")]
        public string projectName { get; set; }
        [Display(Name = "工程地址")]
        [StringLength(50, ErrorMessage = "工程名称的字符长度不超过{0}")]
        public string projectAddress { get; set; }
        /// <summary>
        /// The backup-position code must be exactly one character, but unlike
        /// ProjectBindingModel.bywCode no pattern limits which character.
        /// </summary>
        [Display(Name = "工程备用位编码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择工程备用位")]
        [StringLength(1, MinimumLength = 1, ErrorMessage = "工程备用位编码的字符长度为{0}")]
        public string projectBywTypeCode { get; set; }
        [Display(Name = "建筑类型编码")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择建筑类型")]
        [StringLength(2, MinimumLength = 1, ErrorMessage = "建筑类型编码的字符长度不超过{0}")]
        public string projectBuildTypeCode { get; set; }
        [Display(Name = "工程所属项目ID")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择工程所属项目ID")]
        public Guid projectXMId { get; set; }
        /// <summary>
        /// Mileage is an integer from 0 to 999999 inclusive; 1000000 fails.
        /// </summary>
        [Display(Name = "里程")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请输入里程数，单位m")]
        [Range(0,999999, ErrorMessage = "里程数的取值范围为[{0}-{1}]")]
        public int projectLC { get; set; }
        [Display(Name = "检测标")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "请选择检测标")]
        [StringLength(20, ErrorMessage = "检测标的字符长度不超过{0}")]
        public string projectJCB { get; set; }
        [Display(Name = "建设标")]
        [StringLength(20, ErrorMessage = "建设标的字符长度不超过{0}")]
        public string projectJSB { get; set; }
        [Display(Name = "施工标")]
        [StringLength(20, ErrorMessage = "施工标的字符长度不超过{0}")]
        public string projectSGB { get; set; }
        [Display(Name = "咨询标")]
        [StringLength(20, ErrorMessage = "咨询标的字符长度不超过{0}")]
        public string projectZXB { get; set; }
        [Display(Name = "设计标")]
        [StringLength(20, ErrorMessage = "设计标的字符长度不超过{0}")]
        public string projectSJB { get; set; }
        [Display(Name = "监督标")]
        [StringLength(20, ErrorMessage = "监督标的字符长度不超过{0}")]
        public string projectJDB { get; set; }
        [Display(Name = "监理标")]
        [StringLength(20, ErrorMessage = "监理标的字符长度不超过{0}")]
        public string projectJLB { get; set; }
        [Display(Name = "图纸编号")]
        [StringLength(50, ErrorMessage = "图纸编号的字符长度不超过{0}")]
        public string projectDrawNo { get; set; }
        /// <summary>
        /// DataType(Date) adds display metadata only and does no format check, so any string passes
        /// here, unlike the pattern-checked dates elsewhere.
        /// </summary>
        [Display(Name = "预估开始检测日期")]
        [DataType(DataType.Date)]
        public string projectTestStartDate { get; set; }
        [Display(Name = "预估截止检测日期")]
        [DataType(DataType.Date)]
        public string projectTestEndDate { get; set; }
        [Display(Name = "报告编号")]
        [StringLength(50, ErrorMessage = "报告编号的字符长度不超过{0}")]
        public string projectReportNo { get; set; }
        [Display(Name = "报告日期")]
        [DataType(DataType.Date)]
        public string projectReportDate { get; set; }
        /// <summary>
        /// Remarks have no length limit.
        /// </summary>
        [Display(Name = "工程备注")]
        public string projectRemark { get; set; }
    }
}
