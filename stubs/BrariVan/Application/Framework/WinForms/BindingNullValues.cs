// Part of the client's Windows Forms stand-in (BrariVan.Application.Framework.WinForms): its windows and panels
// run data binding the way the .NET Framework does where Mono differs. The .NET Framework raises a binding's
// Format event with the data source's value and puts NullValue in place of a null afterwards; Mono puts NullValue
// in first, so the add-in's Format handlers, which test for null, were handed "" instead.
using System;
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
                if (binding.NullValue == null || Moved.TryGetValue(binding, out ignored))
                {
                    continue;
                }
                object nullValue = binding.NullValue;
                Moved.Add(binding, nullValue);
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
            foreach (Control child in control.Controls)
            {
                MoveAfterFormat(child);
            }
        }
    }
}
