/*
 * Binder that carries a reference to an object of type T, so a client receiving this binder can
 * reach that object through Service.
 */
using System;
using Android.OS;
using Android.Runtime;

namespace Eltadex.Xamarin.Services
{
        public class Binder<T> : Binder
        {
                public T Service { get; set; }

                public Binder()
                {
                }

                public Binder(IntPtr javaRef, JniHandleOwnership handle)
                        : base(javaRef, handle)
                {
                }
        }
}
