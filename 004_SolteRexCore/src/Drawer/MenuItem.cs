/*
 * Drawer menu entry that adds display text to MenuItemBase's fields.
 */
namespace SolteRex.Core.Drawer
{
    public class MenuItem : MenuItemBase
    {
        public string Text { get; set; }
    }
}
