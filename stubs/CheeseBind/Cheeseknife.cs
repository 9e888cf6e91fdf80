// Stand-in for CheeseBind: fills the [BindView] fields of an activity or fragment from its views.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Views;

namespace CheeseBind
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class BindViewAttribute : Attribute
    {
        public BindViewAttribute(int id) => Id = id;

        public int Id { get; }
    }

    public static class Cheeseknife
    {
        public static void Bind(Activity activity) => Bind(activity, activity.ContentView);

        public static void Bind(object target, View view)
        {
            foreach (var (field, attribute) in Fields(target))
                field.SetValue(target, view.FindViewById<View>(attribute.Id));
        }

        public static void Reset(object target)
        {
            foreach (var (field, _) in Fields(target))
                field.SetValue(target, null);
        }

        private static (FieldInfo field, BindViewAttribute attribute)[] Fields(object target)
            => target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Select(f => (f, f.GetCustomAttribute<BindViewAttribute>()))
                .Where(f => f.Item2 != null).ToArray();
    }
}
