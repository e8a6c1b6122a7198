/*
 * Tests the RALVETO signing plug-in through its ICAInterface contract: opening PDFs and JSON jobs,
 * saving with signature data, signing, and its icon. A JSON job's PDF comes from a one-shot
 * HttpListener on a loopback port, and the fixed download file is deleted after each load.
 * Parallel test runs are turned off for the assembly, since these tests share that file and the
 * plug-in's per-process state.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using CWCATSALib;
using ICA;
using Newtonsoft.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {
    public class RALVETOTests {
        /// <summary>
        /// The smallest text the tests write or serve as a PDF: only a header and an end marker.
        /// </summary>
        const string Pdf = "%PDF-1.4\n%%EOF\n";

        static ICAInterface NewPlugin() {
            ICAInterface ca = new RALVETO.CA();
            ca.Init();
            return ca;
        }

        static string NewPdf() {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, Pdf);
            return path;
        }

        /// <summary>Loads a JSON job whose PdfFileUrl a loopback listener serves once.</summary>
        static bool LoadServedJob(ICAInterface ca, params string[] signDatas) {
            // Binding port 0 lets the system pick a free port, which is then released for
            // HttpListener, whose prefix needs a real port number; another process could take the
            // port in between.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // Answers exactly one request, whatever its path, with the PDF text, then closes the
            // response.
            Task serve = Task.Run(() => {
                HttpListenerContext context = listener.GetContext();
                byte[] pdf = Encoding.ASCII.GetBytes(Pdf);
                context.Response.OutputStream.Write(pdf, 0, pdf.Length);
                context.Response.Close();
            });
            // The appended .json makes the job file's path end in that extension.
            string job = Path.GetTempFileName() + ".json";
            File.WriteAllText(job, JsonConvert.SerializeObject(new { PdfFileUrl = "http://127.0.0.1:" + port + "/job.pdf", SignDatas = signDatas }));
            try {
                return ca.LoadDoc(job);
            } finally {
                // Waits at most five seconds for that one request, so a load that never fetches
                // the PDF does not hang the test.
                serve.Wait(5000);
                listener.Stop();
                File.Delete(@"c:\dalvedex\temp\RALVETO\down\job.pdf");
            }
        }

        [Fact]
        public void LoadDocOpensAnExistingPdf() {
            ICAInterface ca = NewPlugin();
            Assert.True(ca.LoadDoc(NewPdf()));
            Assert.False(ca.LoadDoc(Path.Combine(Path.GetTempPath(), "missing.pdf")));
        }

        [Fact]
        public void LoadDocOfJsonJobDownloadsThePdfAndLoadsItsSignatures() {
            ICAInterface ca = NewPlugin();
            Assert.True(LoadServedJob(ca, "first", "second"));
            Assert.Equal(2, ca.GetSealCount());

            string noUrl = Path.GetTempFileName() + ".json";
            // A job with no PdfFileUrl must fail to load.
            File.WriteAllText(noUrl, "{\"SignDatas\": []}");
            Assert.False(ca.LoadDoc(noUrl));
        }

        [Fact]
        public void SaveWritesEachLoadedDocumentOnceThenReportsWhetherTheTargetExists() {
            ICAInterface ca = NewPlugin();
            Assert.True(LoadServedJob(ca, "first", "second"));
            string output = Path.GetTempFileName();
            // Deleting the temp file first makes Save, not GetTempFileName, the thing that creates
            // it.
            File.Delete(output);
            Assert.True(ca.Save(output));
            Assert.True(File.Exists(output));
            string signData = ca.GetSignInfo(0)["SignData"];
            Assert.Contains("first", signData);
            Assert.Contains("second", signData);

            // The document is closed now: Save no longer writes, it only reports the target.
            Assert.True(ca.Save(output));
            Assert.False(ca.Save(output + ".other"));

            // The next document loaded in the process is saved again, with its own signature data.
            Assert.True(LoadServedJob(ca, "third"));
            Assert.True(ca.Save(output + ".other"));
            Assert.Equal("third", ca.GetSignInfo(0)["SignData"]);
        }

        [Fact]
        public void LO_SignReturnsTheComponentsSignatureAsBase64() {
            ICAInterface ca = NewPlugin();
            string signature = new CWCATSAClass().Signature_2("data", "NXCA", "");
            // The expected value is the Base64 of the UTF-8 bytes of the component's Base64
            // signature. The stub's key is static, and PKCS#1 v1.5 signing is deterministic, so
            // both calls give the same signature.
            Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes(signature)), ca.LO_Sign("data"));
        }

        [Fact]
        public void IconLoadsFromTheEmbeddedBitmap() {
            Assert.True(NewPlugin().Icon.Width > 0);
        }
    }
}
