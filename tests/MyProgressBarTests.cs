/*
 * Opens a progress bar over a shown form, with sub-types of 2 and 3 items, and checks its label
 * text as steps advance. It also checks that clicking the bar's button stops the run only when the
 * confirmation box is answered Yes. Each test instance owns one parent form and disposes it
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HYCodeBase.WinForm;
using TableTools.Utilities;
using Xunit;

namespace TableTools.Tests
{
  public class MyProgressBarTests : IDisposable
  {
    private readonly Form m_parent = new Form();

    public MyProgressBarTests() => this.m_parent.Show();

    public void Dispose() => this.m_parent.Dispose();

    private MyProgressBar Open(string caption)
    {
      List<KeyValuePair<int, string>> subTypes = new List<KeyValuePair<int, string>>
      {
        new KeyValuePair<int, string>(2, "标高"),
        new KeyValuePair<int, string>(3, "轴网")
      };
      return new MyProgressBar(new WindowHandle(this.m_parent.Handle), subTypes, caption, true);
    }

    /// <summary>
    /// Single throws unless exactly one open form has this caption, so each test uses its own
    /// caption.
    /// </summary>
    private static Form Find(string caption) => Application.OpenForms.Cast<Form>().Single(f => f.Text == caption);

    [Fact]
    public void StepsThroughSubTypesThenStopsPastTheTotal()
    {
      MyProgressBar bar = this.Open("steps");
      Label[] labels = Find("steps").Controls.OfType<Label>().ToArray();
      // After 3 of 5 steps the overall label shows 3/5 = 60%, and the second sub-type has done 1
      // of its 3 items, so it shows 33%.
      for (int i = 0; i < 3; ++i)
        Assert.True(bar.ProgressStep(1));
      Assert.Equal("正在执行生成施工图数据标注: 60 %", labels[0].Text);
      Assert.Equal("轴网 33 %", labels[1].Text);
      Assert.True(bar.ProgressStep(1));
      Assert.True(bar.ProgressStep(1));
      Assert.Equal("轴网 100 %", labels[1].Text);
      // A sixth step goes past the total of 2 + 3 and returns false.
      Assert.False(bar.ProgressStep(1));
    }

    [Theory]
    [InlineData(DialogResult.Yes)]
    [InlineData(DialogResult.No)]
    public void CancelStopsOnlyWhenConfirmed(DialogResult answer)
    {
      MyProgressBar bar = this.Open("cancel");
      Assert.True(bar.ProgressStep(1));
      // PerformClick does not return while the modal confirmation box is open, so this timer,
      // ticking inside that dialog's message loop, finds the box and answers it.
      Timer timer = new Timer { Interval = 50 };
      timer.Tick += (s, e) =>
      {
        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
        if (box == null)
          return;
        timer.Stop();
        // Setting DialogResult closes the modal box with the chosen answer.
        box.DialogResult = answer;
      };
      timer.Start();
      Find("cancel").Controls.OfType<Button>().Single().PerformClick();
      Assert.Equal(answer == DialogResult.Yes, bar.IsStoped);
      // Only a No answer lets stepping continue.
      Assert.Equal(answer == DialogResult.No, bar.ProgressStep(1));
      bar.Dispose();
    }
  }
}
