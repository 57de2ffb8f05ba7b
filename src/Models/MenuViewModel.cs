using System.Collections.Generic;

namespace TaldaFen.Models
{
    public class MenuViewModel 
    {
        /// <summary>
        /// 菜单类型 menu  button
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// 菜单编码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 菜单名字
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 菜单url
        /// </summary>
        public string url { get; set; }

        /// <summary>
        /// child is recursive, so menus and buttons can nest to any depth, and null means the item
        /// has no children.
        /// </summary>
        public List<MenuViewModel> child { get; set; }
    }
}
