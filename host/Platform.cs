// Stand-in for the Xamarin.Forms platform that the Android head installs: Device.PlatformServices,
// the system resources, the store of Application.Properties and a main thread whose
// SynchronizationContext runs the async-void work of the app's handlers. Used by the host program
// and by the tests.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Framework.Portable.CP.Shared;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace BRIVETO.Host
{
    public static class Platform
    {
        public static MainThreadContext MainThread { get; } = new MainThreadContext();

        /// <summary>Installs what a platform installs before the first Application is made.</summary>
        public static void Init()
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            DependencyService.Register<IDeserializer, PropertiesFile>();
        }

        /// <summary>A dialog's answer, given as a platform's modal dialog gives it: once the code that
        /// asked has run on to its first await.</summary>
        public static Task<bool> Answer(bool answer)
        {
            var dialog = new TaskCompletionSource<bool>();
            MainThread.Post(_ => dialog.SetResult(answer), null);
            return dialog.Task;
        }
    }

    /// <summary>
    /// Runs posted continuations on the thread that calls Run, until every async-void operation
    /// started there has completed and nothing is queued.
    /// </summary>
    public sealed class MainThreadContext : SynchronizationContext
    {
        static readonly TimeSpan longestWait = TimeSpan.FromMinutes(2);
        readonly BlockingCollection<(SendOrPostCallback callback, object state)> queue = new();
        int pendingOperations;
        int threadId = -1;

        public bool IsMainThread => Environment.CurrentManagedThreadId == threadId;

        public override void Post(SendOrPostCallback d, object state) => queue.Add((d, state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsMainThread)
            {
                d(state);
                return;
            }
            using var done = new ManualResetEventSlim();
            Post(s => { try { d(s); } finally { done.Set(); } }, state);
            done.Wait();
        }

        public override void OperationStarted() => Interlocked.Increment(ref pendingOperations);

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref pendingOperations);
            queue.Add((_ => { }, null));
        }

        public override SynchronizationContext CreateCopy() => this;

        public void Run(Action action)
        {
            var previous = Current;
            SetSynchronizationContext(this);
            threadId = Environment.CurrentManagedThreadId;
            try
            {
                action();
                while (Volatile.Read(ref pendingOperations) > 0 || queue.Count > 0)
                {
                    if (!queue.TryTake(out var item, longestWait))
                    {
                        Volatile.Write(ref pendingOperations, 0);
                        throw new TimeoutException("The app's work did not finish in " + longestWait);
                    }
                    item.callback(item.state);
                }
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }
    }

    class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    /// <summary>Keeps Application.Properties across starts in a file of the app folder; Xamarin.Forms
    /// reads it with the first Properties and writes it when the app goes to sleep.</summary>
    class PropertiesFile : IDeserializer
    {
        static string FilePath => Path.Combine(GlobalParameter.GetAppPath(), "properties.json");

        public Task<IDictionary<string, object>> DeserializePropertiesAsync() => Task.FromResult(File.Exists(FilePath)
            ? JsonConvert.DeserializeObject<IDictionary<string, object>>(File.ReadAllText(FilePath))
            : null);

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(properties));
            return Task.CompletedTask;
        }
    }

    class PlatformServices : IPlatformServices
    {
        class NoTicker : Ticker
        {
            protected override void EnableTimer() { }
            protected override void DisableTimer() { }
        }

        public bool IsInvokeRequired => !Platform.MainThread.IsMainThread;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => Platform.MainThread.Post(_ => action(), null);

        public Ticker CreateTicker() => new NoTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small => 12,
            NamedSize.Large => 22,
            _ => 14
        };

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void OpenUriAction(Uri uri) { }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Task.Delay(interval).ContinueWith(_ => BeginInvokeOnMainThread(() =>
            {
                if (callback())
                    StartTimer(interval, callback);
            }));
        }

        public void QuitApplication() { }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(0, 0));
    }
}
