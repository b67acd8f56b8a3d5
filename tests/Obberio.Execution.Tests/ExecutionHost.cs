/*
 * Builds a container the way the app does for a linked broker account, for the execution tests.
 * Start registers in-memory settings proxies, a debug logger, a recording message service and a
 * cache file of its own. It then runs the vendor's bootstrapper, enables and starts the service
 * manager, and polls until it connects, some message is sent, or about ten seconds pass. Settings
 * backs any settings interface with a per-proxy dictionary. Messages records what is sent and
 * ignores subscriptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Akavache;
using Obberio.Domain;
using IExecutionServiceManager = Obberio.Infrastructure.Execution.IExecutionServiceManager;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Execution;
using Obberio.Infrastructure.Logging;
using Obberio.Infrastructure.Services;
using Unity;

namespace Obberio.Execution.Tests
{
    /// <summary>
    /// A container set up as the app sets it up for a linked broker account: settings, logger,
    /// messages and cache, then the vendor's bootstrapper, with the service manager started.
    /// </summary>
    internal static class ExecutionHost
    {
        public static async Task<IUnityContainer> Start(IExecutionBootstapper bootstrapper, string vendor, string url, string username, string password)
        {
            var container = new UnityContainer();
            var settings = Settings.Create<IExecutionSettings>();
            // The provider name is the vendor plus Demo, as in MT5Demo, the same name the MT5
            // tests pass when linking.
            settings.SetExecutionProvider(vendor + "Demo");
            settings.SetExecutionVendor(vendor);
            settings.SetExecutionUrl(url);
            await settings.SetExecutionAccountUsername(username);
            await settings.SetExecutionAccountPassword(password);
            settings.SetExecutionAccountCurrencyCode("USD");
            // These instances are registered before the bootstrapper runs, so the services it
            // registers can depend on them.
            container.RegisterInstance(settings);
            container.RegisterInstance(Settings.Create<IUserSettings>());
            container.RegisterInstance(Settings.Create<ISettingsService>());
            container.RegisterInstance<IDebugLogger>(new DebugLogger());
            var messages = new Messages();
            container.RegisterInstance<IMessageService>(messages);
            // A cache file of its own: the other test processes, run side by side, write the app's default one.
            container.RegisterInstance<IBlobCache>(new FileBlobCache(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "secret.blob")));

            bootstrapper.Bootstrap(container);
            var manager = container.Resolve<IExecutionServiceManager>();
            manager.IsEnabled = true;
            await manager.Start();
            // Up to 100 waits of 100 ms. The loop stops early once connected or once any message
            // has been sent, and the container is returned either way, leaving the connection
            // checks to the caller.
            for (var i = 0; i < 100 && !manager.IsConnected && messages.Sent.Count == 0; i++)
            {
                await Task.Delay(100);
            }

            return container;
        }
    }

    /// <summary>
    /// Settings kept in memory: SetX stores a value that GetX then returns.
    /// </summary>
    public class Settings : DispatchProxy
    {
        /// <summary>
        /// One dictionary per proxy instance, so each Create call starts empty.
        /// </summary>
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static T Create<T>() => DispatchProxy.Create<T, Settings>();

        protected override object Invoke(MethodInfo method, object[] args)
        {
            // Removing the first three characters makes SetExecutionUrl and GetExecutionUrl share
            // the key ExecutionUrl. A method name shorter than three characters would throw here.
            var name = method.Name.Substring(3);
            if (method.Name.StartsWith("Set"))
            {
                // Only the first argument is kept, and a setter with no arguments stores null.
                values[name] = args.Length > 0 ? args[0] : null;
                // Async setters get a completed task so callers can await them.
                return method.ReturnType == typeof(Task) ? Task.CompletedTask : null;
            }

            // A key never set leaves value null.
            values.TryGetValue(name, out var value);
            var type = method.ReturnType;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
            {
                // For a Task<T> getter, Task.FromResult<T> is built by reflection because T is
                // known only at run time. Passing null for a value-type T gives its default.
                return typeof(Task).GetMethod(nameof(Task.FromResult))!.MakeGenericMethod(type.GenericTypeArguments[0])
                    .Invoke(null, new[] { value });
            }

            // Plain getters return the stored value. Otherwise they return a fresh default for
            // value types, such as 0 or false, and null for reference types and void.
            return value ?? (type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null);
        }
    }

    public class Messages : IMessageService
    {
        /// <summary>
        /// Holds every sent message in call order; ExecutionHost.Start polls its Count.
        /// </summary>
        public List<object> Sent { get; } = new List<object>();

        public void Send<TMessage>(TMessage message) where TMessage : class => Sent.Add(message);

        /// <summary>
        /// Subscriptions are ignored, so no handler ever runs.
        /// </summary>
        public void Subscribe<TMessage>(object subscriber, Action<TMessage> action) where TMessage : class { }

        public void SubscribeOnMainThread<TMessage>(object subscriber, Func<TMessage, Task> func) where TMessage : class { }

        public void Unsubscribe<TMessage>(object subscriber) where TMessage : class { }
    }
}
