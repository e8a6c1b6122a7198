/*
 * Calls three iWebAssist methods on an AxiWebAssist that is never placed on a form, printing each
 * result, or the exception's type and text when the control's state check throws.
 */
using System;
using System.Windows.Forms;
using AxiWebAssistLib;

namespace AxiWebAssistDemo {
    static class Program {
        static void Main() {
            AxiWebAssist assist = new AxiWebAssist();
            Call("KGGetLocalIP", () => assist.KGGetLocalIP());
            Call("KGGetSystmMsg", () => assist.KGGetSystmMsg());
            Call("KGGetError", () => assist.KGGetError().ToString());
        }

        static void Call(string name, Func<string> call) {
            try {
                Console.WriteLine("{0}: {1}", name, call());
            } catch (AxHost.InvalidActiveXStateException e) {
                Console.WriteLine("{0}: {1} ({2})", name, e.GetType().Name, e);
            }
        }
    }
}
