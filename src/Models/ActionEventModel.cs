/*
 * Plain holder for three settable strings, with no validation attributes or logic.
 */
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

namespace TaldaFen.Models
{
    public class ActionEventModel
    {
        public string AuthorityTag { get; set; }
        public string ActionEventCode { get; set; }
        public string ActionEventName { get; set; }
    }
}
