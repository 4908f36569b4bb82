// Stand-in for the client's error provider of its windows (BrariVan.Application.Framework.WinForms): a control's
// validation error is shown as the control's tool tip. (Mono's ErrorProvider puts an icon control into the
// control's parent, which a filled table layout refuses.)
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BrariVan.Application.Framework.WinForms
{
    public class BrariVanErrorProvider : IDisposable
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly List<Control> _controlsInError = new List<Control>();

        /// <summary>Shows (or, with an empty text, clears) the control's error.</summary>
        public void SetError(Control control, string value)
        {
            if (control == null)
            {
                return;
            }
            _controlsInError.Remove(control);
            if (!string.IsNullOrEmpty(value))
            {
                _controlsInError.Add(control);
            }
            _toolTip.SetToolTip(control, value ?? string.Empty);
        }

        /// <summary>Clears every control's error.</summary>
        public void Clear()
        {
            foreach (Control control in _controlsInError.ToArray())
            {
                SetError(control, null);
            }
        }

        /// <summary>A tool tip has no icon to place: nothing to do.</summary>
        public void SetIconAlignment(Control control, ErrorIconAlignment value)
        {
        }

        public void Dispose()
        {
            _toolTip.Dispose();
        }
    }
}
