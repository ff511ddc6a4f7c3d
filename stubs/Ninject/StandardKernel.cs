// Stand-in for Ninject, which no registry serves here: only what this program calls. A bound
// service comes through its binding, any other concrete class through its public constructor with
// the most parameters that can be resolved, and what cannot be resolved gives null.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ninject.Activation;
using Ninject.Modules;

namespace Ninject {
	public interface IKernel {
		object Get(Type service);
	}

	public class StandardKernel : IKernel {
		private readonly Dictionary<Type, Func<IContext, object>> _bindings = new Dictionary<Type, Func<IContext, object>>();
		private readonly IContext _context;

		public StandardKernel(params NinjectModule[] modules) {
			_context = new Context(this);
			foreach (NinjectModule module in modules) {
				module.Load();
				foreach (KeyValuePair<Type, Func<IContext, object>> binding in module.Bindings) {
					_bindings[binding.Key] = binding.Value;
				}
			}
		}

		public object Get(Type service) {
			Func<IContext, object> binding;
			if (_bindings.TryGetValue(service, out binding)) {
				return binding(_context);
			}
			// In this stub, an unbound abstract or open generic type, or a class none of whose
			// constructors can be filled, gives null, whereas Ninject's Get throws an
			// ActivationException.
			if (service.IsAbstract || service.ContainsGenericParameters) {
				return null;
			}
			foreach (ConstructorInfo constructor in service.GetConstructors().OrderByDescending(c => c.GetParameters().Length)) {
				object[] arguments = constructor.GetParameters().Select(p => Get(p.ParameterType)).ToArray();
				if (!arguments.Contains(null)) {
					return constructor.Invoke(arguments);
				}
			}
			return null;
		}

		private class Context : IContext {
			public Context(IKernel kernel) {
				Kernel = kernel;
			}

			public IKernel Kernel { get; private set; }
		}
	}
}

namespace Ninject.Activation {
	public interface IContext {
		IKernel Kernel { get; }
	}

	public interface IProvider {
		object Create(IContext context);

		Type Type { get; }
	}
}

namespace Ninject.Modules {
	public abstract class NinjectModule {
		internal readonly Dictionary<Type, Func<IContext, object>> Bindings = new Dictionary<Type, Func<IContext, object>>();

		public abstract void Load();

		public BindingToSyntax<T> Bind<T>() {
			return new BindingToSyntax<T>(Bindings);
		}
	}

	public class BindingToSyntax<T> {
		private readonly Dictionary<Type, Func<IContext, object>> _bindings;

		internal BindingToSyntax(Dictionary<Type, Func<IContext, object>> bindings) {
			_bindings = bindings;
		}

		public void To<TImplementation>() where TImplementation : T {
			_bindings[typeof(T)] = context => context.Kernel.Get(typeof(TImplementation));
		}

		public void ToMethod(Func<IContext, T> method) {
			_bindings[typeof(T)] = context => method(context);
		}
	}
}
