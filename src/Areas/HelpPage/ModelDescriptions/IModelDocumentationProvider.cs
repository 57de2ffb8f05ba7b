/*
 * Declares a source of documentation text, looked up either for a reflected member or for a whole
 * type.
 */
using System;
using System.Reflection;
using System.Web;

namespace TaldaFen.Areas.HelpPage.ModelDescriptions
{
    public interface IModelDocumentationProvider
    {
        string GetDocumentation(MemberInfo member);

        string GetDocumentation(Type type);
    }
}
