// Stand-in of Mono.Android's Android.Widget adapters and adapter views (ListView, GridView, Spinner).
// Rows are built by the adapter's GetView when the device or a test asks for them (DeviceStandIn.Ui), and
// become the list's children as the on-screen rows of a real list do. Picking a row raises ItemClick; a
// spinner's selection is reported (ItemSelected / OnItemSelectedListener) at the next layout pass
// (DeviceStandIn.Ui.Settle), as Android reports it after layout.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public interface ISpinnerAdapter : IAdapter
    {
    }

    public interface ISectionIndexer
    {
        int GetPositionForSection(int section);
        int GetSectionForPosition(int position);
        Java.Lang.Object[] GetSections();
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        protected BaseAdapter()
        {
        }

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        /// <summary>
        /// Lists show their rows anew from the adapter the next time they are looked at.
        /// </summary>
        public virtual void NotifyDataSetChanged()
        {
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position)
        {
            return DeviceStandIn.JavaBox.Wrap(this[position]);
        }
    }

    /// <summary>
    /// Each row is the item layout (a TextView, or the layout's first TextView) showing the item's ToString().
    /// </summary>
    public class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        readonly int resource;
        readonly List<object> items = new List<object>();

        public ArrayAdapter(Context context, int textViewResourceId)
        {
            this.context = context;
            resource = textViewResourceId;
        }

        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
            : this(context, textViewResourceId)
        {
            foreach (var o in objects)
            {
                items.Add(o);
            }
        }

        public override int Count { get { return items.Count; } }

        public override Java.Lang.Object GetItem(int position)
        {
            return DeviceStandIn.JavaBox.Wrap(items[position]);
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        internal void AddItem(object item)
        {
            items.Add(item);
        }

        public void Clear()
        {
            items.Clear();
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView ?? DeviceStandIn.Layouts.Inflate(context, resource, parent, false);
            var text = view as TextView ?? DeviceStandIn.Ui.FirstTextView(view);
            if (text == null)
            {
                throw new Java.Lang.IllegalStateException("ArrayAdapter requires the resource ID to be a TextView");
            }
            var item = items[position];
            text.Text = item == null ? "null" : item.ToString();
            return view;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId)
            : base(context, textViewResourceId)
        {
        }

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
            : base(context, textViewResourceId, (IList)new List<T>(objects))
        {
        }

        public void Add(T @object)
        {
            AddItem(@object);
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context)
            : base(context)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public const int InvalidPosition = -1;

        internal abstract IAdapter RawAdapter { get; }

        public int Count { get { return RawAdapter == null ? 0 : RawAdapter.Count; } }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public IOnItemSelectedListener OnItemSelectedListener { get; set; }

        internal int Selected = InvalidPosition;
        int reported = InvalidPosition;

        public int SelectedItemPosition { get { return Selected; } }

        public Java.Lang.Object SelectedItem
        {
            get { return Selected >= 0 && Selected < Count ? RawAdapter.GetItem(Selected) : null; }
        }

        public abstract void SetSelection(int position);

        /// <summary>
        /// A row was picked: ItemClick runs with the row, its position and its id.
        /// </summary>
        public bool PerformItemClick(View view, int position, long id)
        {
            if (ItemClick == null)
            {
                return false;
            }
            ItemClick(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        /// <summary>
        /// Moves the selection; it is reported at the next layout pass.
        /// </summary>
        internal void SelectPosition(int position)
        {
            Selected = position;
            DeviceStandIn.Ui.NeedsLayout(this);
        }

        internal void ForgetReported()
        {
            reported = InvalidPosition;
        }

        /// <summary>
        /// The layout pass: a selection that changed since it was last reported is reported now.
        /// </summary>
        internal void CheckSelectionChanged()
        {
            if (Selected == reported)
            {
                return;
            }
            reported = Selected;
            if (Selected >= 0 && Selected < Count)
            {
                if (OnItemSelectedListener != null)
                {
                    OnItemSelectedListener.OnItemSelected(this, RawAdapter.GetView(Selected, null, this), Selected, RawAdapter.GetItemId(Selected));
                }
            }
            else if (OnItemSelectedListener != null)
            {
                OnItemSelectedListener.OnNothingSelected(this);
            }
        }

        /// <summary>
        /// Builds the rows from the adapter (GetView) and shows them as the view's children.
        /// </summary>
        internal List<View> BuildRows()
        {
            RemoveAllViews();
            var rows = new List<View>();
            for (int i = 0; i < Count; i++)
            {
                var row = RawAdapter.GetView(i, null, this);
                rows.Add(row);
                if (row != null && row.Parent == null)
                {
                    AddView(row);
                }
            }
            return rows;
        }

        public interface IOnItemSelectedListener
        {
            void OnItemSelected(AdapterView parent, View view, int position, long id);
            void OnNothingSelected(AdapterView parent);
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(Context context)
            : base(context)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public abstract T Adapter { get; set; }
    }

    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        IListAdapter adapter;

        protected AbsListView(Context context)
            : base(context)
        {
        }

        protected AbsListView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        internal override IAdapter RawAdapter { get { return adapter; } }

        public override IListAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                RemoveAllViews();
            }
        }

        public override void SetSelection(int position)
        {
            Selected = position;
        }

        /// <summary>
        /// The selected row is scrolled to the top.
        /// </summary>
        public int FirstVisiblePosition { get { return Selected < 0 ? 0 : Selected; } }

        /// <summary>
        /// The rows are built anew the next time they are looked at.
        /// </summary>
        public void InvalidateViews()
        {
            RemoveAllViews();
        }
    }

    public class ListView : AbsListView
    {
        public ListView(Context context)
            : base(context)
        {
        }

        public ListView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public int DividerHeight { get; set; } = 1;
    }

    public class GridView : AbsListView
    {
        public GridView(Context context)
            : base(context)
        {
        }

        public GridView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }

    public abstract class AbsSpinner : AdapterView<ISpinnerAdapter>
    {
        ISpinnerAdapter adapter;

        protected AbsSpinner(Context context)
            : base(context)
        {
        }

        protected AbsSpinner(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        internal override IAdapter RawAdapter { get { return adapter; } }

        /// <summary>
        /// A new adapter selects its first item (reported at the next layout pass), as on Android.
        /// </summary>
        public override ISpinnerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                RemoveAllViews();
                ForgetReported();
                SelectPosition(Count > 0 ? 0 : InvalidPosition);
            }
        }

        public override void SetSelection(int position)
        {
            if (position >= 0 && position < Count)
            {
                SelectPosition(position);
            }
        }
    }

    public class Spinner : AbsSpinner
    {
        public Spinner(Context context)
            : base(context)
        {
            Clickable = true;
        }

        public Spinner(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Clickable = true;
        }

        /// <summary>
        /// A tap opens the spinner's list as a dialog; picking an item selects it and closes the list.
        /// </summary>
        public override bool PerformClick()
        {
            var labels = new string[Count];
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i] = DeviceStandIn.Ui.RowText(RawAdapter.GetView(i, null, this));
            }
            Android.App.AlertDialog dialog = null;
            dialog = new Android.App.AlertDialog.Builder(Context)
                .SetSingleChoiceItems(labels, SelectedItemPosition, (s, e) =>
                {
                    SetSelection(e.Which);
                    dialog.Dismiss();
                })
                .Show();
            return true;
        }
    }
}
