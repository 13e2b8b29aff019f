/*
 * Runs a caller-supplied function once through a new OneShotTask and keeps its integer outcome.
 * ProcessCode numbers its outcomes 0 to 3 in declaration order, with 0 meaning no error.
 */
using System;
using System.Threading.Tasks;

namespace EdgeApp.Main
{
    /// <summary>
    /// 処理結果コード
    /// </summary>
    public enum ProcessCode
    {
        NO_ERROR = 0,
        FAILED_SELECT,
        FAILED_INSERT,
        FAILED_UPDATE
    }

    /// <summary>
    /// 一括処理をOneShotTaskで実行し、結果コードを保持する
    /// </summary>
    public class BatchOneShotTask
    {
        private readonly Func<OneShotTask, object[], int> _userAction;
        private readonly object _userData;

        public BatchOneShotTask(Func<OneShotTask, object[], int> userAction, object userData)
        {
            _userAction = userAction;
            _userData = userData;
        }

        /// <summary>実行結果（未実行はnull）</summary>
        public int? ResultCode { get; private set; }

        public async Task RunAsync()
        {
            // The delegate's method name is passed as the task name. ResultCode stays null until
            // this await completes.
            ResultCode = await new OneShotTask().Start(_userAction.Method.Name, _userAction, _userData);
        }
    }
}
