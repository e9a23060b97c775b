using System;
using System.Windows.Forms;

namespace u_Grabber
{
    /// <summary>
    /// Shows the new timer (listView1) and the timers it collides with (listView2); the caller reads
    /// the answer from ReturnTimerAction (closing the window counts as Cancel).
    /// </summary>
    public partial class frmTimerCheck : Form
    {
        public TimerConst.CollisionAction ReturnTimerAction = TimerConst.CollisionAction.Cancel;

        public frmTimerCheck()
        {
            InitializeComponent();
        }

        public void Btn_IgnoreClick(object sender, EventArgs e)
        {
            ReturnTimerAction = TimerConst.CollisionAction.Ignore;
            Close();
        }

        public void Btn_EditClick(object sender, EventArgs e)
        {
            ReturnTimerAction = TimerConst.CollisionAction.Edit;
            Close();
        }

        public void Btn_CancelClick(object sender, EventArgs e)
        {
            ReturnTimerAction = TimerConst.CollisionAction.Cancel;
            Close();
        }
    }
}
