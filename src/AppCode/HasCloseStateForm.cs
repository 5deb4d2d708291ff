/*
 * Windows Forms base form that adds a settable IsClosed flag for callers.
 */
using System.Windows.Forms;

namespace DTE.AppCode
{
    /// <summary>
    /// 是否已经关闭的窗口
    /// </summary>
    public class HasCloseStateForm : Form
    {
        public bool IsClosed { get; set; }
    }
}
