using System;
using System.Windows.Forms;
using FifaLibrary08;

namespace FifaControls08
{
	/// <summary>
	/// A strip for picking one object of an IdArrayList: an optional filter (a kind chosen in
	/// FilterByList, then an object of the matching FilterValues list, applied through
	/// IdArrayList.Filter), the object combo, a search box and create/clone/remove/refresh
	/// buttons that call the form's callbacks. With MainSelectionEnabled false the strip only
	/// filters: SelectObject then receives the filter object (null for "All").
	/// </summary>
	public class PickUpControl : UserControl
	{
		public delegate IdObject PickUpCallback(object sender, object obj);

		public PickUpCallback SelectObject;
		public PickUpCallback CreateObject;
		public PickUpCallback DeleteObject;
		public PickUpCallback CloneObject;
		public PickUpCallback RefreshObject;

		public ComboBox combo;
		public CheckBox buttonYoungPlayer;

		private ComboBox m_FilterBy;
		private ComboBox m_FilterValue;
		private TextBox m_SearchText;
		private Button m_Search;
		private Button m_Create;
		private Button m_Clone;
		private Button m_Remove;
		private Button m_Refresh;
		private IdArrayList m_ObjectList;
		private IdArrayList[] m_FilterValues;
		private string[] m_FilterByList;
		private int m_CurrentIndex;
		private bool m_MainSelectionEnabled = true;
		private bool m_WizardButtonEnabled;
		private bool m_Filling;
		private bool m_Refreshing;

		public PickUpControl()
		{
			FlowLayoutPanel flow = new FlowLayoutPanel();
			flow.Dock = DockStyle.Fill;
			flow.WrapContents = false;
			flow.Padding = new Padding(0);
			m_FilterBy = AddCombo(flow, 90);
			m_FilterBy.SelectedIndexChanged += delegate { if (!m_Filling) { FillFilterValues(); FilterChanged(); } };
			m_FilterValue = AddCombo(flow, 150);
			m_FilterValue.Sorted = true;
			m_FilterValue.SelectedIndexChanged += delegate { if (!m_Filling) FilterChanged(); };
			combo = AddCombo(flow, 250);
			combo.Sorted = true;
			combo.SelectedIndexChanged += delegate { Selected(); };
			m_SearchText = new TextBox();
			m_SearchText.Width = 100;
			m_SearchText.Margin = new Padding(2, 2, 0, 0);
			m_SearchText.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; Search(m_SearchText.Text); } };
			flow.Controls.Add(m_SearchText);
			m_Search = AddButton(flow, "Find", delegate { Search(m_SearchText.Text); });
			m_Create = AddButton(flow, "New", delegate { Create(); });
			m_Clone = AddButton(flow, "Clone", delegate { Clone(); });
			m_Remove = AddButton(flow, "Delete", delegate { Delete(); });
			m_Refresh = AddButton(flow, "Refresh", delegate { RefreshList(); });
			buttonYoungPlayer = new CheckBox();
			buttonYoungPlayer.Text = "No young players";
			buttonYoungPlayer.AutoSize = true;
			buttonYoungPlayer.Margin = new Padding(4, 3, 0, 0);
			buttonYoungPlayer.CheckedChanged += delegate { FilterChanged(); };
			flow.Controls.Add(buttonYoungPlayer);
			Controls.Add(flow);
			FilterEnabled = false;
			YoungPlayersEnabled = false;
		}

		private static ComboBox AddCombo(FlowLayoutPanel flow, int width)
		{
			ComboBox box = new ComboBox();
			box.DropDownStyle = ComboBoxStyle.DropDownList;
			box.Width = width;
			box.Margin = new Padding(2, 2, 0, 0);
			flow.Controls.Add(box);
			return box;
		}

		private static Button AddButton(FlowLayoutPanel flow, string text, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			button.AutoSize = true;
			button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			button.Height = 23;
			button.Margin = new Padding(2, 1, 0, 0);
			button.Click += click;
			flow.Controls.Add(button);
			return button;
		}

		private static void Display(Control control, bool on)
		{
			control.Visible = on;
			control.Enabled = on;
		}

		public bool CreateButtonEnabled
		{
			get { return m_Create.Enabled; }
			set { Display(m_Create, value); }
		}

		public bool CloneButtonEnabled
		{
			get { return m_Clone.Enabled; }
			set { Display(m_Clone, value); }
		}

		public bool RemoveButtonEnabled
		{
			get { return m_Remove.Enabled; }
			set { Display(m_Remove, value); }
		}

		public bool RefreshButtonEnabled
		{
			get { return m_Refresh.Enabled; }
			set { Display(m_Refresh, value); }
		}

		/// <summary>No wizard exists in these programs; the designers only ever switch it off.</summary>
		public bool WizardButtonEnabled
		{
			get { return m_WizardButtonEnabled; }
			set { m_WizardButtonEnabled = value; }
		}

		public bool YoungPlayersEnabled
		{
			get { return buttonYoungPlayer.Enabled; }
			set { Display(buttonYoungPlayer, value); }
		}

		public bool SearchEnabled
		{
			get { return m_Search.Enabled; }
			set { Display(m_SearchText, value); Display(m_Search, value); }
		}

		public bool FilterEnabled
		{
			get { return m_FilterBy.Enabled; }
			set { Display(m_FilterBy, value); Display(m_FilterValue, value); }
		}

		public bool MainSelectionEnabled
		{
			get { return m_MainSelectionEnabled; }
			set { m_MainSelectionEnabled = value; Display(combo, value); }
		}

		/// <summary>Index selected when a list is shown that lacks the current object.</summary>
		public int CurrentIndex
		{
			get { return m_CurrentIndex; }
			set
			{
				m_CurrentIndex = value;
				if (value >= 0 && value < combo.Items.Count)
					combo.SelectedIndex = value;
			}
		}

		/// <summary>The filter kinds; entry 0 is "no filter".</summary>
		public string[] FilterByList
		{
			get { return m_FilterByList; }
			set
			{
				m_FilterByList = value;
				m_Filling = true;
				m_FilterBy.Items.Clear();
				if (value != null)
					m_FilterBy.Items.AddRange(value);
				m_FilterBy.SelectedIndex = m_FilterBy.Items.Count > 0 ? 0 : -1;
				m_Filling = false;
				FillFilterValues();
			}
		}

		/// <summary>For each entry of FilterByList, the objects to filter by (null for entry 0).</summary>
		public IdArrayList[] FilterValues
		{
			get { return m_FilterValues; }
			set { m_FilterValues = value; FillFilterValues(); FilterChanged(); }
		}

		/// <summary>
		/// Fills the combo and selects the current object if it is still listed, else the item at
		/// CurrentIndex; SelectObject gets the selection (not during a refresh when unchanged).
		/// </summary>
		public IdArrayList ObjectList
		{
			get { return m_ObjectList; }
			set { m_ObjectList = value; Fill(combo.SelectedItem as IdObject, m_CurrentIndex, !m_Refreshing); }
		}

		/// <summary>Updates the text of obj's entry, after a rename, without selecting anything.</summary>
		public void SwitchObject(IdObject obj)
		{
			int i = obj == null ? -1 : combo.Items.IndexOf(obj);
			if (i < 0)
				return;
			int selected = combo.SelectedIndex;
			m_Filling = true;
			combo.Items[i] = obj;
			combo.SelectedIndex = selected;
			m_Filling = false;
		}

		private IdObject FilterObject
		{
			get { return m_FilterBy.SelectedIndex > 0 ? m_FilterValue.SelectedItem as IdObject : null; }
		}

		private IdArrayList FilteredList()
		{
			if (m_ObjectList == null || FilterObject == null)
				return m_ObjectList;
			return m_ObjectList.Filter(FilterObject);
		}

		/// <summary>
		/// Refills the combo keeping keep if listed, else the item at index (clamped). SelectObject
		/// is called when force is set or the selection is no longer keep.
		/// </summary>
		private void Fill(IdObject keep, int index, bool force)
		{
			IdArrayList list = FilteredList();
			m_Filling = true;
			combo.BeginUpdate();
			combo.Items.Clear();
			if (list != null)
				combo.Items.AddRange(list.ToArray());
			combo.EndUpdate();
			int i = keep == null ? -1 : combo.Items.IndexOf(keep);
			if (i < 0 && combo.Items.Count > 0)
				i = Math.Max(0, Math.Min(index, combo.Items.Count - 1));
			combo.SelectedIndex = i;
			if (i >= 0)
				m_CurrentIndex = i;
			m_Filling = false;
			object item = combo.SelectedItem;
			if (item != null && (force || item != keep) && SelectObject != null)
				SelectObject(this, item);
		}

		private void FillFilterValues()
		{
			object previous = m_FilterValue.SelectedItem;
			int k = m_FilterBy.SelectedIndex;
			IdArrayList values = m_FilterValues != null && k > 0 && k < m_FilterValues.Length ? m_FilterValues[k] : null;
			m_Filling = true;
			m_FilterValue.Items.Clear();
			if (values != null)
				m_FilterValue.Items.AddRange(values.ToArray());
			int i = previous == null ? -1 : m_FilterValue.Items.IndexOf(previous);
			m_FilterValue.SelectedIndex = i >= 0 ? i : (m_FilterValue.Items.Count > 0 ? 0 : -1);
			m_FilterValue.Enabled = values != null;
			m_Filling = false;
		}

		private void FilterChanged()
		{
			if (m_MainSelectionEnabled)
				Fill(combo.SelectedItem as IdObject, 0, false);
			else if (SelectObject != null)
				SelectObject(this, FilterObject);
		}

		private void Selected()
		{
			if (m_Filling || combo.SelectedIndex < 0)
				return;
			m_CurrentIndex = combo.SelectedIndex;
			if (SelectObject != null)
				SelectObject(this, combo.SelectedItem);
		}

		/// <summary>Selects the next entry after the current one whose text contains text.</summary>
		internal void Search(string text)
		{
			int count = combo.Items.Count;
			if (string.IsNullOrEmpty(text) || count == 0)
				return;
			for (int n = 1; n <= count; n++)
			{
				int i = (combo.SelectedIndex + n) % count;
				if (combo.Items[i].ToString().IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					combo.SelectedIndex = i;
					return;
				}
			}
		}

		internal void Create()
		{
			if (CreateObject != null)
				ShowAdded(CreateObject(this, combo.SelectedItem));
		}

		internal void Clone()
		{
			if (CloneObject != null && combo.SelectedItem != null)
				ShowAdded(CloneObject(this, combo.SelectedItem));
		}

		/// <summary>Selects a new object; a filter that hides it is reset to "All".</summary>
		private void ShowAdded(IdObject obj)
		{
			if (obj == null)
				return;
			IdArrayList list = FilteredList();
			if (list != null && !list.Contains(obj) && m_FilterBy.SelectedIndex > 0)
			{
				m_Filling = true;
				m_FilterBy.SelectedIndex = 0;
				m_Filling = false;
				FillFilterValues();
			}
			Fill(obj, m_CurrentIndex, true);
		}

		/// <summary>After the form removes the object, its neighbour at the same index is selected.</summary>
		internal void Delete()
		{
			object current = combo.SelectedItem;
			if (DeleteObject == null || current == null)
				return;
			int index = combo.SelectedIndex;
			Fill(DeleteObject(this, current), index, true);
		}

		/// <summary>The object the form returns is selected again without calling SelectObject.</summary>
		internal void RefreshList()
		{
			if (m_Refreshing || RefreshObject == null)
				return;
			m_Refreshing = true;
			try
			{
				IdObject keep = RefreshObject(this, combo.SelectedItem);
				int i = keep == null ? -1 : combo.Items.IndexOf(keep);
				if (i >= 0)
				{
					m_Filling = true;
					combo.SelectedIndex = i;
					m_CurrentIndex = i;
					m_Filling = false;
				}
			}
			finally
			{
				m_Refreshing = false;
			}
		}
	}
}
