/*
 * Links a combo box to a bindable list so that typed text autocompletes and resolves to a list
 * item. Init reads each configured field of each data item into two collections: a custom
 * autocomplete source of strings, and a lowercase-keyed dictionary that maps each string back to
 * its item. Init then hooks KeyDown, Leave and SelectedIndexChanged. When Enter is pressed with
 * autocomplete active, or when focus leaves the control, the text is looked up without regard to
 * case. If it maps to an item other than the last selected one, that item is selected and
 * OnItemSelected is raised. ComboBox or SearchControl, DataSource and AutocompleteFields must be
 * set before Init, and each Init call adds the handlers again.
 */
using System;

using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

using BrariVan.Core.BOM;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.HelpDesk
{
	public class AutoCompleteHelperComponent : Component
	{
		#region Variables

		private BrariVanForm ParentBrariVanForm;

		private BrariVanLinkableComboBox _comboBox;
		private EntitySearchControl _searchControl;
		private AutoCompleteStringCollection _autoCompleteCustomSource = new AutoCompleteStringCollection();
		/// <summary>
		/// Keys are lowercased, so "Acme" and "ACME" from two items share one key and the item
		/// added later wins, while the custom source keeps both strings.
		/// </summary>
		private Dictionary<string, object> _autoCompleteDictionary = new Dictionary<string, object>();
		private string _emptyComboToolTip = "";
		private string _defaultComboBoxTooltip = "";
		/// <summary>
		/// Holds the item last chosen either by text lookup or by the combo's own selection change,
		/// so the same item is not reselected and the event is not raised twice.
		/// </summary>
		private object _lastSelectedItem;
		private IBindingList _data;
		private StringCollection _autocompleteFields;
		#endregion Variables

		#region Properties

		public BrariVanLinkableComboBox ComboBox
		{
			get { return _comboBox; }
			set { _comboBox = value; }
		}

		public IBindingList DataSource
		{
			get { return _data; }
			set { _data = value; }
		}

		[Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
		public StringCollection AutocompleteFields
		{
			get { return _autocompleteFields; }
			set { _autocompleteFields = value; }
		}

		[DefaultValue("")]
		[System.ComponentModel.Category("Data")]
		public string EmptyComboToolTip
		{
			get { return _emptyComboToolTip; }
			set { _emptyComboToolTip = value; }
		}

		[DefaultValue("")]
		[System.ComponentModel.Category("Data")]
		public string DefaultComboBoxTooltip
		{
			get { return _defaultComboBoxTooltip; }
			set { _defaultComboBoxTooltip = value; }
		}

		[DefaultValue(null)]
		[System.ComponentModel.Category("Data")]
		public EntitySearchControl SearchControl
		{
			get { return _searchControl; }
			set {
				_searchControl = value;
				if (_searchControl != null)
				{
					// Setting SearchControl replaces any ComboBox set before; the cast throws if
					// the control is not an BrariVanLabeledComboBox.
					_comboBox = ((BrariVanLabeledComboBox)_searchControl).ComboBox;
				}
			}
		}
		#endregion Properties

		#region Events

		[System.ComponentModel.Category("Action")]
		public event EventHandler OnItemSelected;

		#endregion Events

		#region Constructor & Destructor

		public AutoCompleteHelperComponent()
		{
			this._autocompleteFields = new StringCollection();
			InitializeComponent();
		}

		public AutoCompleteHelperComponent(System.ComponentModel.IContainer container)
		{
			this._autocompleteFields = new StringCollection();
			container.Add(this);
			InitializeComponent();
		}

		#endregion Constructor & Destructor

		#region Methods

		/// <summary>
		/// ComboBox must be non-null here, because BindEvents dereferences it even when DataSource
		/// is null.
		/// </summary>
		public void Init()
		{
			SetUpComboBoxAutoCompleteSource();
			BindEvents();
			// Reset after setup so that the first successful text match always selects its item
			// and raises OnItemSelected.
			_lastSelectedItem = null;
		}

		private void BindEvents()
		{
			ComboBox.KeyDown += new KeyEventHandler(ComboBox_KeyDown);
			ComboBox.Leave += new EventHandler(ComboBox_ComboBox_Leave);
			ComboBox.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
		}

		private void SetUpComboBoxAutoCompleteSource()
		{
			_autoCompleteCustomSource.Clear();
			_autoCompleteDictionary.Clear();

			// With no data, both collections stay empty and the combo's autocomplete settings are
			// left as they were, so every later text lookup fails.
			if (this.DataSource == null)
				return;

			foreach (object o in this.DataSource)
			{
				AddItemToAutoCompleteList(o);
			}

			ComboBox.AutoCompleteCustomSource = _autoCompleteCustomSource;
			ComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			ComboBox.AutoCompleteSource = AutoCompleteSource.CustomSource;

			SetComboBoxToolTip();
		}

		private void SetComboBoxToolTip()
		{
			// ParentBrariVanForm is never assigned here, so this returns unless it is set elsewhere
			// in the class.
			if (ParentBrariVanForm == null)
				return;

			// The -1 check runs first, so SelectedItem is only read when an item is actually
			// selected.
			if (ComboBox.SelectedIndex == -1 || ComboBox.SelectedItem.Equals(ComboBox.NullListItem))
			{
				ParentBrariVanForm.SetToolTip(ComboBox, EmptyComboToolTip);
			}
			else
			{
				// The tooltip is rewritten only when it differs from the default, which avoids
				// redundant updates.
				if (ParentBrariVanForm.GetToolTip(ComboBox) != DefaultComboBoxTooltip)
				{
					ParentBrariVanForm.SetToolTip(ComboBox, DefaultComboBoxTooltip);
				}
			}
		}

		private void AddItemToAutoCompleteList(object o)
		{
			// Each item adds one string per field whose value is non-empty, so an item with three
			// fields can appear three times in the suggestions.
			foreach (string field in _autocompleteFields)
			{
				string fieldValue = GetFieldAsString(o, field);
				if ((!string.IsNullOrEmpty(fieldValue)))
				{
					_autoCompleteCustomSource.Add(fieldValue);
					_autoCompleteDictionary[fieldValue.ToLowerInvariant()] = o;
				}
			}
		}

		private object GetPropertyValue(object value, string property)
		{
			Debug.Assert(value != null);

			// The property name is matched case-sensitively against public properties, and an
			// unknown name yields null, which GetFieldAsString turns into an empty string that is
			// then skipped.
			PropertyInfo propertyInfo = value.GetType().GetProperty(property);
			if (propertyInfo == null) return null;
			return propertyInfo.GetValue(value, null);
		}

		private string GetFieldAsString(object o, string field)
		{
			// Items implementing IAutoCompletable supply their own field strings, and reflection
			// is not used for them.
			if(o is IAutoCompletable)
			{
				return ((IAutoCompletable)o).GetPropertyStringValue(field);
			}
			
			//Fall back on Reflection
			object value = GetPropertyValue(o, field);
			if (value == null) return "";
			return value.ToString();

		}		
		#endregion Methods

		#region Events

		private void ComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			// DropDownList style does not accept typed text, so Enter has nothing to resolve in
			// that case.
			bool aucomplete = ComboBox.AutoCompleteMode != AutoCompleteMode.None &&
							  ComboBox.DropDownStyle != ComboBoxStyle.DropDownList;

			if (aucomplete && e.KeyCode == Keys.Return)
			{
                SetComboBoxSelectedItemWithComboBoxText();
			}
		}

		private void ComboBox_ComboBox_Leave(object sender, EventArgs e)
		{
			SetComboBoxSelectedItemWithComboBoxText();
		}
		
		public void SetComboBoxSelectedItemWithComboBoxText()
		{
		    // Typing "acme" finds the item whose field read "ACME", because keys were stored with
		    // the same lowercasing.
		    string text = ComboBox.Text.ToLowerInvariant();
            object obj = null;
			if (!string.IsNullOrEmpty(text))
			{
				_autoCompleteDictionary.TryGetValue(text, out obj);
			}
			if (obj != null && !obj.Equals(_lastSelectedItem))
			{
				ComboBox.SelectedItem = obj;
			    _lastSelectedItem = obj;
				// The matched item, not this component, is passed as the sender.
				if (OnItemSelected != null)
				    OnItemSelected(obj, new EventArgs());
            }
        }

		void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Keeps the last item in step with selections made by mouse or keyboard, and also with
			// the assignment made during a text match.
			_lastSelectedItem = ComboBox.SelectedItem;
		}

		#endregion Events

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
        #endregion

	}
}
