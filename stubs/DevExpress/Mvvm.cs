// Stand-in for DevExpress (not available here): POCO view models. ViewModelSource builds at run time a
// subclass of a view model whose virtual property setters raise PropertyChanged; RaisePropertyChanged
// raises it by hand; MVVMContext holds the view model and keeps controls and its properties in step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DevExpress.Mvvm.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Class)]
    public class POCOViewModelAttribute : Attribute { }
}

namespace DevExpress.Mvvm
{
    public static class ViewModelSource
    {
        static readonly Dictionary<Type, Type> types = new Dictionary<Type, Type>();
        static ModuleBuilder module;

        public static T Create<T>() where T : class, new() => (T)Create(typeof(T));
        public static object Create(Type type) => Activator.CreateInstance(GetPOCOType(type));

        public static Type GetPOCOType(Type type)
        {
            lock (types)
            {
                if (types.TryGetValue(type, out var t)) return t;
                if (module == null)
                    module = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("POCOViewModels"), AssemblyBuilderAccess.Run).DefineDynamicModule("POCOViewModels");
                var tb = module.DefineType(type.FullName + "_" + types.Count, TypeAttributes.Public | TypeAttributes.Class, type, new[] { typeof(INotifyPropertyChanged) });
                foreach (var c in type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(c => c.IsPublic || c.IsFamily || c.IsFamilyOrAssembly))
                {
                    var ps = c.GetParameters().Select(p => p.ParameterType).ToArray();
                    var il = tb.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, ps).GetILGenerator();
                    for (int i = 0; i <= ps.Length; i++) il.Emit(OpCodes.Ldarg, (short)i);
                    il.Emit(OpCodes.Call, c);
                    il.Emit(OpCodes.Ret);
                }
                var raise = typeof(POCOEvents).GetMethod(nameof(POCOEvents.Raise));
                // Only virtual property setters are overridden here. Unlike the DevExpress
                // ViewModelSource, this stub makes no commands from the view model's public
                // methods and calls none of its On...Changed or On...Changing methods.
                foreach (var p in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    var set = p.GetSetMethod(true);
                    if (set == null || !set.IsVirtual || set.IsFinal || p.GetIndexParameters().Length > 0 || !(set.IsPublic || set.IsFamily || set.IsFamilyOrAssembly)) continue;
                    var m = tb.DefineMethod(set.Name, (set.Attributes & MethodAttributes.MemberAccessMask) | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.SpecialName,
                        typeof(void), new[] { p.PropertyType });
                    var il = m.GetILGenerator();
                    il.Emit(OpCodes.Ldarg_0); il.Emit(OpCodes.Ldarg_1); il.Emit(OpCodes.Call, set);
                    il.Emit(OpCodes.Ldarg_0); il.Emit(OpCodes.Ldstr, p.Name); il.Emit(OpCodes.Call, raise);
                    il.Emit(OpCodes.Ret);
                    tb.DefineMethodOverride(m, set);
                }
                var ev = tb.DefineEvent("PropertyChanged", EventAttributes.None, typeof(PropertyChangedEventHandler));
                foreach (var name in new[] { "add", "remove" })
                {
                    var m = tb.DefineMethod(name + "_PropertyChanged", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.NewSlot | MethodAttributes.SpecialName,
                        typeof(void), new[] { typeof(PropertyChangedEventHandler) });
                    var il = m.GetILGenerator();
                    il.Emit(OpCodes.Ldarg_0); il.Emit(OpCodes.Ldarg_1); il.Emit(OpCodes.Ldc_I4, name == "add" ? 1 : 0);
                    il.Emit(OpCodes.Call, typeof(POCOEvents).GetMethod(nameof(POCOEvents.Subscribe)));
                    il.Emit(OpCodes.Ret);
                    tb.DefineMethodOverride(m, typeof(INotifyPropertyChanged).GetMethod(name + "_PropertyChanged"));
                    if (name == "add") ev.SetAddOnMethod(m); else ev.SetRemoveOnMethod(m);
                }
                return types[type] = tb.CreateType();
            }
        }
    }

    /// <summary>PropertyChanged handlers of the generated view models, kept beside each instance.</summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static class POCOEvents
    {
        class Box { public PropertyChangedEventHandler Handler; }
        static readonly ConditionalWeakTable<object, Box> handlers = new ConditionalWeakTable<object, Box>();

        public static void Subscribe(object vm, PropertyChangedEventHandler h, bool add)
        {
            var box = handlers.GetOrCreateValue(vm);
            lock (box) box.Handler = add ? box.Handler + h : box.Handler - h;
        }

        public static void Raise(object vm, string name)
        {
            if (handlers.TryGetValue(vm, out var box)) box.Handler?.Invoke(vm, new PropertyChangedEventArgs(name));
        }
    }

    public static class POCOViewModelExtensions
    {
        public static void RaisePropertyChanged<T, TProperty>(this T viewModel, Expression<Func<T, TProperty>> property)
            => POCOEvents.Raise(viewModel, ((MemberExpression)property.Body).Member.Name);
    }
}

namespace DevExpress.Utils.MVVM
{
    /// <summary>Holds a form's view model (made from ViewModelType at first use) and its bindings.</summary>
    public class MVVMContext : Component, ISupportInitialize
    {
        object viewModel;
        public MVVMContext() { }
        public MVVMContext(IContainer container) { container?.Add(this); }
        public Control ContainerControl { get; set; }
        public Type ViewModelType { get; set; }
        public bool IsDesignMode => DesignMode;
        public object ViewModel => viewModel ?? (viewModel = ViewModelType == null ? null : DevExpress.Mvvm.ViewModelSource.Create(ViewModelType));
        public void SetViewModel(Type type, object vm) { ViewModelType = type; viewModel = vm; }
        public T GetViewModel<T>() { if (ViewModelType == null) ViewModelType = typeof(T); return (T)ViewModel; }
        public MVVMContextFluentAPI<T> OfType<T>() => new MVVMContextFluentAPI<T>(this);
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class MVVMContextFluentAPI<TViewModel>
    {
        readonly MVVMContext context;
        public MVVMContextFluentAPI(MVVMContext context) { this.context = context; }
        TViewModel ViewModel => context.GetViewModel<TViewModel>();

        // Target properties that the user edits: a change on the control goes back to the view model.
        static readonly string[] editValues = { "Text", "EditValue", "Checked", "CheckState", "SelectedIndex", "SelectedItem", "SelectedValue", "Value", "DateTime", "Down" };

        public void SetBinding<TTarget, TValue>(TTarget target, Expression<Func<TTarget, TValue>> targetProperty, Expression<Func<TViewModel, TValue>> property)
            => SetBinding<TTarget, TValue, TValue>(target, targetProperty, property, null, null);

        public void SetBinding<TTarget, TTargetValue, TValue>(TTarget target, Expression<Func<TTarget, TTargetValue>> targetProperty, Expression<Func<TViewModel, TValue>> property,
            Func<TValue, TTargetValue> convert = null, Func<TTargetValue, TValue> convertBack = null)
        {
            var tprop = (PropertyInfo)((MemberExpression)targetProperty.Body).Member;
            var path = new PathWatcher(ViewModel, property);
            bool busy = false;
            Action toTarget = () =>
            {
                if (busy || !path.TryGet(out var v)) return;
                busy = true;
                try
                {
                    object tv = convert != null ? convert((TValue)v) : ChangeType(v, tprop.PropertyType);
                    if (!Equals(tprop.GetValue(target), tv)) tprop.SetValue(target, tv);
                }
                catch (Exception) { }
                finally { busy = false; }
            };
            path.Changed += () => OnUiThread(target, toTarget);
            toTarget();
            if (Array.IndexOf(editValues, tprop.Name) < 0) return;
            Action fromTarget = () =>
            {
                if (busy) return;
                busy = true;
                try
                {
                    var tv = tprop.GetValue(target);
                    path.Set(convertBack != null ? convertBack((TTargetValue)tv) : ChangeType(tv, typeof(TValue)));
                }
                catch (Exception) { }
                finally { busy = false; }
                toTarget();
            };
            // An editor's Text, Checked or SelectedIndex follow its EditValue, so its change is heard too.
            Listen(target, tprop.Name + "Changed", fromTarget);
            if (tprop.Name != "EditValue") Listen(target, "EditValueChanged", fromTarget);
        }

        /// <summary>Keeps one target item (a control, a tab page) per item of the view model's collection.</summary>
        public void SetItemsSourceBinding<TTarget, TTargetItem, TSourceItem>(TTarget target, Expression<Func<TTarget, IEnumerable>> targetItems,
            Expression<Func<TViewModel, IEnumerable<TSourceItem>>> sourceItems, Func<TTargetItem, TSourceItem, bool> match, Func<TSourceItem, TTargetItem> create,
            Action<TTargetItem, TSourceItem> clear = null, Action<TTargetItem, TSourceItem> update = null)
        {
            var getTargets = targetItems.Compile();
            var path = new PathWatcher(ViewModel, sourceItems);
            var made = new List<KeyValuePair<TTargetItem, TSourceItem>>();
            INotifyCollectionChanged watched = null;
            PropertyChangedEventHandler itemChanged = (s, e) =>
            {
                foreach (var p in made.Where(p => ReferenceEquals(p.Value, s)).ToList()) OnUiThread(target, () => update?.Invoke(p.Key, p.Value));
            };
            Action sync = null;
            NotifyCollectionChangedEventHandler collectionChanged = (s, e) => OnUiThread(target, sync);
            sync = () =>
            {
                path.TryGet(out var v);
                var source = ((IEnumerable<TSourceItem>)v)?.ToList() ?? new List<TSourceItem>();
                if (!ReferenceEquals(watched, v))
                {
                    if (watched != null) watched.CollectionChanged -= collectionChanged;
                    watched = v as INotifyCollectionChanged;
                    if (watched != null) watched.CollectionChanged += collectionChanged;
                }
                foreach (var p in made.Where(p => !source.Any(d => match(p.Key, d))).ToList())
                {
                    made.Remove(p);
                    if (p.Value is INotifyPropertyChanged n) n.PropertyChanged -= itemChanged;
                    clear?.Invoke(p.Key, p.Value);
                    var targets = getTargets(target);
                    if (targets.Cast<object>().Contains(p.Key)) Invoke(targets, "Remove", p.Key);
                }
                foreach (var d in source.Where(d => !made.Any(p => match(p.Key, d))))
                {
                    var t = create(d);
                    if (t == null) continue;
                    made.Add(new KeyValuePair<TTargetItem, TSourceItem>(t, d));
                    var targets = getTargets(target);
                    if (!targets.Cast<object>().Contains(t)) Invoke(targets, "Add", t);
                    if (d is INotifyPropertyChanged n) n.PropertyChanged += itemChanged;
                    update?.Invoke(t, d);
                }
            };
            path.Changed += () => OnUiThread(target, sync);
            sync();
        }

        static void Invoke(object collection, string method, object item)
        {
            if (collection is IList list) { if (method == "Add") list.Add(item); else list.Remove(item); }
            else collection.GetType().GetMethod(method, new[] { item.GetType() })?.Invoke(collection, new[] { item });
        }

        // Changes raised off the UI thread are handed to the control (or the context's container) to apply.
        void OnUiThread(object target, Action a)
        {
            var c = target as Control ?? context.ContainerControl;
            if (c != null && c.InvokeRequired && c.IsHandleCreated) c.Invoke(a); else a();
        }

        static object ChangeType(object v, Type type)
        {
            if (v == null || type.IsInstanceOfType(v)) return v;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsEnum) return v is string s ? Enum.Parse(t, s) : Enum.ToObject(t, v);
            if (t == typeof(string)) return v.ToString();
            return Convert.ChangeType(v, t);
        }

        static void Listen(object target, string eventName, Action action)
        {
            EventInfo ev = null;   // the most derived one, where a stand-in hides a base event
            for (var t = target.GetType(); ev == null && t != null; t = t.BaseType)
                ev = t.GetEvent(eventName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (ev == null) return;
            var ps = ev.EventHandlerType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
            ev.AddEventHandler(target, Expression.Lambda(ev.EventHandlerType, Expression.Invoke(Expression.Constant(action)), ps).Compile());
        }

        /// <summary>Follows a member path such as vm => vm.A.B, telling when any object along it raises a change.</summary>
        class PathWatcher
        {
            readonly object root;
            readonly List<MemberInfo> members = new List<MemberInfo>();
            readonly List<INotifyPropertyChanged> watched = new List<INotifyPropertyChanged>();
            public event Action Changed;

            public PathWatcher(object root, LambdaExpression e)
            {
                this.root = root;
                var body = e.Body is UnaryExpression u && u.NodeType == ExpressionType.Convert ? u.Operand : e.Body;
                for (var m = body as MemberExpression; m != null; m = m.Expression as MemberExpression) members.Insert(0, m.Member);
                Hook();
            }

            void OnChanged(object s, PropertyChangedEventArgs e)
            {
                int i = watched.IndexOf((INotifyPropertyChanged)s);
                if (i < 0 || !(string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == members[i].Name)) return;
                Hook();
                Changed?.Invoke();
            }

            void Hook()
            {
                foreach (var w in watched) w.PropertyChanged -= OnChanged;
                watched.Clear();
                object o = root;
                for (int i = 0; i < members.Count && o != null; i++)
                {
                    watched.Add(o as INotifyPropertyChanged);
                    if (o is INotifyPropertyChanged n) n.PropertyChanged += OnChanged;
                    o = Get(o, members[i]);
                }
            }

            static object Get(object o, MemberInfo m) => m is PropertyInfo p ? p.GetValue(o) : ((FieldInfo)m).GetValue(o);

            public bool TryGet(out object value)
            {
                value = root;
                foreach (var m in members)
                {
                    if (value == null) return false;
                    value = Get(value, m);
                }
                return true;
            }

            public void Set(object value)
            {
                object o = root;
                for (int i = 0; i < members.Count - 1 && o != null; i++) o = Get(o, members[i]);
                var last = members[members.Count - 1];
                if (o == null) return;
                if (last is PropertyInfo p) { if (p.CanWrite) p.SetValue(o, value); }
                else ((FieldInfo)last).SetValue(o, value);
            }
        }
    }
}
