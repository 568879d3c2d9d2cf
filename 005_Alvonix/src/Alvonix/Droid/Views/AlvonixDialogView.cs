/*
 * A dialog body built from the view_dilaog layout, with a title, content text and up to three
 * buttons. Callers fill it with the SetTitle, SetContent and Set…Button methods, then call
 * ShowAsDialog. ShowAsDialog wraps the view in an AlertDialog on the UI thread. _dialog is shared
 * between ShowAsDialog and the button listeners. Any button click dismisses the dialog, runs its
 * callback and then disposes the whole view. An empty or null text hides its TextView, and
 * Int32.MinValue as a button resource hides that button.
 */
using System;
using Android.App;
using Android.Content;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Eltadex.Xamarin.Controls;
using Eltadex.Xamarin.Controls.Listeners;
using Action = System.Action;

namespace Alvonix.Droid.Views
{
    public class AlvonixDialogView : RelativeLayout
    {
        #region Fields

        /// <summary>
        /// The inflated layout; every title, content and button lookup goes through it.
        /// </summary>
        private View _view;
        /// <summary>
        /// Set only inside ShowAsDialog, so button handlers test it for null before dismissing.
        /// </summary>
        private AlertDialog _dialog; 

        #endregion
        
        #region Constructors

        public AlvonixDialogView(Context context) : base(context, null)
        {
            Initialize();
        }

        public AlvonixDialogView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public AlvonixDialogView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        #endregion
        
        #region Initialization

        private void Initialize()
        {
            this.SetGravity(GravityFlags.Center);
            // Inflated with no parent and then added, so the layout becomes this view's only
            // child.
            _view = View.Inflate(Context, Resource.Layout.view_dilaog, null);
            AddView(_view); 
        }

        #endregion
        
        #region Public Methods

        public void SetTitle(int txtResource)
        {
            this.SetText(Resource.Id.TV_VIEW_DIALOG_txtTitle, txtResource);
        }
        public void SetTitle(string text)
        {
            this.SetText(Resource.Id.TV_VIEW_DIALOG_txtTitle, text);
        }
        public void SetContent(string text, bool isHtml = false)
        {
            this.SetText(Resource.Id.TV_VIEW_DIALOG_txtContent, text, isHtml);
        }
        public void SetContent(int txtResource, bool isHtml = false)
        {
            this.SetText(Resource.Id.TV_VIEW_DIALOG_txtContent, txtResource, isHtml);
        }

        public void SetPositiveButton(int txtResource, Action onClick)
        {         
            this.SetBtn(Resource.Id.BTN_VIEW_DIALOG_btn_positive, txtResource, onClick);
        }

        public void SetNeurtralButton(int txtResource, Action onClick = null)
        {
            this.SetBtn(Resource.Id.BTN_VIEW_DIALOG_btn_neautral, txtResource, onClick);
        }

        public void SetNegativeButton(int txtResource, Action onClick = null)
        {
            this.SetBtn(Resource.Id.BTN_VIEW_DIALOG_btn_negative, txtResource, onClick);
        }

        /// <summary>
        /// Context must be an Activity, or the cast throws. The builder is disposed after Create,
        /// but the dialog it built is kept. If the activity is no longer valid, or Show throws, the
        /// view is disposed instead of shown; a Show failure is also reported to the server.
        /// </summary>
        public void ShowAsDialog(bool isCancelable = false)
        {
            Activity act = (Activity) Context;
            act.RunOnUiThread(()=>
            {
                using (AlertDialog.Builder builder = new AlertDialog.Builder(Context))
                {                
                    builder.SetView(this);
                    _dialog = builder.Create();
                }
                _dialog.SetCancelable(isCancelable);
                     
                if (ActivityUI.IsActivityValid(act))
                {
                    try
                    {
                        _dialog.Show();
                    }
                    catch (Exception ex)
                    {
                        AlvonixApp.LogExceptionOnServer(ex, "Error displaying dialog");
                        this.Dispose();
                    }
                }
                else
                {
                    this.Dispose();
                }
            });
           
        }

        /// <summary>
        /// Releases the inflated layout before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_view != null)
            {
                _view.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        
        #region Private Methods

        /// <summary>
        /// Int32.MaxValue stands for no text: it becomes an empty string, which hides the view.
        /// This differs from SetBtn, which uses Int32.MinValue.
        /// </summary>
        private void SetText(int id, int txtResource, bool isHtml = false)
        {
            SetText(id, txtResource == Int32.MaxValue ? String.Empty : Context.GetString(txtResource), isHtml);
        }

        /// <summary>
        /// The using disposes only the managed TextView wrapper; the view stays in the layout. With
        /// isHtml set, markup is rendered through Html.FromHtml.
        /// </summary>
        private void SetText(int id, string text, bool isHtml = false)
        {
            using (TextView textView = _view.FindViewById<TextView>(id))
            {
                if (!String.IsNullOrEmpty(text))
                {
                    if (isHtml)
                    {
                        textView.TextFormatted = Html.FromHtml(text);                        
                    }
                    else
                    {
                        textView.Text = text;
                    }
                    textView.Visibility = ViewStates.Visible;
                }
                else
                {
                    textView.Visibility = ViewStates.Gone;
                }
            }
            Invalidate();
        }

        /// <summary>
        /// Any value other than Int32.MinValue is treated as a string resource id. The click
        /// handler runs the caller's action only after the dialog is dismissed, then disposes this
        /// view, so the action must not use this view.
        /// </summary>
        private void SetBtn(int id, int txtResource, Action onClick)
        {
            using (Button btn = _view.FindViewById<Button>(id))
            {
                if (txtResource != Int32.MinValue)
                {
                    btn.Visibility = ViewStates.Visible;
                    btn.Text = Context.GetString(txtResource);
                    btn.SetOnClickListener(new Click(v =>
                    {
                        if (_dialog != null)
                        {
                            _dialog.Dismiss();
                        }
                        if (onClick != null)
                        {
                            onClick();
                        }
                        Dispose();     
                    }));                    
                }
                else
                {
                    btn.Visibility = ViewStates.Gone;
                }
            }
            Invalidate();
        }

        #endregion


    }
}
