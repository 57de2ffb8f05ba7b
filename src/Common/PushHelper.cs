/*
 * Sends push notifications and in-app messages through the JPush client library. Each public
 * method builds a PushPayload and hands it to PushObject. PushObject applies the APNs production
 * flag and the credentials from the cached app settings, sends the payload, and turns the
 * library's request and connection exceptions into CustomException. The helpers in the example
 * region each fix one platform and audience shape. PushObject_Android_Ios assembles the audience,
 * per-platform notifications, optional message and send number from a PushMsgModel.
 */
using cn.jpush.api;
using cn.jpush.api.push;
using cn.jpush.api.push.notification;
using TaldaFen.Models;
using TaldaFen.Models.sys;

namespace TaldaFen.Common
{
    /// <summary>
    /// 极光推送帮助类
    /// </summary>
    public class PushHelper
    {
        /// <summary>
        /// Fetched once, when the type is first used, and shared by every send; if loading fails in
        /// this initializer, the type fails to initialize.
        /// </summary>
        private static appSetting APP_SETTING = CacheHelper.GetAppSetting();

        /// <summary>
        /// 推送信息
        /// </summary>
        /// <param name="payload">推送的PUSH信息对象体</param>
        public static cn.jpush.api.push.MessageResult PushObject(cn.jpush.api.push.mode.PushPayload payload)
        {
            try
            {
                // Overwrites any apns_production value the caller set, so the settings alone
                // decide it.
                payload.options.apns_production = APP_SETTING.PushAPNs;
                // A new client is created for each push, using the key and secret from the
                // settings.
                JPushClient client = new JPushClient(APP_SETTING.PushAppKey, APP_SETTING.PushSecret);
                return client.SendPush(payload);
            }
            catch (cn.jpush.api.common.APIRequestException e)
            {
                // Braces are passed as arguments because literal braces in the format string would
                // be read as placeholders. For example, status 400, code 1011 and message "x" give
                // {"HTTPStatus":400,"ErrorCode":1011,"ErrorMessage":"x"}.
                string responseContent = string.Format("{0}\"HTTPStatus\":{1},\"ErrorCode\":{2},\"ErrorMessage\":\"{3}\"{4}", "{", e.Status, e.ErrorCode, e.ErrorMessage, "}");
                throw new CustomException(responseContent);
            }
            catch (cn.jpush.api.common.resp.APIConnectionException e)
            {
                // Connection failures have no status or code, so only the message is kept.
                throw new CustomException(e.Message);
            }
        }

        #region "推送示例"

        /// <summary>
        /// 全平台全用户推送消息
        /// </summary>
        /// <param name="alert">消息内容</param>
        /// <returns></returns>
        public static cn.jpush.api.push.MessageResult PushObject_All_All_Alert(string alert)
        {
            cn.jpush.api.push.mode.PushPayload payload = new cn.jpush.api.push.mode.PushPayload();
            // Targets every platform and every device, with a plain alert.
            payload.platform = cn.jpush.api.push.mode.Platform.all();
            payload.audience = cn.jpush.api.push.mode.Audience.all();
            payload.notification = new cn.jpush.api.push.mode.Notification().setAlert(alert);
            return PushObject(payload);
        }

        /// <summary>
        /// 全平台用户的别名推送消息
        /// </summary>
        /// <param name="alias">用户的别名</param>
        /// <param name="alert">消息内容</param>
        /// <returns></returns>
        public static cn.jpush.api.push.MessageResult PushObject_All_Alia_Alert(string alias, string alert)
        {
            cn.jpush.api.push.mode.PushPayload payload = new cn.jpush.api.push.mode.PushPayload();
            payload.platform = cn.jpush.api.push.mode.Platform.all();
            // The single alias is wrapped in a one-element array for the alias audience.
            payload.audience = cn.jpush.api.push.mode.Audience.s_alias(new string[] { alias });
            payload.notification = new cn.jpush.api.push.mode.Notification().setAlert(alert);
            return PushObject(payload);
        }

        /// <summary>
        /// 全平台用户的别名集合推送消息
        /// </summary>
        /// <param name="alias">用户的别名集合</param>
        /// <param name="alert">消息内容</param>
        /// <returns></returns>
        public static cn.jpush.api.push.MessageResult PushObject_All_Alias_Alert(string[] alias, string alert)
        {
            cn.jpush.api.push.mode.PushPayload payload = new cn.jpush.api.push.mode.PushPayload();
            payload.platform = cn.jpush.api.push.mode.Platform.all();
            payload.audience = cn.jpush.api.push.mode.Audience.s_alias(alias);
            payload.notification = new cn.jpush.api.push.mode.Notification().setAlert(alert);
            return PushObject(payload);
        }

        /// <summary>
        /// 全平台针对标签的动作
        /// </summary>
        /// <param name="tags">标签</param>
        /// <param name="alert">消息内容</param>
        /// <returns></returns>
        public static cn.jpush.api.push.MessageResult PushObject_All_Tag_Alert(string[] tags, string alert)
        {
            cn.jpush.api.push.mode.PushPayload payload = new cn.jpush.api.push.mode.PushPayload();
            payload.platform = cn.jpush.api.push.mode.Platform.all();
            // A device with any of the tags is targeted.
            payload.audience = cn.jpush.api.push.mode.Audience.s_tag(tags);//标签
            payload.notification = new cn.jpush.api.push.mode.Notification().setAlert(alert);
            return PushObject(payload);
        }

        /// <summary>
        /// 全平台针对标签的交集动作
        /// </summary>
        /// <param name="tags">标签交集</param>
        /// <param name="alert">消息内容</param>
        /// <returns></returns>
        public static cn.jpush.api.push.MessageResult PushObject_All_TagAnd_Alert(string[] tags, string alert)
        {
            cn.jpush.api.push.mode.PushPayload payload = new cn.jpush.api.push.mode.PushPayload();
            payload.platform = cn.jpush.api.push.mode.Platform.all();
            // A device must carry every listed tag to be targeted.
            payload.audience = cn.jpush.api.push.mode.Audience.s_tag_and(tags);//交集! && 表示AND交集操作
            payload.notification = new cn.jpush.api.push.mode.Notification().setAlert(alert);
            return PushObject(payload);
        }

        /// <summary>
        /// 全平台用户的别名推送应用内消息内容
        /// </summary>
        /// <param name="alias">用户的别名</param>
        /// <param name="message">消息内容</param>
        /// <returns></returns>
        public static cn.jpush.api.push.MessageResult PushObject_All_Alia_Message(string alias, string message)
        {
            cn.jpush.api.push.mode.PushPayload payload = new cn.jpush.api.push.mode.PushPayload();
            payload.platform = cn.jpush.api.push.mode.Platform.all();
            payload.audience = cn.jpush.api.push.mode.Audience.s_alias(new string[] { alias });
            // Sends an in-app message, not a notification; no notification is set on this payload.
            cn.jpush.api.push.mode.Message pushmessage = cn.jpush.api.push.mode.Message.content(message);
            payload.message = pushmessage;
            return PushObject(payload);
        }

        #endregion

        /// <summary>
        /// Android和IOS用户的动作
        /// 目前支持3种方式 【alias】【tags】【tags_and】
        /// 这3中方式是Audience目标人群交集
        /// </summary>
        /// <param name="model">推送消息（alert必传，可选alias、tags、tags_and）</param>
        /// <returns></returns> 
        public static cn.jpush.api.push.MessageResult PushObject_Android_Ios(PushMsgModel model)
        {
            cn.jpush.api.push.mode.PushPayload payload = new cn.jpush.api.push.mode.PushPayload()
            {
                platform = cn.jpush.api.push.mode.Platform.android_ios(),
            };
            // When none of the three audience arrays has entries, every Android and iOS device is
            // targeted.
            if ((model.alias == null || model.alias.Length == 0)
                && (model.tags == null || model.tags.Length == 0)
                && (model.tags_and == null || model.tags_and.Length == 0))
            {
                payload.audience = cn.jpush.api.push.mode.Audience.all();
            }
            //别名动作触发
            if (model.alias != null && model.alias.Length > 0)
            {
                // An alias audience is started first when aliases are given.
                payload.audience = cn.jpush.api.push.mode.Audience.s_alias(model.alias);
            }

            //TAGS标签动作触发
            if (model.tags != null && model.tags.Length > 0)
            {
                // Tags are added to the alias audience if one was built; otherwise a tag-only
                // audience is created.
                payload.audience = payload.audience == null ? cn.jpush.api.push.mode.Audience.s_tag(model.tags) : payload.audience.tag(model.tags);
            }

            //TAGS标签交集动作触发
            if (model.tags_and != null && model.tags_and.Length > 0)
            {
                // Same pattern for tags_and. For example, alias ["a"] with tags_and ["t1","t2"]
                // yields one audience holding alias a plus the tag_and set t1, t2.
                payload.audience = payload.audience == null ? cn.jpush.api.push.mode.Audience.s_tag_and(model.tags_and) : payload.audience.tag_and(model.tags_and);
            }

            // Both platform notifications are created even when alert is empty; they then carry
            // only a title or extras.
            AndroidNotification adoridnotification = new AndroidNotification();
            IosNotification iosnotification = new IosNotification();
            if (!string.IsNullOrEmpty(model.alert))
            {
                adoridnotification.setAlert(model.alert);//Android多条推送
                iosnotification.setAlert(model.alert);
            }
            if (!string.IsNullOrEmpty(model.title))
            {
                // The title is set on the Android notification only; the iOS notification gets
                // none.
                adoridnotification.setTitle(model.title);//title表示在手机上接收信息时用户看到的
            }
            if (model.notification_extras != null && model.notification_extras.Count > 0)
            {
                // The same extras are copied to both platform notifications.
                foreach (var item in model.notification_extras)
                {
                    adoridnotification.AddExtra(item.Key, item.Value);
                    iosnotification.AddExtra(item.Key, item.Value);
                }
            }

            // The notification is attached on every call, alongside any message set below.
            payload.notification = new cn.jpush.api.push.mode.Notification().setAndroid(adoridnotification).setIos(iosnotification);
            if (!string.IsNullOrEmpty(model.msg_content))
            {
                // A message is added only when msg_content is non-empty, and it reuses the
                // notification title.
                cn.jpush.api.push.mode.Message pushmessage = cn.jpush.api.push.mode.Message.content(model.msg_content);
                if (!string.IsNullOrEmpty(model.title))
                {
                    pushmessage.setTitle(model.title);
                }
                if (model.message_extras != null && model.message_extras.Count > 0)
                {
                    foreach (var item in model.message_extras)
                    {
                        // Message extras are kept apart from notification extras and go only on
                        // the message.
                        pushmessage.AddExtras(item.Key, item.Value);
                    }
                }
                payload.message = pushmessage;
            }

            // sendno is set only when positive; otherwise whatever value the payload already has
            // is kept.
            if (model.sendno > 0)
            {
                payload.options.sendno = model.sendno;
            }
            return PushObject(payload);
        }
    }
}
