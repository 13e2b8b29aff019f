/*
 * Checks the shared Scheduler singleton: the order in which due tasks run, chained tasks, one-shot
 * tasks with their results and cancellation, and tasks that throw. Both the constructor and
 * Dispose call Init, so each test starts with the singleton reset and leaves it reset for the next
 * one. Tasks run on scheduler threads and record their names in _ran under a lock, and the tests
 * poll with WaitFor before asserting.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using EdgeApp.Main;
using Xunit;
using TaskInfo = EdgeApp.Main.Scheduler.TaskInfo;

namespace EdgeApp.Tests
{
    public class SchedulerTests : IDisposable
    {
        /// <summary>
        /// The names of tasks in the order they ran; scheduler threads write to it, so every access
        /// takes its lock.
        /// </summary>
        private readonly List<string> _ran = new List<string>();

        public SchedulerTests()
        {
            Scheduler.Instance.Init();
        }

        public void Dispose()
        {
            Scheduler.Instance.Init();
        }

        /// <summary>
        /// Builds a task whose action appends its own name to _ran and returns 0; prev names the
        /// task it must follow.
        /// </summary>
        private TaskInfo Task(string name, DateTime at, int priority, string prev = null)
        {
            return new TaskInfo
            {
                TaskName = name, ExecuteTime = at, Priority = priority, PrevTaskName = prev,
                ExecuteProcess = t => { lock (_ran) { _ran.Add(t.TaskName); } return 0; }
            };
        }

        /// <summary>
        /// Polls for up to 200 × 50 ms, about ten seconds, without failing; the assertions that
        /// follow report a timeout.
        /// </summary>
        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++) Thread.Sleep(50);
        }

        [Fact]
        public void DueTasksRunByTimeThenPriorityAndChainedOnesAfterTheirPredecessor()
        {
            // Five minutes in the past, so tasks set to this time are due as soon as Run starts.
            var past = DateTime.Now.AddMinutes(-5);
            var scheduler = Scheduler.Instance;
            scheduler.AddTask(Task("late-low", past, 20));
            scheduler.AddTask(Task("late-high", past, 10));
            // With MinValue and a predecessor, this task waits for late-high instead of for a
            // time.
            scheduler.AddTask(Task("chained", DateTime.MinValue, 0, "late-high"));
            scheduler.AddTask(Task("earliest", past.AddMinutes(-1), 99));
            // A second task with the name late-high; the expected run list still holds that name
            // only once.
            scheduler.AddTask(Task("late-high", past, 1));
            scheduler.AddTask(Task("future", DateTime.Now.AddHours(1), 0));
            scheduler.Run();
            // Four names are expected: the three due tasks plus the chained one, but not the task
            // due in an hour.
            WaitFor(() => { lock (_ran) return _ran.Count >= 4; });
            // A further 300 ms lets any unexpected extra run appear before the list is checked.
            Thread.Sleep(300);
            lock (_ran)
            {
                // earliest runs first despite priority 99 because it is due a minute sooner;
                // between the two tasks due at the same time, late-high (lower priority number)
                // runs before late-low at 20.
                Assert.Equal(new[] { "earliest", "late-high", "late-low" }, _ran.FindAll(n => n != "chained"));
                Assert.True(_ran.IndexOf("chained") > _ran.IndexOf("late-high"));
            }
            // The task due in an hour is still held by the scheduler.
            Assert.NotNull(scheduler.GetTask("future"));
        }

        [Fact]
        public void OneShotTaskReturnsItsResultOrCancelWhenCancelledWhileQueued()
        {
            var cancelled = new OneShotTask();
            // The scheduler has been reset and not run in this test, so the one-shot task stays
            // queued.
            var waiting = cancelled.Start("cancelled-one-shot", (t, d) => 0, new object[0]);
            WaitFor(() => Scheduler.Instance.GetTask("cancelled-one-shot") != null);
            // Cancelled while still queued, the task's result becomes 1.
            cancelled.Cancel();
            Assert.True(waiting.Wait(5000));
            Assert.Equal(1, waiting.Result);

            // Run is needed before a one-shot task executes.
            Scheduler.Instance.Run();
            // The trailing arguments reach the action as d, so 21 comes back as 21 × 2 = 42.
            var done = new OneShotTask().Start("one-shot", (t, d) => (int)d[0] * 2, 21);
            Assert.True(done.Wait(10000));
            Assert.Equal(42, done.Result);
        }

        [Fact]
        public void ATaskThatThrowsEndsWithMinusOneAndLaterTasksStillRun()
        {
            var scheduler = Scheduler.Instance;
            var results = new List<int>();
            // The observer receives the throwing task's result, which is -1.
            scheduler.AddObserver("throwing", (t, result, o) => { lock (results) results.Add(result); });
            scheduler.AddTask(new TaskInfo
            {
                TaskName = "throwing", ExecuteTime = DateTime.Now.AddMinutes(-1), Priority = 1,
                ExecuteProcess = t => { throw new InvalidOperationException("no source"); }
            });
            // Due at the same time as the throwing task but with priority 2, so it runs after it.
            scheduler.AddTask(Task("after", DateTime.Now.AddMinutes(-1), 2));
            scheduler.Run();
            WaitFor(() => { lock (_ran) return _ran.Count >= 1; });
            // The throwing action never reaches _ran, so only the later task is recorded.
            lock (_ran) Assert.Equal(new[] { "after" }, _ran);
            lock (results) Assert.Equal(new[] { -1 }, results);
        }

        [Fact]
        public void AOneShotActionThatThrowsReturnsMinusOneAndTheSchedulerGoesOn()
        {
            Scheduler.Instance.Run();
            var failed = new OneShotTask().Start("failing-one-shot", (t, d) => { throw new InvalidOperationException("no data"); });
            Assert.True(failed.Wait(10000));
            Assert.Equal(-1, failed.Result);
            var next = new OneShotTask().Start("next-one-shot", (t, d) => 5);
            Assert.True(next.Wait(10000));
            Assert.Equal(5, next.Result);
        }
    }
}
