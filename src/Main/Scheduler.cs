/*
 * Runs named tasks at set times from a singleton. A background loop started by Run repeatedly
 * calls startTask. Each pass takes the due entries ordered by execute time then priority and runs
 * each one's ExecuteProcess. It then invokes the sync and async observers registered under that
 * name, queues successors whose PrevTaskName names it, and re-adds cyclic entries with their next
 * time. When nothing is due, the loop sleeps one second. Task names are unique keys in the list,
 * and _schedulerLockObj guards the list, the observer maps and the current-task state.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;

namespace EdgeApp.Main
{
    // ======================================================================================
    public class Scheduler
    {
        /// <summary>
        /// Guards _tasks, both observer maps, _executeTask and _isExecuting. The Monitor lock is
        /// re-entrant, so AddTask and the ExecuteTask property can be called while it is held.
        /// </summary>
        object _schedulerLockObj = new object();
        /// <summary>
        /// One schedulable entry: an execute time or a predecessor, an optional repeat interval, a
        /// priority and the work delegate.
        /// </summary>
        public class TaskInfo
        {

            /// <summary>
            /// Per-entry lock for the cancel and executing flags, which OneShotTask and the
            /// scheduler loop read and write from different threads.
            /// </summary>
            private object _taskLockObj = new object();
            private bool _isCanceled = false;
            private Boolean _isExecuting;

            // 識別名
            public string TaskName { get; set; }
            // 先行タスク名 null = 無し
            public string PrevTaskName { get; set; }
            // 実行時間
            public DateTime ExecuteTime { get; set; }
            // 繰返し必要性　true = あり false = 無し
            public bool isCyclic { get; set; }
            /// <summary>
            /// The interval fields are added to ExecuteTime by GetNextExecuteTime when the entry is
            /// cyclic; for example, MinuteInterval 5 moves 10:00 to 10:05.
            /// </summary>
            public int YearInterval { get; set; }
            public int MonthInterval { get; set; }
            public int DayInterval { get; set; }
            public int HourInterval { get; set; }
            public int MinuteInterval { get; set; }
            public int SecondInterval { get; set; }
            // 実際に実行する処理
            public Func<TaskInfo, int> ExecuteProcess { get; set; }
            // 実行終了時
            public Func<TaskInfo, object> ExeCuteResult { get; set; }
            // 優先順位　数値が小さいほど早く実行
            public int Priority { get; set; }
            // ユーザーが必要なデータを入れて欲しい場合に使用するもの
            public Object UserData { get; set; }
            // 処理途中経過報告
            public Action<Object, Object> ProgressReport { get; set; }

            // タスクがキャンセルされているか。CancelTokenは使わない。
            public Boolean IsCanceled
            {
                // Checked by the loop just before running; RemoveTask, CancelAsync and
                // OneShotTask.Cancel set it, and the cyclic re-add clears it.
                get
                {
                    Boolean result = false;
                    lock (_taskLockObj)
                    {
                        result = _isCanceled;
                    }
                    return result;
                }

                set
                {
                    lock (_taskLockObj)
                    {
                        _isCanceled = value;
                    }
                }
            }

            /// <summary>
            /// True only while the loop is inside this entry's run block, from just before
            /// ExecuteProcess until its follow-up work is done.
            /// </summary>
            public Boolean IsExecuting
            {
                get
                {
                    Boolean result = false;
                    lock (_taskLockObj)
                    {
                        result = _isExecuting;
                    }
                    return result;
                }

                set
                {
                    lock (_taskLockObj)
                    {
                        _isExecuting = value;
                    }
                }
            }

            public Boolean hasPassedExecuteTime()
            {
                // An entry with a predecessor is never due on its own; it runs only when queued
                // right after the predecessor finishes.
                if (this.PrevTaskName != null)
                {
                    return false;
                }
                // An execute time equal to now counts as due.
                var nextTime = this.ExecuteTime.Ticks - DateTime.Now.Ticks;

                return (nextTime <= 0);
            }

            public override string ToString()
            {
                String name = TaskName == null ? "" : TaskName;
                String prev = PrevTaskName == null ? "無し" : PrevTaskName;
                // A default DateTime, which has 0 ticks, is shown as 無し rather than as a date.
                String exeTime = ExecuteTime.Ticks == 0 ? "無し" : ExecuteTime.ToString();
                String cyc = isCyclic == true ? "あり" : "無し";

                return $"{name}:先行タスク({prev}):実行時間({exeTime}):繰り返し({cyc}):優先度({Priority})";
            }

            // データ集計期間中フラグ
            public bool isCollectionPeriod { get; set; } = false;
        }

        private Task _schedulerTask;
        private CancellationTokenSource _cancelTokenSource = null;
        /// <summary>
        /// The entry the loop is processing; it has already been removed from _tasks, so lookups
        /// must check it separately.
        /// </summary>
        private TaskInfo _executeTask;
        private static Scheduler _instance = null;
        private bool _isExecuting = false;

        /// <summary>
        /// Null between passes; GetTask, RemoveTask and CancelAsync read it to reach the running
        /// entry.
        /// </summary>
        private TaskInfo ExecuteTask
        {
            get
            {
                TaskInfo ret = null;
                lock (_schedulerLockObj)
                {
                    ret = _executeTask;
                }

                return ret;
            }

            set
            {
                lock (_schedulerLockObj)
                {
                    _executeTask = value;
                }
            }
        }

        public static Scheduler Instance
        {
            get
            {
                // Created lazily without locking; Init sets _instance to null, so the next access
                // builds a fresh scheduler.
                _instance = _instance == null ? new Scheduler() : _instance;
                return _instance;
            }
        }

        private Scheduler()
        {

        }

        #region debug

        /// <summary>
        /// True while a startTask pass is handling due entries, false once the pass has emptied its
        /// queue or found nothing due.
        /// </summary>
        public virtual Boolean IsExecuting
        {
            get
            {
                Boolean ret = false;
                lock (_schedulerLockObj)
                {
                    ret = _isExecuting;
                }
                return ret;
            }
            private set
            {
                lock (_schedulerLockObj)
                {
                    _isExecuting = value;
                }
            }
        }
        #endregion
        //----------------

        private List<TaskInfo> _tasks = new List<TaskInfo>();
        /// <summary>
        /// One multicast delegate per task name; several listeners on one name are combined with
        /// +=.
        /// </summary>
        private Dictionary<String, Action<TaskInfo, int, object>> _observers = new Dictionary<String, Action<TaskInfo, int, object>>();
        private Dictionary<String, Func<TaskInfo, int, object, Task>> _asyncObservers = new Dictionary<String, Func<TaskInfo, int, object, Task>>();

        public virtual void Init()
        {
            lock (_schedulerLockObj)
            {
                // Signals the loop's token, then drops the task list, the observers and the
                // singleton reference; later Instance calls return a new scheduler.
                Cancel();
                _schedulerTask = null;
                _tasks.Clear();
                _observers.Clear();
                _asyncObservers.Clear();
                _instance = null;
            }
        }

        public virtual TaskInfo GetTask(string taskName)
        {
            if (taskName == null)
            {
                return null;
            }

            lock (_schedulerLockObj)
            {
                // 実行中のタスクはキューから除外されているため
                // まずは、実行中のタスクから検索する
                if (ExecuteTask != null && ExecuteTask.TaskName == taskName)
                {
                    // 実行中のタスクを返す
                    return _executeTask;
                }

                // キューの中を検索する
                var tasks = (from task in _tasks where task.TaskName == taskName select task).ToArray();

                if (tasks.Length > 0)
                {
                    // Names are unique in _tasks, so the first match is the only one.
                    return tasks[0];
                }
            }

            // 検索条件に一致するタスク無し
            return null;
        }

        public virtual void AddTask(TaskInfo task)
        {
            if (task == null)
            {
                return;
            }

            lock (_schedulerLockObj)
            {
                // 同名のタスクが存在したら、破棄する 仕様とするために
                var tasks = (from x in _tasks where x.TaskName == task.TaskName select x).ToArray();
                if (tasks.Length > 0)
                {
                    return;
                }

                Console.WriteLine(String.Format("タスク追加({0})", task.ToString()));
                this._tasks.Add(task);
            }

        }

        public virtual void RemoveTask(String taskName)
        {
            if (taskName == null)
            {
                return;
            }

            lock (_schedulerLockObj)
            {
                // The running entry cannot be removed from the list. Marking it canceled and
                // non-cyclic means the loop does not re-add it after this run.
                if (this.ExecuteTask != null && this.ExecuteTask.TaskName == taskName)
                {
                    this.ExecuteTask.IsCanceled = true;        // 実行中のタスクは削除できないためキャンセル扱いにする。
                    this.ExecuteTask.isCyclic = false;        // 繰り返しを無効化
                    return;
                }

                var tasks = (from task in this._tasks where task.TaskName == taskName select task).ToArray();
                // Queued entries are flagged as well as removed, so any pass that already holds
                // them in its queue skips their work.
                foreach (var task in tasks)
                {
                    task.IsCanceled = true;
                    task.isCyclic = false;
                    this._tasks.Remove(task);
                }
            }
        }

        public virtual void AddObserver(String taskName, Action<TaskInfo, int, object> observerProcess)
        {
            if (taskName == null || observerProcess == null)
            {
                return;
            }

            lock (_schedulerLockObj)
            {
                // 登録されていたら既存に登録する。
                if (this._observers.ContainsKey(taskName))
                {
                    // Adding the same delegate twice makes it run twice per completion.
                    this._observers[taskName] += observerProcess;
                }
                else
                {
                    this._observers.Add(taskName, observerProcess);
                }
            }
        }

        public virtual void AddAsyncObserver(string taskName, Func<TaskInfo, int, object, Task> observerProcess)
        {
            if (taskName == null || observerProcess == null)
            {
                return;
            }

            lock (_schedulerLockObj)
            {
                // 登録されていたら既存に登録する。
                if (this._asyncObservers.ContainsKey(taskName))
                {
                    this._asyncObservers[taskName] += observerProcess;
                }
                else
                {
                    this._asyncObservers.Add(taskName, observerProcess);
                }
            }
        }

        public virtual void RemoveObserver(String taskName, Action<TaskInfo, int, object> observerProcess)
        {
            if (taskName == null || observerProcess == null)
            {
                return;
            }

            lock (_schedulerLockObj)
            {
                // 登録されていたら既存から削除する。
                if (this._observers.ContainsKey(taskName))
                {
                    // When the last delegate is removed, the entry stays with a null value, which
                    // the loop treats as no observer.
                    this._observers[taskName] -= observerProcess;
                }
            }
        }

        public virtual void RemoveAsyncObserver(string taskName, Func<TaskInfo, int, object, Task> observerProcess)
        {
            if (taskName == null || observerProcess == null)
            {
                return;
            }

            lock (_schedulerLockObj)
            {
                // 登録されていたら既存から削除する。
                if (this._asyncObservers.ContainsKey(taskName))
                {
                    this._asyncObservers[taskName] -= observerProcess;
                }
            }
        }

        public virtual Boolean IsExecutingTask(params string[] taskNames)
        {
            if (taskNames == null || taskNames.Length == 0)
            {
                return false;
            }

            // The names are only checked for being present; the result is the scheduler-wide flag,
            // true whenever any pass is processing entries.
            return IsExecuting;
        }

        // ==============================================================================
        public virtual Boolean IsExecutingTaskNew(params string[] taskNames)
        {
            if (taskNames == null || taskNames.Length == 0)
            {
                return false;
            }

            // True as soon as one named entry, running or queued, has its IsExecuting set; null
            // and empty names are skipped.
            var result = false;
            foreach (string taskName in taskNames)
            {
                if (string.IsNullOrEmpty(taskName))
                {
                    continue;
                }
                var task = Scheduler.Instance.GetTask(taskName);
                if (task != null && task.IsExecuting)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        public virtual void Run()
        {
            // A second Run while the loop object exists is ignored; Init clears it.
            if (_schedulerTask != null)
            {
                Console.WriteLine("スケジューラは既に実行中です");
                return;
            }

            _cancelTokenSource = new CancellationTokenSource();

            _schedulerTask = new Task(async () =>
            {
                while (_cancelTokenSource.IsCancellationRequested == false)
                {
                    // A pass that ran or skipped anything returns true and the next pass starts at
                    // once; only an idle pass sleeps.
                    if (await startTask() == false)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                Console.WriteLine("スケジューラタスク終了");
            }, _cancelTokenSource.Token);

            _schedulerTask.Start();

            Console.WriteLine("スケジューラタスク起動");
        }

        public virtual void Cancel()
        {
            if (this._cancelTokenSource != null)
            {
                // The loop checks the token between queue items and between passes, so the current
                // entry and its observers finish first.
                this._cancelTokenSource.Cancel();
            }
        }

        /// <summary>
        /// 実行中のタスクにキャンセルを通知する（スケジューラのループは止めない）
        /// </summary>
        public virtual Task CancelAsync()
        {
            // Only the entry currently being processed is flagged. If it has not started executing
            // yet, it is skipped with result 1.
            var task = ExecuteTask;
            if (task != null)
            {
                task.IsCanceled = true;
            }
            return Task.CompletedTask;
        }

        // 非同期処理版。
        private async Task<Boolean> startTask()
        {
            try
            {
                // 現在時間を取得する
                var nowTime = DateTime.Now;
                var taskList = new TaskInfo[0];
                lock (_schedulerLockObj)
                {
                    // Snapshot taken under the lock, earliest execute time first and, for equal
                    // times, smaller Priority first. For example, A at 10:00 with priority 5 and B
                    // at 10:00 with priority 1 give B, then A.
                    taskList = (from x in _tasks
                                where x.hasPassedExecuteTime()
                                orderby x.ExecuteTime.Ticks, x.Priority
                                select x).ToArray();
                }

                // もし、現在時刻以前に
                // 実行時間が設定され、
                // キャンセルされていないタスクが存在しなければ
                if (taskList.Length == 0)
                {
                    // Returning false here is what makes Run sleep for one second.
                    IsExecuting = false;
                    return false;
                }

                IsExecuting = true;
                // 実行時間順にキューに列挙した優先度に基づいて挿入する。
                var taskQueue = new Queue<TaskInfo>(taskList);
                ExecuteTask = taskQueue.Dequeue();
                while (ExecuteTask != null)
                {
                    // On cancellation, the remaining queued entries are left in _tasks untouched.
                    if (_cancelTokenSource.IsCancellationRequested == true)
                    {
                        ExecuteTask = null;
                        IsExecuting = false;
                        break;
                    }

                    // 前回周期の処理がまだ終わっていない場合に、スケジュールが遅れて常に悪化していく。
                    // 実行が周期を超えて遅れる場合にはその周期分をスキップする。
                    // 但し、PrevTaskName != null の場合は対象外
                    var nextExecuteTime = GetNextExecuteTime(this.ExecuteTask);
                    // A cyclic entry more than one interval late is moved forward one interval
                    // without running. With a 1-minute interval, ExecuteTime 10:00 and a pass at
                    // 10:03:05, it becomes 10:01, then later passes step it to 10:02 and 10:03. It
                    // finally runs when its next time, 10:04, is no longer in the past.
                    if ((this.ExecuteTask.isCyclic == true)
                        && (this.ExecuteTask.PrevTaskName == null)
                        && (nextExecuteTime.Ticks < nowTime.Ticks))
                    {
                        this.ExecuteTask.ExecuteTime = nextExecuteTime;
                        Console.WriteLine($"{this.ExecuteTask.TaskName} の実行を {this.ExecuteTask.ExecuteTime.ToString()} までスキップしました");

                        // 以降の処理をスキップ
                    }
                    else
                    {
                        // Set before removal so OneShotTask.Cancel sees it as executing and waits
                        // for the observer instead of releasing early.
                        ExecuteTask.IsExecuting = true;
                        var startTime = DateTime.Now;
                        Console.WriteLine($"{ExecuteTask.TaskName} の実行開始");

                        lock (_schedulerLockObj)
                        {
                            // Removing the entry first lets the cyclic re-add pass AddTask's
                            // duplicate-name check, and makes lookups find it through ExecuteTask.
                            this._tasks.Remove(ExecuteTask);         // 先に削除しておく。これによって、Cancel時のためのチェックの時は自分の存在を無視できる。
                        }


                        int result = -1;
                        if (ExecuteTask.IsCanceled == true)
                        {
                            // 途中でキャンセルされたのを見つけたら実行をパスする
                            Console.WriteLine($"{ExecuteTask.TaskName} はキャンセルされているため実行しません");
                            // A canceled entry still reaches its observers, with result 1, so
                            // waiting OneShotTask callers are released.
                            result = 1;
                        }
                        else
                        {
                            try
                            {
                                result = ExecuteTask.ExecuteProcess(ExecuteTask);
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine($"{ExecuteTask.TaskName} の実行中に例外が発生しました:{e.Message}");
                                // An exception from the work is logged and reported to observers
                                // as -1 rather than stopping the loop.
                                result = -1;
                            }
                        }
                        // A tick is 100 ns, so dividing by 10000 converts ticks to milliseconds.
                        Console.WriteLine($"{ExecuteTask.TaskName} の実行終了。実行時間{(DateTime.Now.Ticks / 10000) - (startTime.Ticks / 10000)}ms");

                        // Optional; whatever it returns is passed to the observers as resultObj.
                        var resultObj = ExecuteTask.ExeCuteResult == null ? null : ExecuteTask.ExeCuteResult(ExecuteTask);

                        Action<TaskInfo, int, object> observer = null;
                        Func<TaskInfo, int, object, Task> asyncObserver = null;
                        // The delegates are copied under the lock and invoked outside it, so other
                        // threads can use the scheduler while observers run.
                        lock (_schedulerLockObj)
                        {
                            // 通知処理を取得
                            if (_observers.ContainsKey(ExecuteTask.TaskName) == true)
                            {
                                observer = _observers[ExecuteTask.TaskName];
                            }
                            if (_asyncObservers.ContainsKey(ExecuteTask.TaskName) == true)
                            {
                                asyncObserver = _asyncObservers[ExecuteTask.TaskName];
                            }
                        }

                        Console.WriteLine($"{ExecuteTask.TaskName} の完了処理実行開始");
                        try
                        {
                            // The sync observers run before the async ones, and both share one try
                            // block, so a throwing sync observer also skips the async observers.
                            if (observer != null)
                            {
                                var observerStartTime = DateTime.Now;
                                observer(ExecuteTask, result, resultObj);
                                Console.WriteLine($"{ExecuteTask.TaskName} の完了処理(同期版）終了。実行時間{(DateTime.Now.Ticks / 10000) - (observerStartTime.Ticks / 10000)}ms");
                            }
                            if (asyncObserver != null)
                            {
                                var asyncObserverStartTime = DateTime.Now;
                                await asyncObserver(ExecuteTask, result, resultObj);
                                Console.WriteLine($"{ExecuteTask.TaskName} の完了処理(非同期版）終了。実行時間{(DateTime.Now.Ticks / 10000) - (asyncObserverStartTime.Ticks / 10000)}ms");
                            }
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine($"{ExecuteTask.TaskName} の完了処理で例外が発生しました:{e.Message}");
                        }

                        // 次処理をキューに積む
                        var nextTasks = new TaskInfo[0];
                        lock (_schedulerLockObj)
                        {
                            // Successors are found in _tasks by PrevTaskName and stay there until
                            // they run. Each inherits the predecessor's execute time and runs in
                            // this same pass, even if the predecessor was canceled.
                            nextTasks = (from x in _tasks where x.PrevTaskName == ExecuteTask.TaskName select x).ToArray();
                        }

                        foreach (var task in nextTasks)
                        {
                            // 先行タスクの実行時刻に設定して、キューに登録する。
                            task.ExecuteTime = ExecuteTask.ExecuteTime;
                            taskQueue.Enqueue(task);
                        }

                        // 繰返し処理であれば、メインリストへの挿入を行う
                        lock (_schedulerLockObj)
                        {
                            // A cyclic entry returns to the list with its next time and its cancel
                            // flag cleared; RemoveTask turns isCyclic off to stop this.
                            if (ExecuteTask.isCyclic == true)
                            {
                                ExecuteTask.ExecuteTime = nextExecuteTime;
                                ExecuteTask.IsCanceled = false;
                                this.AddTask(ExecuteTask);
                            }
                        }
                        Console.WriteLine($"{ExecuteTask.TaskName} の関連処理全て終了。実行時間{(DateTime.Now.Ticks / 10000) - (startTime.Ticks / 10000)}ms");
                        ExecuteTask.IsExecuting = false;
                    }

                    if (taskQueue.Count > 0)
                    {
                        // The rest of the queue is re-sorted by Priority alone, so a successor
                        // with priority 1 runs before an already-due entry with priority 5; the
                        // sort is stable for equal priorities.
                        taskQueue = new Queue<TaskInfo>((from x in taskQueue orderby x.Priority select x).ToArray());
                        ExecuteTask = taskQueue.Dequeue();
                    }
                    else
                    {
                        ExecuteTask = null;
                        IsExecuting = false;
                    }
                }
            }
            catch (ThreadAbortException e)
            {
                Console.WriteLine($"スレッドが中止されました。外部からの強制終了:{e.Message}");
                ExecuteTask = null;
                IsExecuting = false;
            }
            // Returns true even after breaking on cancellation; Run then sees the token and ends
            // the loop.
            return true;
        }

        private static DateTime GetNextExecuteTime(TaskInfo executeTask)
        {
            DateTime nextExecuteTime = new DateTime();
            // Entries with a predecessor get a default DateTime; if they are cyclic and re-added,
            // the predecessor's time overwrites it when they are next queued.
            if (executeTask.PrevTaskName == null)
            {
                // 次回実行時刻をどのタイミングで作るかでcyclic制御は大きく変化するため、ここに記憶しておかなければならない。
                nextExecuteTime = executeTask.ExecuteTime
                    .AddSeconds(executeTask.SecondInterval)
                    .AddMinutes(executeTask.MinuteInterval)
                    .AddHours(executeTask.HourInterval)
                    .AddDays(executeTask.DayInterval)
                    .AddMonths(executeTask.MonthInterval)
                    .AddYears(executeTask.YearInterval);
            }

            return nextExecuteTime;
        }

    }
}
