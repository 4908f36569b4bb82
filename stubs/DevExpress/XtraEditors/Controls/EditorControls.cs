// Stand-in for the control suite's editor support types (DevExpress.XtraEditors.Controls): border
// and edit styles, editor buttons, lookup columns and the validate-editor event.
using System;
using System.Collections.ObjectModel;
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Border styles a control can be given; drawing stays that of Windows Forms.</summary>
    public enum BorderStyles
    {
        Default,
        Simple,
        HotFlat,
        Office2003
    }

    /// <summary>Whether the text part of a button editor can be typed in.</summary>
    public enum TextEditStyles
    {
        Standard,
        HideTextEditor
    }

    /// <summary>Predefined kinds of editor button.</summary>
    public enum ButtonPredefines
    {
        Combo
    }

    /// <summary>A button shown in a button editor.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }

    /// <summary>The buttons of a button editor.</summary>
    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons)
            {
                Add(button);
            }
        }
    }

    /// <summary>A column of a lookup editor's drop-down list.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder)
        {
            FieldName = fieldName;
            Caption = caption;
            Width = width;
            FormatType = formatType;
            FormatString = formatString;
            Visible = visible;
            Alignment = alignment;
            SortOrder = sortOrder;
        }

        public string FieldName { get; set; }

        public string Caption { get; set; }

        public int Width { get; set; }

        public FormatType FormatType { get; set; }

        public string FormatString { get; set; }

        public bool Visible { get; set; }

        public HorzAlignment Alignment { get; set; }

        public ColumnSortOrder SortOrder { get; set; }
    }

    /// <summary>The columns of a lookup editor's drop-down list.</summary>
    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns)
        {
            foreach (LookUpColumnInfo column in columns)
            {
                Add(column);
            }
        }
    }

    /// <summary>
    /// Data of a container's ValidatingEditor event: the value the user entered, and whether it is
    /// accepted (Valid) with the message shown when it is not.
    /// </summary>
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value)
        {
            Value = value;
            Valid = true;
            ErrorText = string.Empty;
        }

        public object Value { get; set; }

        public bool Valid { get; set; }

        public string ErrorText { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}
