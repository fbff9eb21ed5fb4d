using System;
using System.Threading;
using System.Windows.Forms;

namespace ZENSANIA.Windows.UI
{
    /// <summary>
    /// 在后台线程执行任务，结束前显示等待光标
    /// </summary>
    public class WaitTask
    {
        private SynchronizationContext context;

        /// <summary>
        /// 在界面线程调用：显示等待光标，在后台线程执行 work，结束后恢复光标
        /// </summary>
        public void Start(Action work)
        {
            context = new WindowsFormsSynchronizationContext();
            System.Windows.Forms.Application.UseWaitCursor = true;
            var thread = new Thread(delegate ()
            {
                try
                {
                    work();
                }
                finally
                {
                    Stop();
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 立即结束等待
        /// </summary>
        public void Stop()
        {
            context.Post(delegate { System.Windows.Forms.Application.UseWaitCursor = false; }, null);
        }
    }
}
