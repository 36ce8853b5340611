/*
 * A disposable wrapper that exposes the disposable object it wraps through WrappedObject.
 */
using System;

namespace Common.Interfaces
{
	public interface IDisposableObjectWrap<T> : IDisposable where T : IDisposable
	{
		T WrappedObject { get; }
	}
}
