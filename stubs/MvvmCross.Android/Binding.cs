// Stand-in for MvvmCross's Android binding (MvvmCross, MvvmCross.DroidX.RecyclerView and the
// Visibility and Color plugins): layouts inflated into views with their local:MvxBind bindings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using System.Xml.Linq;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Converters;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.UI;
using StandIn;

namespace MvvmCross.Binding
{
    public enum MvxBindingMode
    {
        /// <summary>
        /// Only OneWay exists in this stub; MvvmCross's MvxBindingMode also has Default, TwoWay,
        /// OneTime and OneWayToSource.
        /// </summary>
        OneWay
    }
}

namespace MvvmCross.Binding.Bindings.Target
{
    public interface IMvxTargetBinding
    {
        MvxBindingMode DefaultMode { get; }
        void SetValue(object value);
    }

    public abstract class MvxTargetBinding<TTarget, TValue> : IMvxTargetBinding where TTarget : class
    {
        protected MvxTargetBinding(TTarget target) => Target = target;

        protected TTarget Target { get; }

        public virtual MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        public void SetValue(object value) => SetValue((TValue)value);

        protected abstract void SetValue(TValue value);
    }
}

namespace MvvmCross.Binding.Bindings.Target.Construction
{
    public interface IMvxTargetBindingFactoryRegistry
    {
        void RegisterCustomBindingFactory<TView>(string customName, Func<TView, IMvxTargetBinding> creator) where TView : class;
    }

    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        private readonly List<(Type viewType, string name, Func<object, IMvxTargetBinding> create)> factories =
            new List<(Type, string, Func<object, IMvxTargetBinding>)>();

        public void RegisterCustomBindingFactory<TView>(string customName, Func<TView, IMvxTargetBinding> creator) where TView : class
            => factories.Add((typeof(TView), customName, view => creator((TView)view)));

        internal IMvxTargetBinding Create(object view, string name)
            => factories.Where(f => f.name == name && f.viewType.IsInstanceOfType(view)).Select(f => f.create(view)).FirstOrDefault();
    }
}

namespace MvvmCross.Platforms.Android.Binding
{
    internal static class MvxLayoutInflater
    {
        private static readonly Dictionary<string, Type> viewTypes = new Dictionary<string, Type>();

        internal static List<Assembly> ViewAssemblies { get; set; } = new List<Assembly> { typeof(View).Assembly };

        /// <summary>Inflates a layout; with a data context, its local:MvxBind attributes bind to it.</summary>
        internal static View Inflate(int layoutId, object dataContext) => Build(Device.Current.Resources.Document(layoutId), dataContext);

        /// <summary>Creates the view an element names, by its short name in the view assemblies.</summary>
        internal static View Create(string elementName)
        {
            var name = elementName.Substring(elementName.LastIndexOf('.') + 1);
            lock (viewTypes)
            {
                if (!viewTypes.TryGetValue(name, out var type))
                    viewTypes[name] = type = ViewAssemblies.SelectMany(a => a.GetTypes())
                        .First(t => t.Name == name && typeof(View).IsAssignableFrom(t));
                return (View)Activator.CreateInstance(type);
            }
        }

        private static View Build(XElement element, object dataContext)
        {
            var resources = Device.Current.Resources;
            var view = Create(element.Name.LocalName);
            // Only these five attributes are applied in this stub, and any other layout attribute
            // is ignored, unlike Android's inflater, which applies them all.
            foreach (var attribute in element.Attributes())
                switch (attribute.Name.LocalName)
                {
                    case "id": view.Id = resources.Reference(attribute.Value); break;
                    case "text": ((TextView)view).Text = resources.Text(attribute.Value); break;
                    case "src": ((ImageView)view).DrawableId = resources.Reference(attribute.Value); break;
                    case "visibility": view.Visibility = (ViewStates)Enum.Parse(typeof(ViewStates), attribute.Value, true); break;
                    case "MvxItemTemplate": ((MvxRecyclerView)view).ItemTemplateId = resources.Reference(attribute.Value); break;
                }
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Build(child, dataContext));
            var bindings = element.Attributes().FirstOrDefault(a => a.Name.LocalName == "MvxBind");
            if (bindings != null && dataContext != null)
                foreach (var binding in bindings.Value.Split(';').Where(b => b.Trim().Length > 0))
                    Bind(view, dataContext, binding);
            return view;
        }

        /// <summary>"Target Source[, Converter=Name][, ConverterParameter=Value]": Click runs a command, Checked writes back.</summary>
        private static void Bind(View view, object dataContext, string binding)
        {
            var parts = binding.Split(',').Select(p => p.Trim()).ToArray();
            var target = parts[0].Split(' ')[0];
            // The source must be a single property name on the data context. A dotted path such as
            // A.B finds no property here, while MvvmCross's binding walks property paths.
            var source = dataContext.GetType().GetProperty(parts[0].Substring(target.Length).Trim());
            var options = parts.Skip(1).Select(p => p.Split('=')).ToDictionary(p => p[0].Trim(), p => p[1].Trim());
            var converter = options.TryGetValue("Converter", out var converterName)
                ? Mvx.IoCProvider.Resolve<IMvxValueConverterRegistry>().Find(converterName)
                : null;
            options.TryGetValue("ConverterParameter", out var parameter);
            object Read()
            {
                var value = source.GetValue(dataContext);
                return converter == null ? value : converter.Convert(value, typeof(object), parameter, CultureInfo.CurrentUICulture);
            }

            if (target == "Click")
            {
                // The command runs with no CanExecute check here; MvvmCross's Click binding calls
                // Execute only when CanExecute returns true.
                view.Click += (s, e) => ((ICommand)Read()).Execute(null);
                return;
            }
            Action<object> setValue;
            var custom = ((MvxTargetBindingFactoryRegistry)Mvx.IoCProvider.Resolve<IMvxTargetBindingFactoryRegistry>()).Create(view, target);
            if (custom != null)
                setValue = custom.SetValue;
            else
            {
                var property = view.GetType().GetProperty(target);
                setValue = value => property.SetValue(view, property.PropertyType == typeof(string) ? value?.ToString() : value);
            }
            var applying = false;
            void Apply()
            {
                applying = true;
                try { setValue(Read()); }
                finally { applying = false; }
            }
            Apply();
            if (dataContext is INotifyPropertyChanged notifying)
                notifying.PropertyChanged += (s, e) => { if (e.PropertyName == source.Name) Apply(); };
            // Only Checked writes back in this stub; in MvvmCross an EditText's Text also binds
            // two-way by default.
            if (target == "Checked")
                ((CompoundButton)view).CheckedChange += (s, e) => { if (!applying) source.SetValue(dataContext, e.IsChecked); };
        }
    }
}

namespace MvvmCross.Platforms.Android.Binding.Views
{
    public class MvxImageView : ImageView
    {
        public string ImageUrl { get; set; }

        internal override string Describe() => $"image {ImageUrl}";
    }
}

namespace MvvmCross.DroidX.RecyclerView.ItemTemplates
{
    public interface IMvxTemplateSelector
    {
        int GetItemViewType(object forItemObject);
        int GetItemLayoutId(int fromViewType);
    }

    public abstract class MvxTemplateSelector<TItem> : IMvxTemplateSelector where TItem : class
    {
        public int GetItemViewType(object forItemObject) => SelectItemViewType((TItem)forItemObject);

        public abstract int GetItemLayoutId(int fromViewType);

        protected abstract int SelectItemViewType(TItem forItemObject);
    }
}

namespace MvvmCross.DroidX.RecyclerView
{
    /// <summary>A row per item of ItemsSource, inflated from the template (or the selector's) and bound to its item.</summary>
    public class MvxRecyclerView : AndroidX.RecyclerView.Widget.RecyclerView
    {
        private IEnumerable itemsSource;
        private IMvxTemplateSelector itemTemplateSelector;
        private bool rowsOutdated;

        public int ItemTemplateId { get; set; }

        public ICommand ItemClick { get; set; }

        public IEnumerable ItemsSource
        {
            get => itemsSource;
            set
            {
                if (itemsSource is INotifyCollectionChanged old)
                    old.CollectionChanged -= OnCollectionChanged;
                itemsSource = value;
                if (itemsSource is INotifyCollectionChanged changing)
                    changing.CollectionChanged += OnCollectionChanged;
                Rebuild();
            }
        }

        public IMvxTemplateSelector ItemTemplateSelector
        {
            get => itemTemplateSelector;
            set
            {
                itemTemplateSelector = value;
                Rebuild();
            }
        }

        internal override string Describe() => $"list of {Children.Count()}";

        /// <summary>Rows are laid out when they are first looked at, as a RecyclerView lays out after it is set up.</summary>
        internal override IEnumerable<View> Children
        {
            get
            {
                if (rowsOutdated)
                    LayOutRows();
                return base.Children;
            }
        }

        /// <summary>
        /// Any change marks every row for rebuilding here, whereas MvvmCross's adapter updates only
        /// the rows that the change touches.
        /// </summary>
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Rebuild();

        private void Rebuild() => rowsOutdated = true;

        private void LayOutRows()
        {
            rowsOutdated = false;
            RemoveAllViews();
            foreach (var item in itemsSource?.Cast<object>().ToList() ?? new List<object>())
            {
                var layoutId = itemTemplateSelector == null
                    ? ItemTemplateId
                    : itemTemplateSelector.GetItemLayoutId(itemTemplateSelector.GetItemViewType(item));
                var row = MvxLayoutInflater.Inflate(layoutId, item);
                // ItemClick runs with no CanExecute check in this stub; MvvmCross's recycler view
                // executes it only when CanExecute returns true for the item.
                row.Click += (s, e) => ItemClick?.Execute(item);
                AddView(row);
            }
        }
    }
}

namespace MvvmCross.UI
{
    public enum MvxVisibility
    {
        Visible,
        Hidden,
        Collapsed
    }
}

namespace MvvmCross.Plugin.Visibility
{
    /// <summary>Turns the app's MvxVisibility into the Android view's visibility.</summary>
    public abstract class MvxBaseVisibilityValueConverter<T> : MvxValueConverter<T, ViewStates>
    {
        protected override ViewStates Convert(T value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (Convert(value, parameter, culture))
            {
                case MvxVisibility.Visible: return ViewStates.Visible;
                case MvxVisibility.Hidden: return ViewStates.Invisible;
                default: return ViewStates.Gone;
            }
        }

        protected abstract MvxVisibility Convert(T value, object parameter, CultureInfo culture);
    }
}

namespace MvvmCross.Plugin.Color.Platforms.Android
{
    public class MvxNativeColorValueConverter : MvxValueConverter<System.Drawing.Color, global::Android.Graphics.Color>
    {
        protected override global::Android.Graphics.Color Convert(System.Drawing.Color value, Type targetType, object parameter, CultureInfo culture)
            => new global::Android.Graphics.Color(value.R, value.G, value.B, value.A);
    }
}
