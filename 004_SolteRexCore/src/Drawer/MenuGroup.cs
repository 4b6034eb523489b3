/*
 * Drawer menu entry that adds a group heading title to MenuItemBase's fields.
 */
namespace SolteRex.Core.Drawer
{
    public class MenuGroup : MenuItemBase
    {
        public string Title { get; set; }
    }
}
