/*
 * Reads descriptions for controllers, actions, parameters, return values, properties, fields and
 * types from a compiler XML documentation file. Each public lookup turns its target into a member
 * id made of a prefix (T:, M:, P: or F:) plus a type name, finds the matching member element with
 * XPath, and returns the trimmed text of one child tag. When the file was absent at construction,
 * the navigator stays null and every lookup returns null.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Http.Controllers;
using System.Web.Http.Description;
using System.Xml.XPath;
using TaldaFen.Areas.HelpPage.ModelDescriptions;

namespace TaldaFen.Areas.HelpPage
{
    /// <summary>
    /// 从编译器生成的 XML 文档文件（App_Data/TaldaFen.XML）读取控制器、接口、参数和类型的说明
    /// </summary>
    public class XmlDocumentationProvider : IDocumentationProvider, IModelDocumentationProvider
    {
        private readonly XPathNavigator _documentNavigator;

        public XmlDocumentationProvider(string documentPath)
        {
            // 文件不存在时不报错，帮助页只是没有说明
            if (File.Exists(documentPath))
                _documentNavigator = new XPathDocument(documentPath).CreateNavigator();
        }

        public string GetDocumentation(HttpControllerDescriptor controllerDescriptor)
        {
            return GetTagValue(GetMemberNode("T:" + GetTypeName(controllerDescriptor.ControllerType)), "summary");
        }

        public string GetDocumentation(HttpActionDescriptor actionDescriptor)
        {
            return GetTagValue(GetMethodNode(actionDescriptor), "summary");
        }

        public string GetDocumentation(HttpParameterDescriptor parameterDescriptor)
        {
            var methodNode = GetMethodNode(parameterDescriptor.ActionDescriptor);
            if (methodNode == null)
                return null;
            var parameterNode = methodNode.SelectSingleNode(string.Format("param[@name='{0}']", parameterDescriptor.ParameterName));
            return parameterNode == null ? null : parameterNode.Value.Trim();
        }

        public string GetResponseDocumentation(HttpActionDescriptor actionDescriptor)
        {
            return GetTagValue(GetMethodNode(actionDescriptor), "returns");
        }

        public string GetDocumentation(MemberInfo member)
        {
            // Anything that is not a field is treated as a property, so a method or event passed
            // here can only match a P: entry.
            string prefix = member.MemberType == MemberTypes.Field ? "F:" : "P:";
            return GetTagValue(GetMemberNode(prefix + GetTypeName(member.DeclaringType) + "." + member.Name), "summary");
        }

        public string GetDocumentation(Type type)
        {
            return GetTagValue(GetMemberNode("T:" + GetTypeName(type)), "summary");
        }

        private XPathNavigator GetMethodNode(HttpActionDescriptor actionDescriptor)
        {
            var reflected = actionDescriptor as ReflectedHttpActionDescriptor;
            // Actions not backed by a reflected method have no member id, so every method-based
            // lookup returns null for them.
            if (reflected == null)
                return null;
            MethodInfo method = reflected.MethodInfo;
            // Example: Foo(Guid id, string name) in type A.B gives
            // M:A.B.Foo(System.Guid,System.String); a method with no parameters gets no
            // parentheses at all, matching the compiler's ids.
            string name = "M:" + GetTypeName(method.DeclaringType) + "." + method.Name;
            var parameters = method.GetParameters();
            if (parameters.Length > 0)
                name += "(" + string.Join(",", parameters.Select(p => GetTypeName(p.ParameterType))) + ")";
            return GetMemberNode(name);
        }

        private XPathNavigator GetMemberNode(string name)
        {
            if (_documentNavigator == null)
                return null;
            return _documentNavigator.SelectSingleNode(string.Format("/doc/members/member[@name='{0}']", name));
        }

        private static string GetTagValue(XPathNavigator parentNode, string tagName)
        {
            if (parentNode == null)
                return null;
            var node = parentNode.SelectSingleNode(tagName);
            // Trim removes the line breaks and indentation that surround tag text in the XML file.
            return node == null ? null : node.Value.Trim();
        }

        /// <summary>
        /// XML 文档中的类型名：嵌套类型用“.”，泛型参数写在 {} 中，如 System.Nullable{System.Guid}
        /// </summary>
        private static string GetTypeName(Type type)
        {
            if (type.IsGenericType)
            {
                string name = type.GetGenericTypeDefinition().FullName;
                // Generic definitions carry an arity suffix such as List`1; cutting at the
                // backtick and appending the arguments in braces gives
                // System.Collections.Generic.List{System.String}.
                name = name.Substring(0, name.IndexOf('`'));
                return name.Replace('+', '.') + "{" + string.Join(",", type.GetGenericArguments().Select(GetTypeName)) + "}";
            }
            // Nested types use + in FullName but a dot in documentation ids, hence the replace.
            return type.FullName.Replace('+', '.');
        }
    }
}
