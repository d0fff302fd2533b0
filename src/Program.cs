/*
 * Hosts a single folderControl in a window sized to fit it and runs the WinForms message loop
 * until that window closes.
 */
using System;
using System.Windows.Forms;

namespace SmartClient
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            folderControl painel = new folderControl();
            Form form = new Form { Text = "SmartClient", ClientSize = painel.Size };
            form.Controls.Add(painel);
            Application.Run(form);
        }
    }
}
