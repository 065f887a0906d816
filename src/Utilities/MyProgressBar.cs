/*
 * Shows a modeless dialog over the Revit window with two bars: one for all work and one for the
 * current sub-task. Each sub-task is a pair of its step count and its label. Callers invoke
 * ProgressStep once per unit of work. It finds the current sub-task from the call count, advances
 * both bars, and pumps messages so the dialog repaints and reacts to cancel. Closing the dialog
 * asks for confirmation and sets the stop flag, and the next ProgressStep then disposes the
 * controls and returns false.
 */
using HYCodeBase.WinForm;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TableTools.Utilities
{
  public class MyProgressBar
  {
    private List<KeyValuePair<int, string>> m_SubTypeList;
    private int m_MaxValue;
    private int m_Value;
    private int m_StepIndex;
    private Form m_frmProgressBar;
    private ProgressBar m_pgbTotal;
    private ProgressBar m_pgbSubType;
    private bool m_isStop;
    private Label m_lblTotalInfo;
    private Label m_lblSubTypeInfo;

    public bool IsStoped => this.m_isStop;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MyProgressBar(
      WindowHandle hWndRevit,
      List<KeyValuePair<int, string>> subTypeInfoList,
      string Caption,
      bool IsCancel)
    {
      this.m_SubTypeList = new List<KeyValuePair<int, string>>();
      this.m_frmProgressBar = new Form();
      this.m_frmProgressBar.MinimizeBox = false;
      this.m_frmProgressBar.MaximizeBox = false;
      this.m_frmProgressBar.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.m_frmProgressBar.StartPosition = FormStartPosition.CenterScreen;
      this.m_frmProgressBar.ShowInTaskbar = false;
      this.m_frmProgressBar.Width = 340;
      this.m_frmProgressBar.Height = 170;
      this.m_frmProgressBar.Text = Caption;
      this.m_frmProgressBar.FormClosing += new FormClosingEventHandler(this.ProgressBarForm_Closing);
      this.m_lblTotalInfo = new Label();
      this.m_lblTotalInfo.Width = 300;
      this.m_lblTotalInfo.Height = 18;
      this.m_lblTotalInfo.Left = 16;
      this.m_lblTotalInfo.Top = 5;
      this.m_lblTotalInfo.Parent = this.m_frmProgressBar;
      // The overall maximum is the sum of all sub-task counts, e.g. counts 3 and 2 give 5.
      foreach (KeyValuePair<int, string> subType in subTypeInfoList)
        this.m_MaxValue += subType.Key;
      this.m_pgbTotal = new ProgressBar();
      this.m_pgbTotal.Maximum = this.m_MaxValue;
      this.m_SubTypeList = subTypeInfoList;
      this.m_pgbTotal.Left = 16;
      this.m_pgbTotal.Top = 25;
      this.m_pgbTotal.Width = 300;
      this.m_pgbTotal.Parent = this.m_frmProgressBar;
      this.m_pgbTotal.Value = 0;
      this.m_lblSubTypeInfo = new Label();
      this.m_lblSubTypeInfo.Width = 300;
      this.m_lblSubTypeInfo.Height = 18;
      this.m_lblSubTypeInfo.Left = 16;
      this.m_lblSubTypeInfo.Top = 52;
      this.m_lblSubTypeInfo.Parent = this.m_frmProgressBar;
      this.m_pgbSubType = new ProgressBar();
      // Starts on the first sub-task, so the list must not be empty; m_StepIndex starting at 0
      // matches this.
      this.m_pgbSubType.Maximum = subTypeInfoList[0].Key;
      this.m_pgbSubType.Left = 16;
      this.m_pgbSubType.Top = 72;
      this.m_pgbSubType.Width = 300;
      this.m_pgbSubType.Parent = this.m_frmProgressBar;
      this.m_pgbSubType.Value = 0;
      if (IsCancel)
      {
        Button button = new Button();
        button.Text = "中断";
        button.DialogResult = DialogResult.Cancel;
        button.Left = 242;
        button.Top = 102;
        button.Parent = this.m_frmProgressBar;
        button.Click += new EventHandler(this.btnCancel_Click);
      }
      this.m_frmProgressBar.Show(hWndRevit);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool ProgressStep(int step)
    {
      if (this.m_isStop)
      {
        this.Dispose();
        return false;
      }
      // m_Value counts calls, not bar units, so the work ends after as many calls as the summed
      // counts.
      if (this.m_Value >= this.m_pgbTotal.Maximum)
      {
        this.Dispose();
        return false;
      }
      int stepIndex = this.GetStepIndex();
      if (stepIndex != this.m_StepIndex)
      {
        this.m_StepIndex = stepIndex;
        this.m_pgbSubType.Maximum = this.m_SubTypeList[stepIndex].Key;
        this.m_pgbSubType.Value = 0;
      }
      this.m_pgbTotal.Value += step;
      // Integer percentage, e.g. 2 of 5 gives 40.
      this.m_lblTotalInfo.Text = "正在执行生成施工图数据标注: " + (this.m_pgbTotal.Value * 100 / this.m_pgbTotal.Maximum).ToString() + " %";
      this.m_pgbSubType.Value += step;
      string subType = this.m_SubTypeList[stepIndex].Value;
      this.m_lblSubTypeInfo.Text = subType + " " + (this.m_pgbSubType.Value * 100 / this.m_pgbSubType.Maximum).ToString() + " %";
      // Processing pending messages here is what lets a cancel click change m_isStop during a long
      // loop.
      Application.DoEvents();
      ++this.m_Value;
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private int GetStepIndex()
    {
      int stepIndex = 0;
      int remaining = this.m_Value;
      foreach (KeyValuePair<int, string> subType in this.m_SubTypeList)
      {
        if (remaining < subType.Key)
          return stepIndex;
        remaining -= subType.Key;
        ++stepIndex;
      }
      return stepIndex;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnCancel_Click(object sender, EventArgs e) => this.m_frmProgressBar.Close();

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ProgressBarForm_Closing(object sender, FormClosingEventArgs e)
    {
      // Answering No cancels the close and keeps the work going; Yes lets the form close, and the
      // next ProgressStep returns false.
      if (MessageBox.Show("是否要停止统计数据标注!", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
      {
        this.m_isStop = false;
        e.Cancel = true;
      }
      else
        this.m_isStop = true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Dispose()
    {
      if (this.m_frmProgressBar == null)
        return;
      this.m_pgbTotal.Dispose();
      this.m_pgbSubType.Dispose();
      this.m_frmProgressBar.Dispose();
    }
  }
}
