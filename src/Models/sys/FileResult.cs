using System.Web;

namespace TaldaFen.Models.sys
{
    /// <summary>
    /// 单次数据提交修改参数
    /// </summary>
    public class opEditLog
    {
        /// <summary>
        /// 被修改的字段名称
        /// </summary>
        public string key { get; set; }

        public string prevValue { get; set; }

        public string afterValue { get; set; }

        /// <summary>
        /// Renders one field change as a single log line, for example "[name]：[修改前]a =&gt; [修改后]b".
        /// </summary>
        public override string ToString()
        {
            // String.Format writes null values as empty text, so a field that was first set still
            // formats.
            string pattern = "[{0}]：[修改前]{1} => [修改后]{2}";
            pattern = string.Format(pattern, key, prevValue, afterValue);
            return pattern;
        }
    }

    /// <summary>
    /// 单个文件上传结果包含的数据
    /// </summary>
    public class uploadFiles
    {
        /// <summary>
        /// 文件名称
        /// </summary>
        public string fileName { get; set; }

        /// <summary>
        /// 文件完整路径
        /// </summary>
        public string fileFullName { get; set; }

        /// <summary>
        /// 文件的MD5散列值
        /// </summary>
        public string hash { get; set; }
    }

    /// <summary>
    /// 单个文件的流数据及信息
    /// </summary>
    public class fileContent:uploadFiles
    {
        /// <summary>
        /// 文件长度
        /// </summary>
        public int fileSize { get; set; }

        /// <summary>
        /// 文件的字节数组
        /// </summary>
        public byte[] fileBytes { get; set; }

        /// <summary>
        /// Folder the file is saved under, kept separate from fileFullName.
        /// </summary>
        public string fileFolder { get; set; }
    }

    /// <summary>
    /// 文件上传结果视图
    /// </summary>
    public class UploadFileViewModel
    {
        /// <summary>
        /// 文件散列编码
        /// </summary>
        public string hash { get; set; }

        /// <summary>
        /// 文件扩展名类型
        /// </summary>
        public string fileExt { get; set; }

        /// <summary>
        /// 文件长度
        /// </summary>
        public int fileSize { get; set; }

        /// <summary>
        /// 文件名
        /// </summary>
        public string fileName { get; set; }

        /// <summary>
        /// 文件数据
        /// </summary>
        public byte[] fileData { get; set; }
    }
}
