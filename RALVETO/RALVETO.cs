/*
 * Hosts an ActiveX PDF reader control on a WinForms form and exposes it through ICAInterface for
 * sealing PDFs. Init must run first, because the Panel property and every document method use the
 * form that Init creates. LoadDoc opens a PDF and, for JSON descriptors, also loads signature
 * data. Save reads the signature data before writing and closing the file, and GetSignInfo returns
 * that captured data. LO_Sign signs text through the CWCATSAClass component and Base64-encodes the
 * UTF-8 bytes of the result.
 */
using CWCATSALib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using ICA;
using CA.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RALVETO {
    /// <summary>
    /// The form holds the reader control, docked to fill a panel; both are public because CA reads
    /// and configures them directly.
    /// </summary>
    public class FrmRALVETO : Form {
        public FrmRALVETO() {
            InitializeComponent();
        }                

        /// <summary>
        /// Releases the component container only when called through Dispose rather than a
        /// finalizer, then lets the base form free its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended, and BeginInit/EndInit bracket the ActiveX setup so that the stored
        /// OcxState from resources is applied before the control is created.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRALVETO));
            this.panel = new System.Windows.Forms.Panel();
            this.ralveto = new AxiWebPDF.AxPDFReader();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ralveto)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.ralveto);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(780, 516);
            this.panel.TabIndex = 0;
            // 
            // ralveto
            // 
            this.ralveto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ralveto.Enabled = true;
            this.ralveto.Location = new System.Drawing.Point(0, 0);
            this.ralveto.Name = "ralveto";
            this.ralveto.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ralveto.OcxState")));
            this.ralveto.Size = new System.Drawing.Size(780, 516);
            this.ralveto.TabIndex = 0;
            // 
            // FrmRALVETO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 516);
            this.Controls.Add(this.panel);
            this.Name = "FrmRALVETO";
            this.Text = "FrmRALVETO";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ralveto)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel panel;
        public AxiWebPDF.AxPDFReader ralveto;
    }


    /// <summary>
    /// The two static fields are shared by every CA instance in the process. Once one Save
    /// succeeds, later Save calls only report whether the target file exists, until LoadDoc
    /// loads the next document.
    /// </summary>
    public class CA : ICAInterface {
        // 标记文档是否已经关闭
        static bool IsClosePdf = false;
        // 文档的签章数据
        static string SignData = "";
        #region ICAInterface 成员
        public string Id
        {
            get { return "RALVETO"; }
        }

        public string Name
        {
            get { return "西北CA签章"; }
        }

        public string Version {
            get { return "20190115"; }
        }

        public Image Icon
        {
            get {
                Type type = System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType;
                // The resource name is built from the declaring type's namespace, giving
                // "RALVETO.ca.bmp".
                // The image is copied, so it no longer needs the stream once that is closed.
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(string.Format("{0}.{1}", type.Namespace, "ca.bmp")))
                using (Image loaded = Image.FromStream(stream))
                    return new Bitmap(loaded);
            }
        }
        public string Extension
        {
            get { return ".pdf"; }
        }

        /// <summary>
        /// Init creates the form lazily; a second Init reuses it and only re-applies the control
        /// settings.
        /// </summary>
        FrmRALVETO frm;
        public void Init()
        {
            if (frm == null)
                frm = new FrmRALVETO();

            //初始化控件
            frm.ralveto.ShowMenus = 0;
            frm.ralveto.ShowState = 0;
            frm.ralveto.EnableTools("打开文档;保存文档;另存为;关闭文档", 2);
            //普通签章模式
            frm.ralveto.SignatureMode = 0;

        }

        /// <summary>
        /// Lets the host embed the viewer; frm is null until Init has run.
        /// </summary>
        public System.Windows.Forms.Panel Panel
        {
            get
            {
                return frm.panel;
            }
        }

        /// <summary>
        /// 从文件路径中加载文档
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool LoadDoc(string filePath)
        {
            // A newly loaded document has not been saved yet.
            IsClosePdf = false;
            // The check is case-sensitive and needs no dot. A matching file must hold a PdfFileUrl
            // string and a SignDatas array.
            if (filePath.EndsWith("json")) {
                try {
                    String tempFilePath= @"c:\dalvedex\temp\RALVETO\down\";
                    String json = File.ReadAllText(filePath);
                    var jr = (JObject)JsonConvert.DeserializeObject(json);
                    var url = jr["PdfFileUrl"].ToString();
                    HttpHelper h = new HttpHelper();
                    // The PDF is saved in a fixed temp directory under the last segment of the
                    // URL, so URLs ending in the same file name share one local path.
                    h.DownFile(url, tempFilePath + Path.GetFileName(url),"","");
                    // The control reports success with a nonzero return value.
                    bool succ = frm.ralveto.WebOpenLocalFile(tempFilePath + Path.GetFileName(url)) != 0;
                    if (succ == false)
                        return false;
                    // Signature entries are loaded only after the PDF has opened. A missing
                    // SignDatas key makes the cast yield null, so the foreach throws and the catch
                    // below returns false.
                    var sds = (JArray)jr["SignDatas"];
                    foreach (var sd in sds) {
                        frm.ralveto.LoadLocalSignData(sd.ToString());
                    }
                    return true;
                } catch {
                    return false;
                }
            } else {
                return frm.ralveto.WebOpenLocalFile(filePath) != 0;
            }
        }

        /// <summary>
        /// 获取文档印章数量
        /// </summary>
        /// <returns></returns>
        public int GetSealCount() {
            return frm.ralveto.SignatureCount();
        }

        /// <summary>
        /// 保存文档
        /// </summary>
        /// <param name="nFilePath"></param>
        /// <returns></returns>
        public bool Save(string nFilePath)
        {
            // 如果文档已经被关闭，就不在做保存了，返回文件是否存在
            if (IsClosePdf)
                return File.Exists(nFilePath);
            // 需要签章数据，所以，先取签章数据，然后保存，然后关闭原文件。
            SignData = frm.ralveto.SaveSignDataToLocal();
            // The signature data is read first because a successful save closes the document at
            // once.
            bool succ = frm.ralveto.WebSaveLocalFile(nFilePath) != 0;
            // On failure the document stays open and IsClosePdf stays false, so a later Save tries
            // the write again.
            if (succ) {
                frm.ralveto.WebClose();
                // 标记原文件已经保存过
                IsClosePdf = true;
            }
            return succ;
        }

        /// <summary>
        /// 获取指定印章信息
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetSignInfo(int index) {
            // index is ignored. Every call returns one SignData entry, which holds an empty string
            // until the first Save that reaches the control.
            Dictionary<string, string> ret = new Dictionary<string, string>();
            // 服务要用到这个SignData值
            ret.Add("SignData", SignData);
            return ret;
        }

        /// <summary>
        /// 获取签章列表
        /// </summary>
        /// <returns></returns>
        public string GetSignList() {
            return "";
        }

        #endregion

        #region 本地签名接口
        /// <summary>
        /// 是否支持本地签名
        /// </summary>
        public bool SupportLO
        {

            get { return true; }
        }
        /// <summary>
        /// 初始化，本地签名时调用
        /// </summary>
        public void LO_Init()
        {
        }
        /// <summary>
        /// 用本地签名给数据签名
        /// </summary>
        /// <param name="data">要签名的数据</param>
        /// <returns>已签名的数据</returns>
        public string LO_Sign(string data)
        {
            CWCATSAClass cwsa = new CWCATSAClass();
            string rtn = cwsa.Signature_2(data, "NXCA", "");
            // For example, a result of "ab" becomes the UTF-8 bytes 0x61 0x62, which encode to
            // "YWI=".
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(rtn);
            return Convert.ToBase64String(bytes);
        }
        /// <summary>
        /// 获取证书数据
        /// </summary>
        /// <returns></returns>
        public string LO_GetCertData()
        {
            return "##";
        }

        /// <summary>
        /// 用本地签名时，获取返回值的一些外围信息
        /// </summary>
        /// <returns>返回一个字典，可以包含一下键：SignDN, TimeStampDN, SignTime</returns>
        public Dictionary<string, string> LO_GetSignInfo()
        {
            // None of the keys described in the summary are ever filled in.
            return new Dictionary<string, string>();
        }
        #endregion
    }
}
