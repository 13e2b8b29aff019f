/*
 * Settings panel of ON/OFF switches for the scheduled tasks: collection, report output, data
 * output, dashboard HTML output, dashboard update and diagnosis. The constructor adds the
 * diagnosis row in code after the designer layout, loads each switch from the settings singletons,
 * and subscribes to static EdgeScheduler observer events so that starts and stops made by the
 * scheduler show up on the switches. Each EditValueChanging handler starts or stops its scheduler
 * task before the value changes, and cancels the change when the user declines a prompt. Every
 * other task depends on collection: turning one on while collection is off first asks to start
 * collection, and turning collection off asks to stop the others. GetAutoRunSetting reports the
 * current switch states.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using EdgeApp._Demo;
using EdgeApp.Common;
using EdgeApp.Main;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EdgeApp.Settings
{
    public partial class SettingAutoExecute : XtraUserControl
    {
        /// <summary>
        /// Builds the panel, adds the diagnosis controls, wires the scheduler events and loads the
        /// saved ON/OFF states.
        /// </summary>
        public SettingAutoExecute()
        {
            // Must run first, because the code below adds to and resizes the control collection
            // that the designer sets up.
            InitializeComponent();

            //自動診断コントロールを生成
            autoDiagnosisLabel = new LabelControl();
            // The BeginInit/EndInit pair around the property setup matches how the designer
            // prepares its own switches.
            autoDiagnosisSwitch = new ToggleSwitch();
            ((ISupportInitialize)autoDiagnosisSwitch.Properties).BeginInit();

            //条件1:Edgeの言語設定が中国語の場合
            if (SystemSettings.Instance.Language == "zh-CN")
            {
                // The Chinese layout places the diagnosis row 60 px lower than the others: label
                // at y=480 instead of 420.
                autoDiagnosisLabel.Location = new System.Drawing.Point(45, 480);
            }
            //条件2:それ以外の場合
            else
            {
                autoDiagnosisLabel.Location = new System.Drawing.Point(45, 420);
            }
            autoDiagnosisLabel.Name = "autoDiagnosisLabel";
            autoDiagnosisLabel.Size = new System.Drawing.Size(48, 15);
            autoDiagnosisLabel.TabIndex = 11;
            autoDiagnosisLabel.Text = "自動診断";

            //条件1:Edgeの言語設定が中国語の場合
            if (SystemSettings.Instance.Language == "zh-CN")
            {
                // Moved by the same 60 px as the label (510 versus 450), so the switch stays 30 px
                // below its label.
                autoDiagnosisSwitch.Location = new System.Drawing.Point(90, 510);
            }
            //条件2:それ以外の場合
            else
            {
                autoDiagnosisSwitch.Location = new System.Drawing.Point(90, 450);
            }
            autoDiagnosisSwitch.Name = "autoDiagnosisSwitch";
            autoDiagnosisSwitch.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            autoDiagnosisSwitch.Properties.OffText = "OFF";
            autoDiagnosisSwitch.Properties.OnText = "ON";
            autoDiagnosisSwitch.Size = new System.Drawing.Size(146, 26);
            autoDiagnosisSwitch.TabIndex = 12;
            // Attached in code because this switch is not declared in InitializeComponent.
            autoDiagnosisSwitch.EditValueChanging += autoDiagnosisSwitch_EditValueChanging;

            this.Controls.Add(autoDiagnosisSwitch);
            this.Controls.Add(autoDiagnosisLabel);
            // Height grows from the designer's 448 to 523 to fit the extra row.
            this.Size = new System.Drawing.Size(501, 523);
            ((ISupportInitialize)autoDiagnosisSwitch.Properties).EndInit();

            // Must follow the creation of autoDiagnosisLabel, because InitializeText also sets
            // that label's text.
            InitializeText();

            // The panel subscribes to static scheduler events and unsubscribes from them when it
            // is disposed.
            EdgeScheduler.ObserverStartAutoCollect += StartAutoCollectEvent;
            // Only the dashboard update has a stop observer. The other tasks only report starts
            // back to this panel.
            EdgeScheduler.ObserverStartDashboardUpdate += StartDashboardUpdateEvent;
            EdgeScheduler.ObserverStopDashboardUpdate += StopDashboardUpdateEvent;

            //自動診断
            EdgeScheduler.ObserverStartAutoDiagnosis += StartAutoDiagnosisEvent;

            // The static events hold delegates bound to this instance. Without this removal, the
            // disposed panel would stay reachable, and its handlers could still call BeginInvoke
            // on a disposed control.
            this.Disposed += (s, ev) =>
            {
                EdgeScheduler.ObserverStartAutoCollect -= StartAutoCollectEvent;
                EdgeScheduler.ObserverStartDashboardUpdate -= StartDashboardUpdateEvent;
                EdgeScheduler.ObserverStopDashboardUpdate -= StopDashboardUpdateEvent;
                EdgeScheduler.ObserverStartAutoDiagnosis -= StartAutoDiagnosisEvent;
            };

            //初期値を設定
            autoCollectSwitch.EditValue = SystemSettings.Instance.AutoRunSettingAutoCollect;
            //自動診断
            autoDiagnosisSwitch.EditValue = SystemSettingsDiagnosis.Instance.AutoRunSettingAutoDiagnosis;

            // Five values come from SystemSettings. Diagnosis alone comes from
            // SystemSettingsDiagnosis.
            autoDashboardUpdateSwitch.EditValue = SystemSettings.Instance.AutoRunSettingUpdateDashboard;
            autoDashboardHTMLSwitch.EditValue = SystemSettings.Instance.AutoRunSettingExportHTMLDashboard;
            autoDataOutputSwitch.EditValue = SystemSettings.Instance.AutoRunSettingExportDataFile;
            autoReportSwitch.EditValue = SystemSettings.Instance.AutoRunSettingExportReport;

            //デモバージョンの場合
            if (ClsDemo.IsDemo())
            {
                //自動収集操作不可
                autoCollectSwitch.Enabled = false;
                //自動診断操作不可
                autoDiagnosisSwitch.Enabled = false;
                //自動ダッシュボード更新操作不可
                autoDashboardUpdateSwitch.Enabled = false;
                //ダッシュボードHTML出力操作不可
                autoDashboardHTMLSwitch.Enabled = false;
                //自動エクスポート操作不可
                autoDataOutputSwitch.Enabled = false;
                //自動レポート操作不可
                autoReportSwitch.Enabled = false;
            }
        }

        /// <summary>
        /// Turning collection on starts it directly. Turning it off while any dependent switch is
        /// on needs confirmation. Each dependent is then switched off and stopped before collection
        /// itself stops.
        /// </summary>
        private void autoCollectSwitch_EditValueChanging(object sender, ChangingEventArgs e)
        {
            //全部OFFフラグ
            bool allSwitchFlag = false;

            // In demo mode the switches are already disabled. This return skips every scheduler
            // call without setting e.Cancel.
            if (ClsDemo.IsDemo())
            {
                return;
            }

            DateTime now = DateTime.Now;

            //自動収集スイッチがONの場合(true)
            if ((bool)e.NewValue)
            {
                // Removing the observer around the call means a start notification raised during
                // StartAutoCollect does not come back through StartAutoCollectEvent while this
                // handler is already applying the change.
                EdgeScheduler.ObserverStartAutoCollect -= StartAutoCollectEvent;
                //自動収集
                EdgeScheduler.StartAutoCollect(now);
                EdgeScheduler.ObserverStartAutoCollect += StartAutoCollectEvent;
            }
            //自動収集スイッチがOFFの場合(false)
            else
            {
                //帳票、CSV出力、ダッシュボードHTML出力タスクが動いている場合
                if (allSwitchFlag || autoReportSwitch.IsOn || autoDataOutputSwitch.IsOn ||
                    autoDashboardHTMLSwitch.IsOn || autoDashboardUpdateSwitch.IsOn || autoDiagnosisSwitch.IsOn)
                {
                    //停止しますか？メッセージを表示
                    if (AppUtils.ShowMessageYesNo(Constant.SETTING_AUTO_MSG_ALL_OFF, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        // Declining (No is the default button here) keeps collection ON and leaves
                        // every dependent task running untouched.
                        e.Cancel = true;

                        return;
                    }

                    //自動帳票出力ON/OFFのイベントを解除
                    if (autoReportSwitch.IsOn)
                    {
                        // Detached so that setting IsOn does not run the report handler's own
                        // logic. The task is then stopped explicitly below.
                        autoReportSwitch.EditValueChanging -= autoReportSwitch_EditValueChanging;

                        //自動帳票出力をOFFに
                        autoReportSwitch.IsOn = false;

                        //自動帳票出力ON/OFFのイベントを再設定
                        autoReportSwitch.EditValueChanging += autoReportSwitch_EditValueChanging;

                        //帳票タスクを停止
                        EdgeScheduler.StopReportTasks();
                    }

                    //自動データ出力ON/OFFのイベントを解除
                    if (autoDataOutputSwitch.IsOn)
                    {
                        // Same detach, set and reattach pattern as the report switch, followed by
                        // an explicit stop of the data output task.
                        autoDataOutputSwitch.EditValueChanging -= autoDataOutputSwitch_EditValueChanging;

                        //自動CSV出力をOFFに
                        autoDataOutputSwitch.IsOn = false;

                        //自動データ出力ON/OFFのイベントを再設定
                        autoDataOutputSwitch.EditValueChanging += autoDataOutputSwitch_EditValueChanging;

                        //CSV出力タスクを停止
                        EdgeScheduler.StopDataOutput();
                    }

                    //ダッシュボードHTML出力のイベントを解除
                    if (autoDashboardHTMLSwitch.IsOn)
                    {
                        // Same pattern for the dashboard HTML switch, followed by an explicit stop
                        // of its task.
                        autoDashboardHTMLSwitch.EditValueChanging -= autoDashboardHTMLSwitch_EditValueChanging;

                        //自動ダッシュボードHTMLをOFFに
                        autoDashboardHTMLSwitch.IsOn = false;

                        //ダッシュボードHTML出力のイベントを再設定
                        autoDashboardHTMLSwitch.EditValueChanging += autoDashboardHTMLSwitch_EditValueChanging;

                        //ダッシュボードHTML出力タスクを停止
                        EdgeScheduler.StopDashboardHTML();
                    }

                    //ダッシュボード更新タスクを停止
                    if (autoDashboardUpdateSwitch.IsOn)
                    {
                        // Unlike the other dependents, this switch is not set OFF here.
                        // StopDashboardUpdateEvent stays subscribed, so the switch follows only if
                        // the scheduler raises its stop event.
                        EdgeScheduler.StopDashboardUpdate();
                    }

                    //自動診断タスクを停止
                    if (autoDiagnosisSwitch.IsOn)
                    {
                        // Same pattern for the diagnosis switch, followed by an explicit stop of
                        // its task.
                        autoDiagnosisSwitch.EditValueChanging -= autoDiagnosisSwitch_EditValueChanging;

                        //自動診断をOFFに
                        autoDiagnosisSwitch.IsOn = false;

                        //自動診断のイベントを再設定
                        autoDiagnosisSwitch.EditValueChanging += autoDiagnosisSwitch_EditValueChanging;

                        //自動診断を停止
                        EdgeScheduler.StopAutoDiagnosis();
                    }

                }

                //自動収集タスクを停止
                EdgeScheduler.StopAutoCollect();
            }
        }

        /// <summary>
        /// If collection is off when the switch turns on, the user is asked (Yes is the default) to
        /// start collection. Declining cancels the change. The collection switch itself is not set
        /// here; it follows only through the scheduler's start observer.
        /// </summary>
        private void autoReportSwitch_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Same demo guard as the collection switch.
            if (ClsDemo.IsDemo())
            {
                return;
            }

            DateTime now = DateTime.Now;

            //自動帳票スイッチがONの場合(true)
            if ((bool)e.NewValue)
            {
                //自動収集スイッチがOFFの場合(false)
                if (!autoCollectSwitch.IsOn)
                {
                    //自動収集をONにしますか？メッセージを表示
                    if (AppUtils.ShowMessageYesNo(Constant.SETTING_AUTO_MSG_COLLECT_ON, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    {
                        // Cancelling leaves the report switch OFF and starts nothing.
                        e.Cancel = true;

                        return;
                    }

                    // Read again after the modal dialog, so collection and report tasks start from
                    // the moment the user answered rather than when the switch was clicked.
                    now = DateTime.Now;

                    //自動収集
                    EdgeScheduler.StartAutoCollect(now);
                }

                // Gets the same time as any collection start just above, so both schedules share
                // one starting point.
                EdgeScheduler.StartReportTasks(now);
            }
            //自動帳票スイッチがOFFの場合(false)
            else
            {
                //帳票タスクを停止
                EdgeScheduler.StopReportTasks();
            }
        }

        /// <summary>
        /// Same dependency check and prompt as the report switch, applied to data output.
        /// </summary>
        private void autoDataOutputSwitch_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (ClsDemo.IsDemo())
            {
                return;
            }

            DateTime now = DateTime.Now;

            //自動データ出力スイッチがONの場合(true)
            if ((bool)e.NewValue)
            {
                //自動収集スイッチがOFFの場合(false)
                if (!autoCollectSwitch.IsOn)
                {
                    //自動収集をONにしますか？メッセージを表示
                    if (AppUtils.ShowMessageYesNo(Constant.SETTING_AUTO_MSG_COLLECT_ON, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    {
                        // Declining leaves data output OFF and starts nothing.
                        e.Cancel = true;

                        return;
                    }

                    // Taken again after the dialog for the same reason as in the report handler.
                    now = DateTime.Now;

                    //自動収集
                    EdgeScheduler.StartAutoCollect(now);
                }

                // Shares its start time with the collection start above when one happened.
                EdgeScheduler.StartDataOutput(now);
            }
            else
            {
                EdgeScheduler.StopDataOutput();
            }
        }

        /// <summary>
        /// Same dependency check and prompt, applied to dashboard HTML output.
        /// </summary>
        private void autoDashboardHTMLSwitch_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (ClsDemo.IsDemo())
            {
                return;
            }

            DateTime now = DateTime.Now;

            //自動ダッシュボードHTML出力スイッチがONの場合(true)
            if ((bool)e.NewValue)
            {
                //自動収集スイッチがOFFの場合(false)
                if (!autoCollectSwitch.IsOn)
                {
                    //自動収集をONにしますか？メッセージを表示
                    if (AppUtils.ShowMessageYesNo(Constant.SETTING_AUTO_MSG_COLLECT_ON, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    {
                        // Declining leaves the HTML switch OFF and starts nothing.
                        e.Cancel = true;

                        return;
                    }

                    // Taken again after the dialog so the HTML task starts from the user's answer.
                    now = DateTime.Now;

                    //自動収集
                    EdgeScheduler.StartAutoCollect(now);
                }

                // Shares its start time with any collection start above.
                EdgeScheduler.StartDashboardHTML(now);
            }
            else
            {
                //自動ダッシュボードHTML出力タスクを停止
                EdgeScheduler.StopDashboardHTML();
            }
        }

        /// <summary>
        /// Same dependency check as the other tasks. In addition, both scheduler calls run with
        /// this panel's matching observer removed.
        /// </summary>
        private void autoDashboardUpdateSwitch_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (ClsDemo.IsDemo())
            {
                return;
            }

            DateTime now = DateTime.Now;

            //自動ダッシュボード更新スイッチがONの場合(true)
            if ((bool)e.NewValue)
            {
                //自動収集スイッチがOFFの場合(false)
                if (!autoCollectSwitch.IsOn)
                {
                    //自動収集をONにしますか？メッセージを表示
                    if (AppUtils.ShowMessageYesNo(Constant.SETTING_AUTO_MSG_COLLECT_ON, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    {
                        // Declining leaves dashboard update OFF and starts nothing.
                        e.Cancel = true;

                        return;
                    }

                    // Taken again after the dialog so both starts use the time of the answer.
                    now = DateTime.Now;

                    //自動収集
                    EdgeScheduler.StartAutoCollect(now);
                }

                // Without this removal, a start notification raised here would post
                // StartDashboardUpdate, which sets the switch that is already changing.
                EdgeScheduler.ObserverStartDashboardUpdate -= StartDashboardUpdateEvent;
                EdgeScheduler.StartDashboardUpdate(now);
                EdgeScheduler.ObserverStartDashboardUpdate += StartDashboardUpdateEvent;
            }
            else
            {
                // Same protection for the stop path, using the stop observer.
                EdgeScheduler.ObserverStopDashboardUpdate -= StopDashboardUpdateEvent;
                EdgeScheduler.StopDashboardUpdate();
                EdgeScheduler.ObserverStopDashboardUpdate += StopDashboardUpdateEvent;
            }
        }

        /// <summary>
        /// Same dependency check as the other tasks. Both start and stop run with the diagnosis
        /// start observer removed, because diagnosis has no stop observer.
        /// </summary>
        private void autoDiagnosisSwitch_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (ClsDemo.IsDemo())
            {
                return;
            }

            DateTime now = DateTime.Now;

            //自動診断スイッチがONの場合(true)
            if ((bool)e.NewValue)
            {
                //自動収集スイッチがOFFの場合(false)
                if (!autoCollectSwitch.IsOn)
                {
                    //自動収集をONにしますか？メッセージを表示
                    if (AppUtils.ShowMessageYesNo(Constant.SETTING_AUTO_MSG_COLLECT_ON, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    {
                        // Declining leaves diagnosis OFF and starts nothing.
                        e.Cancel = true;

                        return;
                    }

                    // Taken again after the dialog so collection and diagnosis start from the
                    // answer.
                    now = DateTime.Now;

                    //自動収集
                    EdgeScheduler.StartAutoCollect(now);
                }

                // Keeps a start notification raised during StartAutoDiagnosis from posting a
                // second switch update.
                EdgeScheduler.ObserverStartAutoDiagnosis -= StartAutoDiagnosisEvent;
                //自動診断を開始
                EdgeScheduler.StartAutoDiagnosis(now);
                EdgeScheduler.ObserverStartAutoDiagnosis += StartAutoDiagnosisEvent;
            }
            else
            {
                // The start observer is also removed while stopping, in case stopping raises the
                // start event.
                EdgeScheduler.ObserverStartAutoDiagnosis -= StartAutoDiagnosisEvent;
                //自動診断を停止
                EdgeScheduler.StopAutoDiagnosis();
                EdgeScheduler.ObserverStartAutoDiagnosis += StartAutoDiagnosisEvent;
            }
        }

        /// <summary>
        /// Replaces the designer's fixed label text with the Constant and ConstantAI strings. The
        /// diagnosis label's text comes from ConstantAI.
        /// </summary>
        private void InitializeText()
        {
            titleLabel.Text = Constant.SETTING_AUTO_EXECUTE;
            autoCollectLabel.Text = Constant.SETTING_AUTO_COLLECT;
            autoReportLabel.Text = Constant.SETTING_AUTO_REPORT;
            autoDataOutputLabel.Text = Constant.SETTING_AUTO_DATA;
            autoDashboardHTMLLabel.Text = Constant.SETTING_AUTO_HTML;
            autoDashboardUpdateLabel.Text = Constant.SETTING_AUTO_UPDATE;
            autoDiagnosisLabel.Text = ConstantAI.SETTING_AUTO_DIAGNOSIS;
        }

        /// <summary>
        /// BeginInvoke posts the switch update to the control's UI thread without blocking the
        /// caller. This way the scheduler event can be raised from any thread.
        /// </summary>
        private void StartAutoCollectEvent()
        {
            this.BeginInvoke(new MethodInvoker(StartAutoCollect));
        }

        /// <summary>
        /// Shows collection as ON without running autoCollectSwitch_EditValueChanging, so no second
        /// StartAutoCollect call or prompt happens.
        /// </summary>
        private void StartAutoCollect()
        {
            autoCollectSwitch.EditValueChanging -= autoCollectSwitch_EditValueChanging;
            autoCollectSwitch.IsOn = true;
            autoCollectSwitch.EditValueChanging += autoCollectSwitch_EditValueChanging;
        }

        private void StartDashboardUpdateEvent()
        {
            this.BeginInvoke(new MethodInvoker(StartDashboardUpdate));
        }

        /// <summary>
        /// Posts StartAutoDiagnosis to the UI thread, in the same way as the collection event.
        /// </summary>
        private void StartAutoDiagnosisEvent()
        {
            this.BeginInvoke(new MethodInvoker(StartAutoDiagnosis));
        }

        /// <summary>
        /// Sets the diagnosis switch ON with its handler detached, so the scheduler is not called
        /// again.
        /// </summary>
        private void StartAutoDiagnosis()
        {
            autoDiagnosisSwitch.EditValueChanging -= autoDiagnosisSwitch_EditValueChanging;
            autoDiagnosisSwitch.IsOn = true;
            autoDiagnosisSwitch.EditValueChanging += autoDiagnosisSwitch_EditValueChanging;
        }

        /// <summary>
        /// Sets the dashboard update switch ON with its handler detached, for the same reason.
        /// </summary>
        private void StartDashboardUpdate()
        {
            autoDashboardUpdateSwitch.EditValueChanging -= autoDashboardUpdateSwitch_EditValueChanging;
            autoDashboardUpdateSwitch.IsOn = true;
            autoDashboardUpdateSwitch.EditValueChanging += autoDashboardUpdateSwitch_EditValueChanging;
        }

        /// <summary>
        /// Posts the OFF update to the UI thread. This is the only path that turns the dashboard
        /// update switch OFF after the collection switch stops that task.
        /// </summary>
        private void StopDashboardUpdateEvent()
        {
            this.BeginInvoke(new MethodInvoker(StopDashboardUpdate));
        }

        /// <summary>
        /// Sets the switch OFF with its handler detached, so StopDashboardUpdate is not called a
        /// second time.
        /// </summary>
        private void StopDashboardUpdate()
        {
            autoDashboardUpdateSwitch.EditValueChanging -= autoDashboardUpdateSwitch_EditValueChanging;
            autoDashboardUpdateSwitch.IsOn = false;
            autoDashboardUpdateSwitch.EditValueChanging += autoDashboardUpdateSwitch_EditValueChanging;
        }

        /// <summary>
        /// Returns one boxed bool per switch, read from the switches' current IsOn state rather
        /// than from the settings singletons. For example, a cancelled change leaves the earlier
        /// value in the table.
        /// </summary>
        public System.Collections.Hashtable GetAutoRunSetting()
        {
            System.Collections.Hashtable ht = new System.Collections.Hashtable()
            {
                { "AutoCollect", autoCollectSwitch.IsOn },
                { "ExportReport", autoReportSwitch.IsOn },
                { "ExportDataFile", autoDataOutputSwitch.IsOn },
                { "ExportHTMLDashboard", autoDashboardHTMLSwitch.IsOn },
                { "UpdateDashboard", autoDashboardUpdateSwitch.IsOn },
                { "AutoDiagnosis", autoDiagnosisSwitch.IsOn }
            };

            return ht;
        }
    }
}
