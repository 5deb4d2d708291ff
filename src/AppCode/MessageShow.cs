/*
 * Static wrappers over MessageBox.Show that fix the caption, buttons and icon for warning,
 * information and yes/no question dialogs.
 */
using System.Windows.Forms;

namespace DTE.AppCode
{
    public class MessageShow
    {
        public static void ShowWarn(string txt)
        {
            MessageBox.Show(txt, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowSign(string txt)
        {
            MessageBox.Show(txt, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static bool ShowQuestion(string txt)
        {
            // Returns true only when the user picks Yes.
            return MessageBox.Show(txt, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
