using System;
using System.Drawing;
using System.Windows.Forms;
using ICA;

namespace RALVETOHost {
    /// <summary>
    /// Does what the host program does with a signing plug-in: RALVETOHost &lt;document&gt; &lt;output&gt; &lt;text&gt;,
    /// where document is a PDF path or a JSON job.
    /// </summary>
    static class Program {
        [STAThread]
        static void Main(string[] args) {
            ICAInterface ca = new RALVETO.CA();
            ca.Init();
            Form window = new Form();
            window.Text = ca.Name + " " + ca.Version;
            window.Icon = Icon.FromHandle(new Bitmap(ca.Icon).GetHicon());
            ca.Panel.Dock = DockStyle.Fill;
            window.Controls.Add(ca.Panel);
            if (args.Length == 3) {
                Console.WriteLine("LoadDoc: " + ca.LoadDoc(args[0]));
                Console.WriteLine("GetSealCount: " + ca.GetSealCount());
                Console.WriteLine("Save: " + ca.Save(args[1]));
                Console.WriteLine("SignData: " + ca.GetSignInfo(0)["SignData"]);
                Console.WriteLine("SupportLO: " + ca.SupportLO);
                Console.WriteLine("LO_Sign: " + ca.LO_Sign(args[2]));
                Console.WriteLine("LO_GetCertData: " + ca.LO_GetCertData());
            }
            Application.Run(window);
        }
    }
}
