// Stand-in for the JPush .NET client (cn.jpush.api), written from its one caller, src/Common/PushHelper.cs:
// only the members that file uses. It sends nothing: JPushClient.SendPush writes the push it would have sent
// to the log (log4net, logger "cn.jpush.api.JPushClient") and answers with a new message id.
using System;
using System.Collections.Generic;
using System.Threading;
using Newtonsoft.Json;

namespace cn.jpush.api
{
    using cn.jpush.api.push;
    using cn.jpush.api.push.mode;

    /// <summary>
    /// 极光推送客户端（不发送，只记日志）
    /// </summary>
    public class JPushClient
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(JPushClient));
        private static long _lastMsgId = (DateTime.UtcNow - new DateTime(1970, 1, 1)).Ticks / TimeSpan.TicksPerMillisecond;

        private readonly string _appKey;

        public JPushClient(string appKey, string masterSecret)
        {
            _appKey = appKey;
        }

        /// <summary>
        /// 推送：记下推送内容，返回新的消息 id
        /// </summary>
        public MessageResult SendPush(PushPayload payload)
        {
            var result = new MessageResult { msg_id = Interlocked.Increment(ref _lastMsgId) };
            Log.Info(string.Format("JPush not sent (stand-in), appKey={0}, msg_id={1}: {2}", _appKey, result.msg_id,
                JsonConvert.SerializeObject(payload, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore })));
            return result;
        }
    }
}

namespace cn.jpush.api.common
{
    /// <summary>
    /// 推送服务返回的错误（本替代品不会抛出）
    /// </summary>
    public class APIRequestException : Exception
    {
        public int Status { get; private set; }
        public int ErrorCode { get; private set; }
        public string ErrorMessage { get; private set; }
    }
}

namespace cn.jpush.api.common.resp
{
    /// <summary>
    /// 连不上推送服务（本替代品不会抛出）
    /// </summary>
    public class APIConnectionException : Exception
    {
    }
}

namespace cn.jpush.api.push
{
    /// <summary>
    /// 推送结果
    /// </summary>
    public class MessageResult
    {
        public long msg_id;
    }
}

namespace cn.jpush.api.push.mode
{
    using cn.jpush.api.push.notification;

    /// <summary>
    /// 推送内容
    /// </summary>
    public class PushPayload
    {
        public Platform platform;
        public Audience audience;
        public Notification notification;
        public Message message;
        public Options options = new Options();
    }

    public class Options
    {
        public int sendno;
        public bool apns_production;
    }

    /// <summary>
    /// 目标平台："all" 或平台名列表
    /// </summary>
    public class Platform
    {
        public object value;

        public static Platform all()
        {
            return new Platform { value = "all" };
        }

        public static Platform android_ios()
        {
            return new Platform { value = new[] { "android", "ios" } };
        }
    }

    /// <summary>
    /// 目标人群："all"，或别名、标签（任一）、标签（全部）
    /// </summary>
    public class Audience
    {
        public object value;

        public static Audience all()
        {
            return new Audience { value = "all" };
        }

        public static Audience s_alias(string[] alias)
        {
            return new Audience { value = new Dictionary<string, string[]> { { "alias", alias } } };
        }

        public static Audience s_tag(string[] tags)
        {
            return new Audience { value = new Dictionary<string, string[]> { { "tag", tags } } };
        }

        public static Audience s_tag_and(string[] tags)
        {
            return new Audience { value = new Dictionary<string, string[]> { { "tag_and", tags } } };
        }

        // 在已有的目标人群上再加一个条件，各条件之间取交集
        public Audience tag(string[] tags)
        {
            ((Dictionary<string, string[]>)value)["tag"] = tags;
            return this;
        }

        public Audience tag_and(string[] tags)
        {
            ((Dictionary<string, string[]>)value)["tag_and"] = tags;
            return this;
        }
    }

    /// <summary>
    /// 通知
    /// </summary>
    public class Notification
    {
        public string alert;
        public AndroidNotification android;
        public IosNotification ios;

        public Notification setAlert(string alert)
        {
            this.alert = alert;
            return this;
        }

        public Notification setAndroid(AndroidNotification android)
        {
            this.android = android;
            return this;
        }

        public Notification setIos(IosNotification ios)
        {
            this.ios = ios;
            return this;
        }
    }

    /// <summary>
    /// 应用内消息
    /// </summary>
    public class Message
    {
        public string msg_content;
        public string title;
        public Dictionary<string, string> extras;

        public static Message content(string msgContent)
        {
            return new Message { msg_content = msgContent };
        }

        public Message setTitle(string title)
        {
            this.title = title;
            return this;
        }

        public Message AddExtras(string key, string value)
        {
            if (extras == null) extras = new Dictionary<string, string>();
            extras[key] = value;
            return this;
        }
    }
}

namespace cn.jpush.api.push.notification
{
    /// <summary>
    /// Android 通知
    /// </summary>
    public class AndroidNotification
    {
        public string alert;
        public string title;
        public Dictionary<string, string> extras;

        public AndroidNotification setAlert(string alert)
        {
            this.alert = alert;
            return this;
        }

        public AndroidNotification setTitle(string title)
        {
            this.title = title;
            return this;
        }

        public AndroidNotification AddExtra(string key, string value)
        {
            if (extras == null) extras = new Dictionary<string, string>();
            extras[key] = value;
            return this;
        }
    }

    /// <summary>
    /// iOS 通知
    /// </summary>
    public class IosNotification
    {
        public string alert;
        public Dictionary<string, string> extras;

        public IosNotification setAlert(string alert)
        {
            this.alert = alert;
            return this;
        }

        public IosNotification AddExtra(string key, string value)
        {
            if (extras == null) extras = new Dictionary<string, string>();
            extras[key] = value;
            return this;
        }
    }
}
