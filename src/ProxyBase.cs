/*
 * Base for all entities: each instance owns a private Component, which the standard dispose
 * pattern releases.
 */
using System;
using System.ComponentModel;

namespace Proxy.Entity
{
    /// <summary>
    /// Represents a base class for all domain classes.
    /// </summary>
    [Serializable]
    public abstract class ProxyBase : IDisposable
    {
        [NonSerialized]
        private Component component = new Component();
        private bool disposed;

        /// <summary>
        /// Disposes proxy base object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Explicit disposal makes the finalizer redundant, so it is suppressed and the object
            // is not queued to run ~ProxyBase.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~ProxyBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// Disposes component object and set the flag as destructor is not called.
        /// </summary>
        /// <param name="disposing">false.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag turns repeat calls into no-ops; on the finalizer path disposing is false,
            // so the managed Component is left alone.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    component?.Dispose();
                }

                // Note disposing has been done.
                disposed = true;
            }
        }
    }
}
