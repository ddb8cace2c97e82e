/*
 * One menu row: its title, the type that picks its icon, and the view model it opens.
 */
using System;

namespace ObviDor.Models
{
    public class MenuItem
    {
        public string Title { get; set; }
        public MenuItemType MenuItemType { get; set; }
        public Type ViewModelType { get; set; }
        public bool IsEnabled { get; set; }
    }
}
