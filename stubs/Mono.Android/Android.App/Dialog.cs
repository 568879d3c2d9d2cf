// Stand-in for android.app.Dialog, AlertDialog (and its Builder) and ProgressDialog. A shown
// dialog is recorded on the device (Android.Headless.Device.Dialogs); its buttons and items can
// be pressed as the user would (Click, ClickItem).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public partial class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context)
        {
            Context = context;
        }

        protected Dialog(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public Context Context { get; }

        public bool IsShowing { get; private set; }

        public bool Cancelable { get; private set; } = true;

        public bool CanceledOnTouchOutside { get; private set; } = true;

        public string Title { get; private set; }

        public event EventHandler DismissEvent;

        public event EventHandler CancelEvent;

        public virtual void SetTitle(string title)
        {
            Title = title;
        }

        public virtual void SetTitle(int titleId)
        {
            Title = Context.GetString(titleId);
        }

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        public void SetCanceledOnTouchOutside(bool cancel)
        {
            CanceledOnTouchOutside = cancel;
        }

        public virtual void Show()
        {
            if (IsShowing)
                return;
            IsShowing = true;
            lock (Android.Headless.Device.Dialogs)
                Android.Headless.Device.Dialogs.Add(this);
        }

        public void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public void Hide()
        {
            IsShowing = false;
        }

        /// <summary>The user backs out of a cancelable dialog.</summary>
        public void Cancel()
        {
            if (!Cancelable)
                return;
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }
    }

    public partial class AlertDialog : Dialog
    {
        readonly Dictionary<DialogButtonType, KeyValuePair<string, EventHandler<DialogClickEventArgs>>> buttons =
            new Dictionary<DialogButtonType, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();

        protected AlertDialog(Context context)
            : base(context)
        {
        }

        public string Message { get; private set; }

        public View View { get; private set; }

        /// <summary>The list items, when the dialog shows a list.</summary>
        public string[] Items { get; private set; }

        /// <summary>The checked item of a single-choice list (-1 for none).</summary>
        public int CheckedItem { get; private set; } = -1;

        EventHandler<DialogClickEventArgs> itemHandler;
        bool dismissOnItem;

        public virtual void SetMessage(string message)
        {
            Message = message;
        }

        public void SetView(View view)
        {
            View = view;
        }

        public void SetButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            buttons[which] = new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler);
        }

        /// <summary>The text of a button, or null when the dialog has no such button.</summary>
        public string GetButtonText(DialogButtonType which)
        {
            return buttons.TryGetValue(which, out var b) ? b.Key : null;
        }

        /// <summary>The user presses a button: its handler runs, then the dialog closes.</summary>
        public void Click(DialogButtonType which)
        {
            if (!buttons.TryGetValue(which, out var b))
                throw new InvalidOperationException("The dialog has no " + which + " button");
            b.Value?.Invoke(this, new DialogClickEventArgs((int)which));
            Dismiss();
        }

        /// <summary>The user taps a list item.</summary>
        public void ClickItem(int position)
        {
            if (Items == null || position < 0 || position >= Items.Length)
                throw new ArgumentOutOfRangeException(nameof(position));
            CheckedItem = position;
            itemHandler?.Invoke(this, new DialogClickEventArgs(position));
            if (dismissOnItem)
                Dismiss();
        }

        public partial class Builder : Java.Lang.Object
        {
            readonly Context context;
            readonly List<Action<AlertDialog>> steps = new List<Action<AlertDialog>>();
            bool cancelable = true;

            public Builder(Context context)
            {
                this.context = context;
            }

            public Context Context
            {
                get { return context; }
            }

            Builder Step(Action<AlertDialog> step)
            {
                steps.Add(step);
                return this;
            }

            public Builder SetTitle(string title) { return Step(d => d.SetTitle(title)); }
            public Builder SetTitle(int titleId) { return SetTitle(context.GetString(titleId)); }
            public Builder SetMessage(string message) { return Step(d => d.SetMessage(message)); }
            public Builder SetMessage(int messageId) { return SetMessage(context.GetString(messageId)); }
            public Builder SetView(View view) { return Step(d => d.SetView(view)); }
            /// <summary>
            /// The icon is ignored in this stub, unlike Android's builder, which shows it beside
            /// the title.
            /// </summary>
            public Builder SetIcon(int iconId) { return this; }

            public Builder SetCancelable(bool flag)
            {
                cancelable = flag;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { return Step(d => d.SetButton(DialogButtonType.Positive, text, handler)); }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) { return SetPositiveButton(context.GetString(textId), handler); }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { return Step(d => d.SetButton(DialogButtonType.Negative, text, handler)); }
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) { return SetNegativeButton(context.GetString(textId), handler); }
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { return Step(d => d.SetButton(DialogButtonType.Neutral, text, handler)); }
            public Builder SetNeutralButton(int textId, EventHandler<DialogClickEventArgs> handler) { return SetNeutralButton(context.GetString(textId), handler); }

            /// <summary>A list; tapping an item runs the handler and closes the dialog.</summary>
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
            {
                return Step(d => { d.Items = items; d.itemHandler = handler; d.dismissOnItem = true; });
            }

            public Builder SetItems(int itemsId, EventHandler<DialogClickEventArgs> handler)
            {
                return SetItems(context.Resources.GetStringArray(itemsId), handler);
            }

            /// <summary>A single-choice list; tapping an item checks it and runs the handler, the dialog stays.</summary>
            public Builder SetSingleChoiceItems(string[] items, int checkedItem, EventHandler<DialogClickEventArgs> handler)
            {
                return Step(d => { d.Items = items; d.CheckedItem = checkedItem; d.itemHandler = handler; d.dismissOnItem = false; });
            }

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(context);
                dialog.SetCancelable(cancelable);
                foreach (var step in steps)
                    step(dialog);
                return dialog;
            }

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }

    public partial class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context)
            : base(context)
        {
        }

        public int Progress { get; set; }

        public int Max { get; set; } = 100;

        public bool Indeterminate { get; set; } = true;

        public ProgressDialogStyle Style { get; private set; }

        public void SetProgressStyle(ProgressDialogStyle style)
        {
            Style = style;
        }

        public static ProgressDialog Show(Context context, string title, string message)
        {
            return Show(context, title, message, true, false);
        }

        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate, bool cancelable)
        {
            var dialog = new ProgressDialog(context) { Indeterminate = indeterminate };
            dialog.SetTitle(title);
            dialog.SetMessage(message);
            dialog.SetCancelable(cancelable);
            dialog.Show();
            return dialog;
        }
    }

    public enum ProgressDialogStyle
    {
        Spinner = 0,
        Horizontal = 1,
    }
}
