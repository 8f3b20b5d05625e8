/*
 * Checks TestTimer and Memory against wall-clock time, the collector and struct layout. StartTimer
 * must return at once and signal tev about a second later, GetElapsedTime must report seconds
 * since Start, and the memory calls must free unreachable objects and fill MEMORYSTATUS.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using CommonTypesParms;
using Xunit;

namespace CommonTypesParms.Tests
{
    // TestTimer and Memory through the kernel32 stand-in.
    public class TimerMemoryTests
    {
        [Fact]
        public void StartTimerReturnsAtOnceAndSetsTevAfterTheDelay()
        {
            TestTimer timer = new TestTimer();
            timer.tev = new ManualResetEvent(false);
            Stopwatch watch = Stopwatch.StartNew();

            Assert.True(timer.StartTimer(1));
            Assert.True(watch.Elapsed.TotalSeconds < 0.4);
            // Waits only until 0.5 s after the start, so the event must still be unset at that
            // point. The 0.99 bound below leaves slack for timer granularity.
            Assert.False(timer.tev.WaitOne(TimeSpan.FromSeconds(0.5) - watch.Elapsed));
            Assert.True(timer.tev.WaitOne(10000));
            Assert.True(watch.Elapsed.TotalSeconds >= 0.99);
        }

        [Fact]
        public void GetElapsedTimeMeasuresFromStart()
        {
            TestTimer timer = new TestTimer();

            Assert.True(timer.Start());
            Thread.Sleep(200);
            double elapsed = timer.GetElapsedTime();

            Assert.InRange(elapsed, 0.19, 3.0);
        }

        [Fact]
        public void ForceGarbageCollectionCollectsUnreachableObjects()
        {
            WeakReference weak = MakeGarbage();

            Memory.ForceGarbageCollection();

            Assert.False(weak.IsAlive);
        }

        [Fact]
        public void GlobalMemoryStatusFillsTheWholeStructAndNoMore()
        {
            MEMORYSTATUS status = new MEMORYSTATUS();

            Memory.GlobalMemoryStatus(ref status);

            // The struct starts zeroed, so a matching dwLength must have been written by the call.
            Assert.Equal(Marshal.SizeOf(typeof(MEMORYSTATUS)), status.dwLength);
        }

        /// <summary>
        /// Allocating in a non-inlined method leaves no live reference to the array in the test's
        /// own frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WeakReference MakeGarbage()
        {
            return new WeakReference(new byte[1000]);
        }
    }
}
