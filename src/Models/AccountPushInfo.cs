/*
 * Carries one account's alias string together with a list of tag strings.
 */
using System.Collections.Generic;

namespace TaldaFen.Models
{
    public class AccountPushInfo
    {
        public string alias { get; set; }

        public List<string> tags { get; set; }
    }
}
