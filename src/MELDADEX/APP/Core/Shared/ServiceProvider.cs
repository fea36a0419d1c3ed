using System;
using System.Collections.Generic;

namespace MELDADEX.APP.Core.Shared
{
    /// <summary>
    /// The program's service registry: one object per service type. A class that was not
    /// registered is created on first request (with its parameterless constructor) and kept, so
    /// every caller shares it.
    /// </summary>
    public class ServiceProvider
    {
        #region Fields
        private static readonly ServiceProvider _instance = new ServiceProvider();
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();
        private readonly object _lock = new object();
        #endregion

        #region Properties
        /// <summary>
        /// The registry of the program.
        /// </summary>
        public static ServiceProvider Instance
        {
            get { return _instance; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Registers <paramref name="service"/> as the object of <paramref name="serviceType"/>,
        /// replacing any earlier one.
        /// </summary>
        public void RegisterService(Type serviceType, object service)
        {
            if (serviceType == null) throw new ArgumentNullException("serviceType");
            lock (_lock)
            {
                if (service == null) _services.Remove(serviceType);
                else _services[serviceType] = service;
            }
        }

        /// <summary>
        /// The object of <paramref name="serviceType"/>: the registered one, else a new object of
        /// that class, or null for an interface or abstract class nobody registered.
        /// </summary>
        public object GetObject(Type serviceType)
        {
            if (serviceType == null) throw new ArgumentNullException("serviceType");
            lock (_lock)
            {
                object l_Service;
                if (_services.TryGetValue(serviceType, out l_Service)) return l_Service;
                if (serviceType.IsInterface || serviceType.IsAbstract || serviceType.GetConstructor(Type.EmptyTypes) == null)
                    return null;
                l_Service = Activator.CreateInstance(serviceType);
                _services[serviceType] = l_Service;
                return l_Service;
            }
        }

        /// <summary>
        /// The object of <paramref name="serviceType"/> (same as <see cref="GetObject"/>).
        /// </summary>
        public object GetService(Type serviceType)
        {
            return GetObject(serviceType);
        }

        /// <summary>
        /// The object of service type <typeparamref name="T"/>.
        /// </summary>
        public T GetService<T>() where T : class
        {
            return GetObject(typeof(T)) as T;
        }

        /// <summary>
        /// Whether an object is registered (or was created) for <paramref name="serviceType"/>.
        /// </summary>
        public bool IsRegistered(Type serviceType)
        {
            lock (_lock)
            {
                return _services.ContainsKey(serviceType);
            }
        }
        #endregion
    }
}
