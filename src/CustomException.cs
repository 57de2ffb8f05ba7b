/*
 * Defines a base exception that carries only a message, and four subclasses of it. The Web API
 * exception filter tells these apart to choose the HTTP status and the response code it returns.
 */
using System;

namespace TaldaFen
{
    /// <summary>
    /// Catching CustomException also catches every subclass below, so any handler must test the
    /// subclasses first.
    /// </summary>
    public class CustomException : Exception
    {
        public CustomException(string message) : base(message)
        {

        }
    }

    /// <summary>
    /// 已存在异常
    /// </summary>
    public class CustomExistenceException : CustomException
    {
        public CustomExistenceException(string message) : base(message)
        {

        }
    }

    //参数错误
    /// <summary>
    /// 参数不正确异常
    /// </summary>
    public class CustomArgumentException : CustomException
    {
        public CustomArgumentException(string message) : base(message)
        {

        }
    }

    //结果为空
    /// <summary>
    /// 返回值为空异常
    /// </summary>
    public class CustomDataNullException : CustomException
    {
        public CustomDataNullException(string message) : base(message)
        {

        }
    }

    //用户无操作权限
    public class CustomAuthorityException : CustomException
    {
        public CustomAuthorityException(string message) : base(message)
        {

        }
    }

}
