// Stand-in for android.database.ICursor.
using System;
using Android.Runtime;

namespace Android.Database
{
    public partial interface ICursor : IJavaObject
    {
        int Count { get; }
        int Position { get; }
        bool MoveToFirst();
        bool MoveToNext();
        bool MoveToPosition(int position);
        int GetColumnIndex(string columnName);
        string GetString(int columnIndex);
        int GetInt(int columnIndex);
        long GetLong(int columnIndex);
        void Close();
    }
}
