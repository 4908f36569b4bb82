// Part of the client's Windows Forms stand-in (BrariVan.Application.Framework.WinForms): its windows write bound
// values back the way the .NET Framework does where Mono differs. The .NET Framework converts a control's value to
// a nullable property's underlying type (a spin editor's decimal to an int?); Mono refuses the conversion, so the
// value was never written and its editor could not be left.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace BrariVan.Application.Framework.WinForms
{
    internal static class BindingWrites
    {
        /// <summary>
        /// For each binding of the control and its children: a value written back to a nullable property is
        /// converted to its underlying type (after the Parse handlers already added).
        /// </summary>
        public static void ConvertToNullable(Control control)
        {
            foreach (Binding binding in control.DataBindings)
            {
                binding.Parse -= ToUnderlyingType;
                binding.Parse += ToUnderlyingType;
            }
            foreach (Control child in control.Controls)
            {
                ConvertToNullable(child);
            }
        }

        private static void ToUnderlyingType(object sender, ConvertEventArgs e)
        {
            Type underlying = e.DesiredType == null ? null : Nullable.GetUnderlyingType(e.DesiredType);
            if (underlying != null && e.Value is IConvertible && !(e.Value is string) && !underlying.IsInstanceOfType(e.Value))
            {
                e.Value = Convert.ChangeType(e.Value, underlying, CultureInfo.CurrentCulture);
            }
        }
    }
}
