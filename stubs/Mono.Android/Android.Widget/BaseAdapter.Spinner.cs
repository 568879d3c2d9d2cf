// Stand-in for android.widget.BaseAdapter as a spinner's adapter: on Android every BaseAdapter is
// also a SpinnerAdapter.
namespace Android.Widget
{
    public abstract partial class BaseAdapter : ISpinnerAdapter
    {
    }
}
