using System;
using System.Threading;
using System.Threading.Tasks;

namespace Components
{
    /// <summary>
    /// Runs a poll at a fixed interval on a worker thread until it is disposed.
    /// </summary>
    public sealed class PollingManager : IDisposable
    {
        private readonly CancellationTokenSource cancellation = new CancellationTokenSource();

        private readonly TimeSpan interval;

        private readonly Action poll;

        public PollingManager(Action poll, TimeSpan interval)
        {
            this.poll = poll;
            this.interval = interval;
        }

        public Task StartAsync() => Task.Run(async () =>
        {
            while(true)
            {
                await Task.Delay(interval, cancellation.Token);
                poll();
            }
        }, cancellation.Token);

        public void Dispose() => cancellation.Cancel();
    }
}
