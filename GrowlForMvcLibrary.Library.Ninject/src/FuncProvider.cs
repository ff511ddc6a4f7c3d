/*
 * Ninject provider that hands out Func<T> factories instead of T itself.
 */
using System;
using Ninject;
using Ninject.Activation;

namespace GrowlForMvcLibrary.Library.Ninject {
	public class FuncProvider<T> : IProvider {
		public object Create(IContext context) {
			// T is resolved from the kernel only when the delegate runs, not when it is created.
			return new Func<T>(() => (T) context.Kernel.Get(typeof (T)));
		}

		public Type Type {
			get { return typeof (Func<T>); }
		}
	}
}
