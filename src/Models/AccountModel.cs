/*
 * An empty model class with no members or validation attributes.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
namespace TaldaFen.Models
{
    public class AccountModel
    {
    }
}
