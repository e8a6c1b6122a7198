// Stand-in for AxiWebPDF.AxPDFReader, the wrapper of an ActiveX PDF viewer that can't be had
// here. It paints nothing: it keeps the open document's bytes and its signature entries.
// It derives from Control, not AxHost, because under Mono an AxHost on a shown form throws.
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace AxiWebPDF {
    public class AxPDFReader : Control, ISupportInitialize {
        byte[] document;
        readonly List<string> signatures = new List<string>();

        public AxHost.State OcxState { get; set; }
        public int ShowMenus { get; set; }
        public int ShowState { get; set; }
        public int SignatureMode { get; set; }

        public void BeginInit() {
        }

        public void EndInit() {
        }

        public void EnableTools(string tools, int state) {
        }

        /// <summary>Nonzero when the file exists and is now the open document, else 0.</summary>
        public int WebOpenLocalFile(string path) {
            if (!File.Exists(path))
                return 0;
            WebClose();
            document = File.ReadAllBytes(path);
            return 1;
        }

        /// <summary>Adds one signature entry to the open document.</summary>
        public void LoadLocalSignData(string signData) {
            signatures.Add(signData);
        }

        public int SignatureCount() {
            return signatures.Count;
        }

        /// <summary>The open document's signature entries as one string, separated by ';'.</summary>
        public string SaveSignDataToLocal() {
            return string.Join(";", signatures);
        }

        /// <summary>Writes the open document to path: nonzero on success, 0 when none is open.</summary>
        public int WebSaveLocalFile(string path) {
            if (document == null)
                return 0;
            File.WriteAllBytes(path, document);
            return 1;
        }

        public void WebClose() {
            document = null;
            signatures.Clear();
        }
    }
}
