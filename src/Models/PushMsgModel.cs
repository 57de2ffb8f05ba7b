/*
 * Holds one push message: recipient filters as string arrays, display text, a send number, and two
 * string-keyed maps of extras.
 */
using System.Collections.Generic;
using System.Web;

namespace TaldaFen.Models
{
    public class PushMsgModel
    {
        /// <summary>
        /// The @ is only C# identifier syntax, so the property's name is alias.
        /// </summary>
        public string[] @alias { get; set; }
        public string[] tags { get; set; }
        public string[] tags_and { get; set; }
        public string alert { get; set; }
        public string title { get; set; }
        public string msg_content { get; set; }
        public int sendno { get; set; }
        public Dictionary<string, string> notification_extras { get; set; }
        public Dictionary<string, string> message_extras { get; set; }
    }
}
