/*
 * Lets a ListView run a bound command with each tapped row's item. Setting the attached property
 * hooks the list's ItemTapped event, and each tap then looks up whichever command is set at that
 * moment.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace ObviDor.Behaviors
{
    /// <summary>
    /// Runs the attached command with the item of each row the user taps in a ListView.
    /// </summary>
    public static class ItemTappedCommandListView
    {
        public static readonly BindableProperty ItemTappedCommandProperty =
            BindableProperty.CreateAttached("ItemTappedCommand", typeof(ICommand), typeof(ItemTappedCommandListView), null,
                propertyChanged: OnItemTappedCommandChanged);

        public static ICommand GetItemTappedCommand(BindableObject bindable)
        {
            return (ICommand)bindable.GetValue(ItemTappedCommandProperty);
        }

        public static void SetItemTappedCommand(BindableObject bindable, ICommand value)
        {
            bindable.SetValue(ItemTappedCommandProperty, value);
        }

        private static void OnItemTappedCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The cast throws if the property is set on any element other than a ListView.
            // Unhooking before hooking keeps a single handler attached, so changing the command
            // does not run it twice per tap.
            var listView = (ListView)bindable;
            listView.ItemTapped -= OnItemTapped;
            listView.ItemTapped += OnItemTapped;
        }

        private static void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // With a null command a tap does nothing.
            GetItemTappedCommand((ListView)sender)?.Execute(e.Item);
        }
    }
}
