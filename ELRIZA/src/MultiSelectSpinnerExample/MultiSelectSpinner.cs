/*
 * Keeps item labels in _items and a parallel flag array in _selection, and shows them through a
 * one-entry proxy adapter holding the checked labels joined by commas. PerformClick opens an
 * AlertDialog with a checkbox list built from both arrays, with this object as listener. Every
 * toggle comes back through OnClick, which updates the flag and rebuilds the shown string.
 * SetItems must run before the selection and query methods, which index both arrays. With
 * _isSimple set, a pick clears all other flags and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace MultiSelectSpinnerExample
{
	/// <summary>
	/// A spinner with multiple selection enabled (without using Ctrl+Click)
	/// </summary>
	class MultiSelectSpinner : Spinner, IDialogInterfaceOnMultiChoiceClickListener
	{
		private string[] _items = null;
		/// <summary>
		/// Parallel to _items; SetItems resets every flag to false.
		/// </summary>
		private bool[] _selection = null;
		public  bool _isSimple = false;

		private ArrayAdapter<string> _proxyAdapter;

        Context CT;

		public MultiSelectSpinner (Context context) :
			base (context)
		{ CT = context;
			_proxyAdapter = new ArrayAdapter<string>(context, Android.Resource.Layout.SimpleSpinnerItem);
			// base.Adapter is set directly because this class's Adapter setter throws.
			base.Adapter = _proxyAdapter;
		}

		public MultiSelectSpinner (Context context, IAttributeSet attrs) :
			base(context, attrs)
		{
			_proxyAdapter = new ArrayAdapter<string>(context, Android.Resource.Layout.SimpleSpinnerItem);
			base.Adapter = _proxyAdapter;
		}
		
		public void OnClick (IDialogInterface dialog, int which, bool isChecked)
		{
			// A which outside the flags, or a call before SetItems, throws instead.
			if (_selection != null && which < _selection.Length)
			{
				if (_isSimple)
				{
					for (int i = 0; i < _selection.Length; i++)
					{
						_selection[i] = false;
					}
				}
				
				_selection[which] = isChecked;
				
				if (_isSimple)
					((AlertDialog)dialog).Dismiss();
				
				_proxyAdapter.Clear();
				_proxyAdapter.Add(BuildSelectedItemString());
				// The proxy adapter holds only the joined string, so selecting position 0 makes
				// the spinner show it.
				SetSelection(0);
			}
			else
			{
				throw new Java.Lang.IllegalArgumentException("Argument 'which' is out of bounds");
			} 
		}
		
		public override bool PerformClick ()
		{
			AlertDialog.Builder builder = new AlertDialog.Builder(base.Context);
			builder.SetMultiChoiceItems(_items, _selection, this);
            builder.SetTitle("Select choice");
            builder.SetPositiveButton("OK", (s,e) => { });
            builder.Show();			
			
		    return true;
		}

		public override ISpinnerAdapter Adapter
		{
			set { throw new Java.Lang.RuntimeException("SetAdapter is not supported by MultiSelectionSpinner."); }
		}
		
		public void SetItems (string[] items)
		{
			_items = items;
			_selection = new bool[_items.Length];
			Java.Util.Arrays.Fill(_selection, false);
		}

		public void SetItems (List<string> items)
		{
			_items = items.ToArray();
			_selection = new bool[_items.Length];
			Java.Util.Arrays.Fill(_selection, false);
		}

		/// <summary>
		/// Marks every item equal to a given string; unknown strings are skipped, and this overload
		/// does not rebuild the shown text.
		/// </summary>
		public void SetSelection (string[] selection)
		{
			foreach (string sel in selection)
			{
				for (int j = 0; j < _items.Length; ++j)
				{
					if (_items[j].Equals(sel))
					{
						_selection[j] = true;
					}
				}
			}
		}
		
		public void SetSelection (List<string> selection)
		{
			foreach (string sel in selection)
			{
				for (int j = 0; j < _items.Length; ++j)
				{
					if (_items[j].Equals(sel))
					{
						_selection[j] = true;
					}
				}
			}
			
			_proxyAdapter.Clear();
			_proxyAdapter.Add(BuildSelectedItemString());
		}
		
		/// <summary>
		/// Indices are applied in order, so an out-of-range one throws after the earlier ones were
		/// already set.
		/// </summary>
		public void SetSelection (int[] selectedIndicies)
		{
			foreach (int index in selectedIndicies)
			{
				if (index >= 0 && index < _selection.Length)
				{
					_selection[index] = true;
				}
				else
				{
					throw new Java.Lang.IllegalArgumentException("Index " + index + " is out of bounds.");
				}
			}
		}
		
		public List<string> GetSelectedStrings ()
		{
			List<string> selection = new List<string>();
			
			for (int i = 0; i < _items.Length; ++i)
			{
				if (_selection[i])
				{
					selection.Add(_items[i]);
				}
			}
			
			return selection;
		}
		
		public List<int> GetSelectedIndicies ()
		{
			List<int> selection = new List<int>();
			
			for (int i = 0; i < _items.Length; ++i)
			{
				if (_selection[i])
				{
					selection.Add(i);
				}
			}
			
			return selection;
		}

		/// <summary>
		/// Joins checked labels in item order: items A, B, C with A and C checked give "A, C"; none
		/// checked gives an empty string.
		/// </summary>
		public string BuildSelectedItemString ()
		{
			StringBuilder sb = new StringBuilder();
			bool foundOne = false;
			
			for (int i = 0; i < _items.Length; ++i)
			{
				if ( _selection[i])
				{
					if (foundOne)
					{
						sb.Append(", ");
					}
					foundOne = true;
					
					sb.Append(_items[i]);
				}
			}
			
			return sb.ToString();
		}
	}
}
