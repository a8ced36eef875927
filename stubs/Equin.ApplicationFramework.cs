// Stand-in for the NuGet package Equin.ApplicationFramework.BindingListView, which no registry here
// serves: a filtered view of a list for a DataGridView. The grid binds the ObjectView of each item
// shown, sees the item's properties through them, writes edits back to the item and repaints a row
// when its item raises PropertyChanged; enumerating the view yields the items shown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Equin.ApplicationFramework
{
    public class ObjectView<T> : INotifyPropertyChanged
    {
        public ObjectView(T item)
        {
            Object = item;
            if (item is INotifyPropertyChanged notificador)
                notificador.PropertyChanged += (s, e) => PropertyChanged?.Invoke(this, e);
        }

        public T Object { get; }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    public class BindingListView<T> : IListSource, IEnumerable<T>
    {
        readonly List<ObjectView<T>> todas;
        readonly Vista vista = new Vista();

        public BindingListView(IList<T> list)
        {
            todas = list.Select(i => new ObjectView<T>(i)).ToList();
            RemoveFilter();
        }

        public void ApplyFilter(Predicate<T> includeItem)
        {
            vista.RaiseListChangedEvents = false;
            vista.Clear();
            foreach (var v in todas.Where(v => includeItem(v.Object))) vista.Add(v);
            vista.RaiseListChangedEvents = true;
            vista.ResetBindings();
        }

        public void RemoveFilter() => ApplyFilter(i => true);

        public IEnumerator<T> GetEnumerator() => vista.Select(v => v.Object).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        bool IListSource.ContainsListCollection => false;

        IList IListSource.GetList() => vista;

        class Vista : BindingList<ObjectView<T>>, ITypedList
        {
            public Vista() { AllowNew = false; }

            public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) =>
                new PropertyDescriptorCollection(TypeDescriptor.GetProperties(typeof(T)).Cast<PropertyDescriptor>().Select(p => new Propiedad(p)).ToArray());

            public string GetListName(PropertyDescriptor[] listAccessors) => typeof(T).Name;
        }

        /// <summary>
        /// A property of T read and written through the ObjectView that wraps the item.
        /// </summary>
        class Propiedad : PropertyDescriptor
        {
            readonly PropertyDescriptor propiedad;

            public Propiedad(PropertyDescriptor propiedad) : base(propiedad) { this.propiedad = propiedad; }

            public override Type ComponentType => typeof(ObjectView<T>);
            public override bool IsReadOnly => propiedad.IsReadOnly;
            public override Type PropertyType => propiedad.PropertyType;
            public override bool CanResetValue(object component) => false;
            public override object GetValue(object component) => propiedad.GetValue(((ObjectView<T>)component).Object);
            public override void SetValue(object component, object value) => propiedad.SetValue(((ObjectView<T>)component).Object, value);
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) => false;
        }
    }
}
