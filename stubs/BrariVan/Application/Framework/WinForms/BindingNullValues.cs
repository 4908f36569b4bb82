// Part of the client's Windows Forms stand-in (BrariVan.Application.Framework.WinForms): its windows and panels
// run data binding the way the .NET Framework does where Mono differs. The .NET Framework raises a binding's
// Format event with the data source's value and puts NullValue in place of a null afterwards; Mono puts NullValue
// in first, so the add-in's Format handlers, which test for null, were handed "" instead. And where the .NET
// Framework writes an empty control value to an object's property as null, Mono writes DBNull, which a
// reference-typed property refuses (the binding then cancels the control's validation); and it writes back every
// binding on validation, where the .NET Framework writes back only the controls changed since they were shown.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BrariVan.Application.Framework.WinForms
{
    internal static class BindingNullValues
    {
        private static readonly ConditionalWeakTable<Binding, object> Moved = new ConditionalWeakTable<Binding, object>();

        /// <summary>
        /// For each binding of the control and its children: NullValue takes effect after the Format handlers
        /// already added (a handler added last puts it in place of null), and, as on the .NET Framework, the
        /// null text parses back to the data source's null (null for a reference type).
        /// </summary>
        public static void MoveAfterFormat(Control control)
        {
            foreach (Binding binding in control.DataBindings)
            {
                object ignored;
                if (Moved.TryGetValue(binding, out ignored))
                {
                    continue;
                }
                object nullValue = binding.NullValue;
                Moved.Add(binding, nullValue);
                WriteEmptyAsNull(binding);
                if (nullValue != null)
                {
                    binding.NullValue = null;
                    binding.Format += (sender, e) =>
                    {
                        if (e.Value == null || e.Value is DBNull)
                        {
                            e.Value = nullValue;
                        }
                    };
                    binding.Parse += (sender, e) =>
                    {
                        if (Equals(e.Value, nullValue))
                        {
                            e.Value = null;
                        }
                    };
                }
                PullOnlyWhenChanged(binding);
            }
            foreach (Control child in control.Controls)
            {
                MoveAfterFormat(child);
            }
        }

        /// <summary>
        /// As on the .NET Framework, a binding that writes back on validation writes the control's value only when
        /// the control changed it since the binding last showed the data source's value (Mono writes every binding
        /// back, so a hidden box that could not show a value, such as an hourly interval above its 24, wrote its
        /// own value over the data source's).
        /// </summary>
        private static void PullOnlyWhenChanged(Binding binding)
        {
            // Mono's Binding drops the constructor's formattingEnabled, which every binding of the add-in sets, and
            // raises BindingComplete only with it.
            binding.FormattingEnabled = true;
            EventDescriptor changed = TypeDescriptor.GetEvents(binding.Control)[binding.PropertyName + "Changed"];
            if (changed == null || changed.EventType != typeof(EventHandler) || binding.DataSourceUpdateMode != DataSourceUpdateMode.OnValidation)
            {
                return;
            }
            bool pushing = false;
            bool modified = false;
            binding.Format += (sender, e) => pushing = true;
            binding.BindingComplete += (sender, e) =>
            {
                pushing &= e.BindingCompleteContext != BindingCompleteContext.ControlUpdate;
                modified &= e.BindingCompleteState != BindingCompleteState.Success;
            };
            changed.AddEventHandler(binding.Control, new EventHandler((sender, e) => modified |= !pushing));
            binding.Parse += (sender, e) =>
            {
                object item = binding.BindingManagerBase.Current;
                PropertyDescriptor field = TypeDescriptor.GetProperties(item).Find(binding.BindingMemberInfo.BindingField, true);
                if (!modified && field != null)
                {
                    e.Value = field.GetValue(item);
                }
            };
        }

        /// <summary>An empty control value is written to an object's property as null (to a data row as DBNull).</summary>
        public static void WriteEmptyAsNull(Binding binding)
        {
            object source = binding.DataSource;
            while (source is BindingSource)
            {
                source = ((BindingSource)source).DataSource;
            }
            if (!(source is System.Data.DataTable || source is System.Data.DataView || source is System.Data.DataSet))
            {
                binding.DataSourceNullValue = null;
            }
        }
    }
}
