// Stand-in for the client's basic Windows Forms controls (BrariVan.Application.Framework.WinForms):
// labels, buttons, check boxes, group boxes, link labels, pictures, combo and list boxes, memos.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>A control whose changes can mark its window changed.</summary>
    internal interface IDirtyCapable
    {
        bool CausesDirty { get; }
    }

    public class BrariVanLabel : Label
    {
        /// <summary>Whether the label marks a required field.</summary>
        [DefaultValue(false)]
        public bool IsRequired { get; set; }
    }

    public class BrariVanButton : Button
    {
    }

    public class BrariVanCheckBox : CheckBox, IDirtyCapable, IReadOnlyCapable
    {
        private bool _readOnly;

        public BrariVanCheckBox()
        {
            CausesDirty = true;
        }

        [DefaultValue(true)]
        public bool CausesDirty { get; set; }

        /// <summary>A read only check box keeps its state when clicked.</summary>
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; AutoCheck = !value; }
        }
    }

    public class BrariVanRadioButton : RadioButton, IDirtyCapable
    {
        public BrariVanRadioButton()
        {
            CausesDirty = true;
        }

        [DefaultValue(true)]
        public bool CausesDirty { get; set; }
    }

    public class BrariVanGroupBox : GroupBox
    {
    }

    public class BrariVanLinkLabel : LinkLabel
    {
    }

    public class BrariVanPictureBox : PictureBox
    {
    }

    public class BrariVanComboBox : ComboBox, IDirtyCapable
    {
        public BrariVanComboBox()
        {
            CausesDirty = true;
        }

        [DefaultValue(true)]
        public bool CausesDirty { get; set; }
    }

    public class BrariVanListBox : ListBox
    {
    }

    public class BrariVanMemo : TextBox, IDirtyCapable
    {
        public BrariVanMemo()
        {
            Multiline = true;
            CausesDirty = true;
        }

        [DefaultValue(true)]
        public bool CausesDirty { get; set; }
    }
}
