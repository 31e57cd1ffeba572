/*
 * Shows a window for one session: the constructor lays out a line with the limits, a message label
 * and a read-only job list. On Load, the session is sent with "getJob" and "query" to the stored
 * url, and the reply fills the label and the list.
 */
using System;
using System.Windows.Forms;

namespace IxlaNix
{
    public class OnlinePrinter : Form
    {
        private string session;
        private string url;
        private Label msgLabel = new Label { Dock = DockStyle.Top };
        private TextBox jobBox = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill };

        public OnlinePrinter(string session, string url, string pages, string copies, string isPermen)
        {
            this.session = session;
            this.url = url;
            this.Text = "在线打印";
            // The Fill box is added first so that the Top labels added after it dock above it, and
            // the last label added sits at the very top.
            this.Controls.Add(this.jobBox);
            this.Controls.Add(this.msgLabel);
            this.Controls.Add(new Label { Dock = DockStyle.Top, Text = "页数：" + pages + "  份数：" + copies + "  " + isPermen });
            this.Load += new EventHandler(this.OnlinePrinter_Load);
        }

        private void OnlinePrinter_Load(object sender, EventArgs e)
        {
            try
            {
                // Any failure here lands in the catch, including a reply whose data list is null,
                // so the window still opens and shows the error text.
                DaltaviaInnerResponse result = new JsonUtil().sendJsonRPCRequest(new { session = this.session }, "getJob", "query", this.url);
                this.msgLabel.Text = result.msg;
                this.jobBox.Lines = result.data.ToArray();
            }
            catch (Exception ex)
            {
                this.msgLabel.Text = ex.Message;
            }
        }
    }
}
