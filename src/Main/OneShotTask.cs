/*
 * Runs one user callback on the shared Scheduler's loop thread and lets the caller await its int
 * result. Start and StartAsync register an observer under the task name. A background Task.Run
 * then enqueues a one-shot TaskInfo whose ExecuteProcess does nothing, and polls IsTaskComplete
 * every 10 ms. When the scheduler finishes that entry it calls TaskObserver or TaskObserverAsync,
 * which run the callback, store _taskResult and set the completion flag. Cancel can release the
 * wait early, and a canceled run returns 1. Start(userAction, userDatas), Call, ExecuteAsync and
 * EmbedProgressBar form a two-step prepare-then-run chain.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace EdgeApp.Main
{
    // ============================================================================
    public class OneShotTask
    {
        /// <summary>
        /// Guards _isTaskComplete, which is written on the scheduler thread and polled on the
        /// Task.Run thread.
        /// </summary>
        private readonly object _taskLockObject = new object();

        /// <summary>
        /// The scheduler entry of the current run; Cancel inspects it to decide whether the wait
        /// can be released without the scheduler.
        /// </summary>
        Scheduler.TaskInfo _myTask;
        /// <summary>
        /// Created at the start of a run and disposed and set to null at the end, so IsCanceled
        /// reads false between runs.
        /// </summary>
        CancellationTokenSource _cancelTokenSource = null;
        /// <summary>
        /// Reset to -1 per run; it keeps that value if the callback is skipped because of
        /// cancellation or throws before returning.
        /// </summary>
        int _taskResult;
        object[] _userDatas;
        Func<OneShotTask, object[], int> _userAction;
        Func<OneShotTask, object[], Task<int>> _userActionAsync;
        Boolean _isTaskComplete;

        /// <summary>
        /// Completion flag polled by the wait loop; set by the observers in a finally block, or by
        /// Cancel.
        /// </summary>
        Boolean IsTaskComplete
        {
            get
            {
                Boolean result = false;
                lock (_taskLockObject)
                {
                    result = _isTaskComplete;
                }
                return result;
            }

            set
            {
                lock (_taskLockObject)
                {
                    _isTaskComplete = value;
                }
            }
        }

        public Boolean IsCanceled
        {
            get
            {
                return (_cancelTokenSource != null) && _cancelTokenSource.IsCancellationRequested;
            }
        }

        /// <summary>
        /// Null outside a running Start or StartAsync call.
        /// </summary>
        public CancellationTokenSource CancelTokenSource
        {
            get
            {
                return _cancelTokenSource;
            }
        }

        // 名前なしで処理を準備し、ExecuteAsync / EmbedProgressBar で実行する呼び方
        Func<OneShotTask, object[], int> _pendingAction;
        object[] _pendingDatas;
        string _message;

        /// <summary>Doに渡す処理</summary>
        public delegate int OneShotMethod(OneShotTask task, object[] userDatas);

        public OneShotTask() { }

        /// <summary>進捗メッセージと表示間隔(ms)を持つタスク</summary>
        public OneShotTask(string message, int interval) { _message = message; }

        /// <summary>Doで実行した処理の戻り値</summary>
        public int RetValue { get; private set; }

        /// <summary>処理が残す完了メッセージ</summary>
        public string RetMessage { get; set; }

        /// <summary>
        /// Only records the action and data without running anything, and returns this for
        /// chaining, such as Call(f).ExecuteAsync().
        /// </summary>
        public OneShotTask Start(Func<OneShotTask, object[], int> userAction, object[] userDatas)
        {
            _pendingAction = userAction;
            _pendingDatas = userDatas;
            return this;
        }

        public Task<int> ExecuteAsync()
        {
            // Requires a prior Start(userAction, userDatas) or Call; the delegate's method name
            // becomes the scheduler task and observer key.
            return Start(_pendingAction.Method.Name, _pendingAction, _pendingDatas);
        }

        public static OneShotTask Call(Func<OneShotTask, object[], int> userAction)
        {
            // userDatas is null, so the callback receives a null array.
            return new OneShotTask().Start(userAction, null);
        }

        /// <summary>準備した処理を実行し、0(正常)ならtrue</summary>
        public async Task<bool> EmbedProgressBar()
        {
            // True only for result 0; a canceled run yields 1 and so gives false.
            return await ExecuteAsync() == 0;
        }

        /// <summary>処理を実行し、正常終了で完了メッセージがある場合にtrue（それ以外はRetValueで判定）</summary>
        public async Task<bool> Do(OneShotMethod method, params object[] userDatas)
        {
            // Wraps the OneShotMethod in an equivalent Func so the shared Start path can run it,
            // and keeps the result in RetValue for the caller.
            RetValue = await Start(method.Method.Name, new Func<OneShotTask, object[], int>(method), userDatas);
            // Both conditions are needed: the callback must return 0 and must also have set a
            // non-empty RetMessage.
            return RetValue == 0 && !string.IsNullOrEmpty(RetMessage);
        }

        public async Task<int> Start(string taskName, Func<OneShotTask, object[], int> userAction, params object[] userDatas)
        {
            //nullが設定されていれば例外
            if (taskName == null || userAction == null)
            {
                throw new System.ArgumentNullException();
            }

            // 先に例外チェックしてから、設定する。
            if (_userAction != null)
            {
                // Start sets _userAction but never clears it, so each instance accepts one
                // Start(taskName, …) run; later calls throw here.
                throw new System.InvalidOperationException("実行中に再度呼び出しできません");
            }

            _userDatas = userDatas;
            _userAction = userAction;
            IsTaskComplete = false;
            _taskResult = -1;
            _cancelTokenSource = new CancellationTokenSource();

            // The observer is registered before the task is added inside Task.Run, so the
            // scheduler cannot complete the task before anyone is listening.
            Scheduler.Instance.AddObserver(taskName, TaskObserver);

            await Task.Run(() =>
            {
                // The task is created on the background thread, so _myTask stays null until that
                // thread runs and Cancel returns early until then.
                CreateTaskAndAddScheduler(taskName);

                // タスクが完了するまでここがブロックする。
                while (IsTaskComplete == false)
                {
                    // The run stays in this loop until an observer or Cancel sets IsTaskComplete.
                    System.Threading.Thread.Sleep(10);
                }
            }, this._cancelTokenSource.Token);

            // Removed by name and delegate, so other observers on the same name stay registered.
            Scheduler.Instance.RemoveObserver(taskName, TaskObserver);


            // A canceled run always returns 1, whatever the callback stored in _taskResult.
            if (IsCanceled == true)
            {
                _cancelTokenSource.Dispose();
                _cancelTokenSource = null;
                return 1;
            }
            _cancelTokenSource.Dispose();
            _cancelTokenSource = null;
            return _taskResult;
        }

        // ==========================================================================
        //  非同期呼出し版
        // ==========================================================================
        public async Task<int> StartAsync(string taskName, Func<OneShotTask, object[], Task<int>> userAction, params object[] userDatas)
        {
            //nullが設定されていれば例外
            if (taskName == null || userAction == null)
            {
                throw new System.ArgumentNullException();
            }

            // 先に例外チェックしてから、設定する。
            if (_userActionAsync != null)
            {
                throw new System.InvalidOperationException("実行中に再度呼び出しできません");
            }

            _userDatas = userDatas;
            _userActionAsync = userAction;
            IsTaskComplete = false;
            _taskResult = -1;

            Scheduler.Instance.AddAsyncObserver(taskName, TaskObserverAsync);

            _cancelTokenSource = new CancellationTokenSource();
            await Task.Run(() =>
            {
                CreateTaskAndAddScheduler(taskName);

                // タスクが完了するまでここがブロックする。
                while (IsTaskComplete == false)
                {
                    System.Threading.Thread.Sleep(10);
                }
            }, this._cancelTokenSource.Token);

            Scheduler.Instance.RemoveAsyncObserver(taskName, TaskObserverAsync);

            // Clearing the async action lets the same instance run StartAsync again.
            _userDatas = null;
            _userActionAsync = null;

            if (IsCanceled == true)
            {
                _cancelTokenSource.Dispose();
                _cancelTokenSource = null;
                return 1;
            }
            _cancelTokenSource.Dispose();
            _cancelTokenSource = null;
            return _taskResult;
        }

        public virtual void Cancel()
        {
            // Before the first run creates _myTask, there is nothing to cancel.
            if (_myTask == null)
            {
                return;
            }
            // スケジューラ側の処理待ちリストに居なくて、かつホストタスク側が処理終了部分をまだ実行する前の場合がありえる。
            // そのためには処理終了しても帰ってこない場合に対処する必要がある。
            // 帰ってきた時に以下の処理をすれば回避できる。
            if (_myTask.IsExecuting == false)
            {
                // When the scheduler has not started this entry, the flag makes it skip
                // ExecuteProcess and makes TaskObserver skip the callback, and the wait loop is
                // released at once. If the entry is already executing, only the token is signaled,
                // and the wait lasts until the callback returns.
                _myTask.IsCanceled = true;
                this.IsTaskComplete = true;
            }

            if (this._cancelTokenSource != null)
            {
                _cancelTokenSource.Cancel();
            }
        }

        private void CreateTaskAndAddScheduler(string taskName)
        {
            // The entry uses priority 1000, execute time now so it is due on the next scheduler
            // pass, and is not cyclic, so it runs once.
            _myTask = new Scheduler.TaskInfo();
            _myTask.Priority = 1000;
            _myTask.TaskName = taskName;
            _myTask.ExecuteTime = DateTime.Now;
            _myTask.isCyclic = false;

            // TaskProcess always returns 0; the real work runs later in the observer, after the
            // scheduler has finished the entry.
            _myTask.ExecuteProcess = TaskProcess;

            Scheduler.Instance.AddTask(_myTask);
        }

        private int TaskProcess(Scheduler.TaskInfo taskInfo)
        {
            return 0;
        }

        private void TaskObserver(Scheduler.TaskInfo taskInfo, int result, object resultObj)
        {
            try
            {
                if (taskInfo.IsCanceled == false)
                {
                    // Runs on the scheduler's loop thread, which waits for it. If the callback
                    // throws, the finally block still releases the wait and the scheduler logs the
                    // exception.
                    _taskResult = _userAction(this, _userDatas);
                }
            }
            finally
            {
                IsTaskComplete = true;
            }
        }

        private async Task TaskObserverAsync(Scheduler.TaskInfo taskInfo, int result, object resultObj)
        {
            try
            {
                if (taskInfo.IsCanceled == false)
                {
                    // The scheduler awaits this observer, so its loop does not proceed to the next
                    // task until the async callback finishes.
                    _taskResult = await _userActionAsync( this, _userDatas);
                }
            }
            finally
            {
                IsTaskComplete = true;
            }
        }
    }

}
