// Stand-in for Ninject (not available here): modules, the fluent bindings that VirtualCompact
// declares, and a kernel that hands them on to Caliburn.Micro.Core's SimpleContainer.
using System;
using System.Collections.Generic;
using Caliburn.Micro;
using Ninject.Modules;

namespace Ninject.Modules
{
    /// <summary>
    /// A set of bindings, declared in Load.
    /// </summary>
    public abstract class NinjectModule
    {
        internal readonly List<Ninject.Syntax.IBinding> m_listBindings = new List<Ninject.Syntax.IBinding>();

        public abstract void Load();

        public Ninject.Syntax.BindingSyntax<T> Bind<T>()
        {
            Ninject.Syntax.BindingSyntax<T> cBinding = new Ninject.Syntax.BindingSyntax<T>();
            m_listBindings.Add(cBinding);
            return cBinding;
        }
    }
}

namespace Ninject.Syntax
{
    internal interface IBinding
    {
        void vRegister(SimpleContainer cContainer);
    }

    /// <summary>
    /// One binding of a service type: its implementation, scope and name.
    /// </summary>
    public class BindingSyntax<T> : IBinding
    {
        private Type m_typeImplementation = typeof(T);
        private bool m_bSingleton;
        private string m_strName;

        public BindingSyntax<T> To<TImplementation>() where TImplementation : T
        {
            m_typeImplementation = typeof(TImplementation);
            return this;
        }

        public BindingSyntax<T> InSingletonScope()
        {
            m_bSingleton = true;
            return this;
        }

        public BindingSyntax<T> Named(string strName)
        {
            m_strName = strName;
            return this;
        }

        void IBinding.vRegister(SimpleContainer cContainer)
        {
            if (m_bSingleton)
                cContainer.RegisterSingleton(typeof(T), m_strName, m_typeImplementation);
            else
                cContainer.RegisterPerRequest(typeof(T), m_strName, m_typeImplementation);
        }
    }
}

namespace Ninject
{
    /// <summary>
    /// Loads modules and resolves their bindings, by type and optionally by name.
    /// </summary>
    public class StandardKernel
    {
        private readonly SimpleContainer m_cContainer = new SimpleContainer();

        public StandardKernel(params NinjectModule[] modules)
        {
            foreach (NinjectModule cModule in modules)
            {
                cModule.Load();
                foreach (Ninject.Syntax.IBinding cBinding in cModule.m_listBindings)
                    cBinding.vRegister(m_cContainer);
            }
        }

        public T Get<T>(string strName = null)
        {
            return (T)m_cContainer.GetInstance(typeof(T), strName);
        }
    }
}
