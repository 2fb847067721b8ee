// Part of the Infragistics stand-in: makes a control's "DataSource" binding follow its source property.
// Mono's Binding does not always re-read a property when the bound object raises PropertyChanged or
// when the BindingSource gets a new DataSource; this re-reads the binding in those cases.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win
{
    internal static class BindingFollower
    {
        public static void Attach(Control control)
        {
            control.DataBindings.CollectionChanged += (s, e) =>
            {
                if (e.Action == CollectionChangeAction.Add && e.Element is Binding b && b.PropertyName == "DataSource") Follow(control, b);
            };
        }

        private static void Follow(Control control, Binding binding)
        {
            var field = binding.BindingMemberInfo.BindingField;
            INotifyPropertyChanged owner = null;
            PropertyChangedEventHandler onChanged = (s, e) =>
            {
                if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == field) Read(control, binding);
            };
            Action hook = () =>
            {
                if (owner != null) owner.PropertyChanged -= onChanged;
                var src = binding.DataSource is BindingSource bs ? (bs.Count > 0 ? bs[0] : bs.DataSource) : binding.DataSource;
                owner = src as INotifyPropertyChanged;
                if (owner != null) owner.PropertyChanged += onChanged;
            };
            if (binding.DataSource is BindingSource source)
                source.DataSourceChanged += (s, e) => { hook(); Read(control, binding); };
            hook();
        }

        private static void Read(Control control, Binding binding)
        {
            Action read = () => { try { binding.ReadValue(); } catch (Exception ex) when (ex is ArgumentException || ex is InvalidOperationException || ex is NullReferenceException) { } };
            if (control.InvokeRequired && control.IsHandleCreated) control.BeginInvoke(read); else read();
        }
    }
}
