/*
 * Base for drawer entries: a view-model type plus an id that defaults to -1.
 */
using System;

namespace SolteRex.Core.Drawer
{
    public abstract class MenuItemBase 
    {
        public MenuItemBase()
        {
            Id = -1;
        }

        public Type ViewModelType { get; set; }
        public int Id { get; set; }
    }
}
