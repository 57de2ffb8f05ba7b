/*
 * Holds the numeric response codes the API puts in its JSON bodies, with a lookup table of their
 * message text. ResponseMessage returns a code's text, and one overload can fill the single {0}
 * slot with a parameter name. It falls back to UNKNOWN for any code the table does not list.
 */
using System.Collections.Generic;

namespace TaldaFen
{
    public class ResponseCode
    {
        //错误代码定义
        public enum CodeEnum
        {
            操作成功 = 0,
            //未授权客户端
            未授权客户端 = -1,
            //登录失败
            用户登录验证失败 = -2,
            //账户锁定
            用户账户锁定 = -3,
            //客户操作无权限
            用户无操作权限 = -4,
            //操作失败
            操作失败 = -5,
            //数据不存在
            数据不存在 = -6,
            //内部错误
            内部错误 = -10,
            //参数格式不正确
            参数格式不正确 = -11,
            //数据已存在
            数据已存在 = -12,
            参数错误 = -13

        }

        //说明
        public static Dictionary<CodeEnum, string> Message = new Dictionary<CodeEnum, string>()
        {
            { CodeEnum.操作成功,"操作成功"},
            { CodeEnum.未授权客户端,"未授权客户端"},
            { CodeEnum.用户登录验证失败,"用户登录验证失败"},
            { CodeEnum.用户账户锁定,"用户账户锁定"},
            { CodeEnum.用户无操作权限,"用户无操作权限"},
            { CodeEnum.内部错误,"内部错误"},
            { CodeEnum.参数格式不正确,"【{0}】格式错误"},
            { CodeEnum.数据已存在,"【{0}】数据已存在"},
            { CodeEnum.参数错误,"参数错误" }
        };

        public static string ResponseMessage(ResponseCode.CodeEnum code)
        {
            // Codes with no table entry, here 操作失败 (-5) and 数据不存在 (-6), return UNKNOWN rather than
            // throwing.
            if (Message.ContainsKey(code))
                return Message[code];
            else
                return "UNKNOWN";
        }
        //替换message中的单个参数提示
        public static string ResponseMessage(ResponseCode.CodeEnum code, string paramName)
        {
            if (Message.ContainsKey(code))
            {
                string message = Message[code];
                try
                {
                    // For 参数格式不正确 and the name "Phone" this gives 【Phone】格式错误. A template without
                    // {0} comes back unchanged, and a FormatException is swallowed so the raw
                    // template is returned.
                    message = string.Format(message, paramName);
                }
                catch { }
                return message;
            }
            else
                return "UNKNOWN";
        }

    }
}
