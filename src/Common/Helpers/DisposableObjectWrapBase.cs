using System;
using Common.Interfaces;

namespace Common.Helpers
{
    /// <summary>
    /// Base of the wrappers around framework objects: disposing the wrapper disposes the wrapped
    /// object.
    /// </summary>
    public abstract class DisposableObjectWrapBase<T> : IDisposableObjectWrap<T> where T : IDisposable
    {
        protected DisposableObjectWrapBase(T wrappedObject)
        {
            WrappedObject = wrappedObject;
        }

        public T WrappedObject { get; }

        public void Dispose()
        {
            WrappedObject.Dispose();
        }
    }
}
