/*
 * Wraps a COM ActiveX control, identified by its class id, as a Windows Forms control so that .NET
 * code can place it on a form and call its methods. AxHost creates the COM object and then calls
 * AttachInterfaces, which stores the object's _DiWebAssist interface in ocx. It then calls
 * CreateSink, which connects an AxiWebAssistEventMulticaster to the object's event connection
 * point; DetachSink later breaks that link. Each public method checks that ocx is set, passes its
 * arguments unchanged to the COM method of the same name, and returns the COM result as is, so the
 * real work of every call happens inside the COM object.
 */
namespace AxiWebAssistLib {
    
    
    /// <summary>
    ///AxiWebAssist 的包装
    ///</summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{e99768c0-3de2-4c53-aa41-188550ca66ac}")]
    [System.ComponentModel.DesignTimeVisible(true)]
    public class AxiWebAssist : System.Windows.Forms.AxHost {

      /// <summary>
      /// Typed reference to the COM object, set only in AttachInterfaces. It stays null until
      /// AxHost has created the control, and also stays null if the cast there fails. While it is
      /// null, every wrapper method throws InvalidActiveXStateException instead of calling through.
      /// </summary>
      private iWebAssistLib._DiWebAssist ocx;

      /// <summary>
      /// Sink object handed to the COM control's connection point in CreateSink. Keeping it in a
      /// field keeps it reachable for as long as the connection made with it exists.
      /// </summary>
      private AxiWebAssistEventMulticaster eventMulticaster;

      /// <summary>
      /// Handle for the event connection made in CreateSink, which DetachSink uses to disconnect.
      /// It remains null if CreateSink fails before the cookie is assigned.
      /// </summary>
      private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// The class id passed to the base constructor matches the ClsidAttribute on the class.
        /// AxHost uses it to create the COM object when the control itself is created, and only
        /// after that do AttachInterfaces and CreateSink run.
        /// </summary>
        public AxiWebAssist() : 
                base("e99768c0-3de2-4c53-aa41-188550ca66ac") {
            // Registers AboutBox as the routine AxHost runs when an About box is requested for the
            // control. Because AboutBox checks ocx, asking for it before the COM object exists
            // throws InvalidActiveXStateException.
            SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(AboutBox));
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGCrySignMessageEX 方法。
        ///</summary>
        public  virtual string KGCrySignMessageEX(string userPin, string signMessage, string signLength, string originalType) {
            // Guard repeated in every wrapper: without a COM object there is nothing to call. The
            // exception names the wrapper's own method and marks the failure as a method
            // invocation rather than a property get or set.
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGCrySignMessageEX", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The four strings reach the COM method in the order given, and its string result is
            // returned untouched. Nothing here catches errors, so any failure reported by the COM
            // call reaches the caller as an exception. Every wrapper is virtual, so a subclass can
            // override it to add checks before or after the call.
            string retVal =  ocx.KGCrySignMessageEX(userPin, signMessage, signLength, originalType);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 SetParamByName 方法。
        ///</summary>
        public  virtual string SetParamByName(string paramName, string paramValue) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetParamByName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // No checking or parsing is added: names and values, empty ones included, go straight
            // through. Whether the call succeeded is decided by the COM method and can only be
            // read from the returned string.
            string retVal =  ocx.SetParamByName(paramName, paramValue);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGWriterLicensed2Dog 方法。
        ///</summary>
        public  virtual string KGWriterLicensed2Dog(string licInfo) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGWriterLicensed2Dog", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes a single string and forwards it unchanged. Any format that string must follow
            // is enforced only by the COM object, not here.
            string retVal =  ocx.KGWriterLicensed2Dog(licInfo);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGGetDogRegCount 方法。
        ///</summary>
        public  virtual string KGGetDogRegCount() {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGGetDogRegCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes no arguments, so the only way it can fail locally is the null check above. Any
            // count is returned as text, and the caller must parse it if a number is needed.
            string retVal =  ocx.KGGetDogRegCount();
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGResetPin 方法。
        ///</summary>
        public  virtual string KGResetPin(string szOPin, string szUserPin) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGResetPin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The arguments are passed in the same order they are declared. Swapping them at the
            // call site would swap them in the COM call as well, since nothing here tells them
            // apart.
            string retVal =  ocx.KGResetPin(szOPin, szUserPin);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGAddSealEX 方法。
        ///</summary>
        public  virtual string KGAddSealEX(string userPin, string sealInfo) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGAddSealEX", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  ocx.KGAddSealEX(userPin, sealInfo);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGRunHandWritten 方法。
        ///</summary>
        public  virtual string KGRunHandWritten(string deviceType, string copyRight, string reserve1, string reserve2, string reserve3) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGRunHandWritten", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The three reserve arguments are forwarded like the others. This wrapper gives them
            // no defaults, so callers must pass a value for each, even an empty string.
            string retVal =  ocx.KGRunHandWritten(deviceType, copyRight, reserve1, reserve2, reserve3);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGRunFingerPrints 方法。
        ///</summary>
        public  virtual string KGRunFingerPrints(string deviceType, string imageType, string reserve1, string reserve2, string reserve3) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGRunFingerPrints", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  ocx.KGRunFingerPrints(deviceType, imageType, reserve1, reserve2, reserve3);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 AboutBox 方法。
        ///</summary>
        public  virtual void AboutBox() {
            // Guarded like the other wrappers even though it is also reached through the delegate
            // registered in the constructor.
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns nothing. Any dialog is shown by the COM object, and this call returns when
            // the COM method returns.
            ocx.AboutBox();
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGGetLocalIP 方法。
        ///</summary>
        public  virtual string KGGetLocalIP() {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGGetLocalIP", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  ocx.KGGetLocalIP();
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGGetPublicParm 方法。
        ///</summary>
        public  virtual string KGGetPublicParm(string fatherNode, string sunNode, string grandsonNode) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGGetPublicParm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The three node names are forwarded positionally: fatherNode first, then sunNode,
            // then grandsonNode.
            string retVal =  ocx.KGGetPublicParm(fatherNode, sunNode, grandsonNode);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGReadRegiste 方法。
        ///</summary>
        public  virtual string KGReadRegiste(string root, string thePath, string key) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGReadRegiste", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  ocx.KGReadRegiste(root, thePath, key);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGModifyRegiste 方法。
        ///</summary>
        public  virtual string KGModifyRegiste(string root, string thePath, string key, string values) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGModifyRegiste", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same argument order as KGReadRegiste with values appended last, so a read and a
            // modify on the same entry can share their first three arguments.
            string retVal =  ocx.KGModifyRegiste(root, thePath, key, values);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGDeleteRegiste 方法。
        ///</summary>
        public  virtual bool KGDeleteRegiste(string root, string thePath, string key, string kVFlag) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGDeleteRegiste", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns the COM call's bool directly, unlike the string-returning wrappers. The
            // kVFlag string is passed through without interpretation.
            bool retVal =  ocx.KGDeleteRegiste(root, thePath, key, kVFlag);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGGetFilesAtt 方法。
        ///</summary>
        public  virtual string KGGetFilesAtt(string kGFilesPath) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGGetFilesAtt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  ocx.KGGetFilesAtt(kGFilesPath);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGCreateFiles 方法。
        ///</summary>
        public  virtual bool KGCreateFiles(string kGFilesPath, string kGFlag) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGCreateFiles", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // One of several file wrappers that report their outcome only as a bool. The meaning
            // of kGFlag is left entirely to the COM method.
            bool retVal =  ocx.KGCreateFiles(kGFilesPath, kGFlag);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGDeleteFiles 方法。
        ///</summary>
        public  virtual bool KGDeleteFiles(string kGFilesPath, string kGFlag) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGDeleteFiles", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  ocx.KGDeleteFiles(kGFilesPath, kGFlag);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGCopyFiles 方法。
        ///</summary>
        public  virtual bool KGCopyFiles(string soursFiles, string destFiles) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGCopyFiles", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Source is the first argument and destination the second, and both go through in that
            // order.
            bool retVal =  ocx.KGCopyFiles(soursFiles, destFiles);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGModifyFiles 方法。
        ///</summary>
        public  virtual bool KGModifyFiles(string newName, string kGFilesPath) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGModifyFiles", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The new name comes before the path here, the reverse of the path-first order of
            // KGCreateFiles and KGDeleteFiles, and it is forwarded in that order.
            bool retVal =  ocx.KGModifyFiles(newName, kGFilesPath);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGUploadFiles 方法。
        ///</summary>
        public  virtual bool KGUploadFiles(string localFile, string remoteFile, string serverPath) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGUploadFiles", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Argument order is local file, remote file, then server path. KGDownloadFiles below
            // takes the remote file first.
            bool retVal =  ocx.KGUploadFiles(localFile, remoteFile, serverPath);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGDownloadFiles 方法。
        ///</summary>
        public  virtual bool KGDownloadFiles(string remoteFile, string localFile) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGDownloadFiles", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  ocx.KGDownloadFiles(remoteFile, localFile);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGOpenFiles 方法。
        ///</summary>
        public  virtual bool KGOpenFiles() {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGOpenFiles", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes no arguments, so whatever the COM method acts on is decided by the COM object
            // itself.
            bool retVal =  ocx.KGOpenFiles();
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGGetComputerMsg 方法。
        ///</summary>
        public  virtual string KGGetComputerMsg() {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGGetComputerMsg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  ocx.KGGetComputerMsg();
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGGetSystmMsg 方法。
        ///</summary>
        public  virtual string KGGetSystmMsg() {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGGetSystmMsg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  ocx.KGGetSystmMsg();
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGInstallOfClient 方法。
        ///</summary>
        public  virtual string KGInstallOfClient() {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGInstallOfClient", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  ocx.KGInstallOfClient();
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGGetError 方法。
        ///</summary>
        public  virtual short KGGetError() {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGGetError", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Unlike every other wrapper, this returns a short, as declared by the COM interface,
            // and passes it through unread. It is separate from InvalidActiveXStateException,
            // which only signals that ocx is missing.
            short retVal =  ocx.KGGetError();
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGFindFile 方法。
        ///</summary>
        public  virtual string KGFindFile(string kGDirPath, string kGFileExtName, string kGLikeName, string kGFlag) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGFindFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // All four search arguments are strings forwarded as given, and any matches come back
            // in a single string whose layout is set by the COM method.
            string retVal =  ocx.KGFindFile(kGDirPath, kGFileExtName, kGLikeName, kGFlag);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGGetCertificate 方法。
        ///</summary>
        public  virtual string KGGetCertificate(string cardPin, string cSPName) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGGetCertificate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  ocx.KGGetCertificate(cardPin, cSPName);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGGetKeyInfo 方法。
        ///</summary>
        public  virtual string KGGetKeyInfo() {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGGetKeyInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  ocx.KGGetKeyInfo();
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGCrySignMessage 方法。
        ///</summary>
        public  virtual string KGCrySignMessage(string userPin, string signMessage, string signLength) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGCrySignMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same call as KGCrySignMessageEX without the originalType argument. The two wrappers
            // are independent and do not call each other.
            string retVal =  ocx.KGCrySignMessage(userPin, signMessage, signLength);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGVerifySignMessage 方法。
        ///</summary>
        public  virtual string KGVerifySignMessage(string userPin, string originalData, string verifyMessage) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGVerifySignMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The verification result comes back as a string, not a bool, so callers must read its
            // content to learn the outcome.
            string retVal =  ocx.KGVerifySignMessage(userPin, originalData, verifyMessage);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGVerifyPin 方法。
        ///</summary>
        public  virtual string KGVerifyPin(string userPin, string keySN) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGVerifyPin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  ocx.KGVerifyPin(userPin, keySN);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGGetCerInfo 方法。
        ///</summary>
        public  virtual string KGGetCerInfo(string userPin) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGGetCerInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  ocx.KGGetCerInfo(userPin);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGWriteLicensed 方法。
        ///</summary>
        public  virtual string KGWriteLicensed(string licInfo, string licFormate, string licFlag, string licOther) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGWriteLicensed", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  ocx.KGWriteLicensed(licInfo, licFormate, licFlag, licOther);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGGetLicensed 方法。
        ///</summary>
        public  virtual string KGGetLicensed(string strDate) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGGetLicensed", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  ocx.KGGetLicensed(strDate);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGDelSeal 方法。
        ///</summary>
        public  virtual string KGDelSeal(string keySN, string signSN, string userPin, string otherFlag) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGDelSeal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  ocx.KGDelSeal(keySN, signSN, userPin, otherFlag);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGControlPin 方法。
        ///</summary>
        public  virtual string KGControlPin(string keySN, string firstPin, string secondPin, string controlType, string otherFlag) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGControlPin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The controlType string is forwarded unchanged, so any choice it makes between
            // operations happens inside the COM method.
            string retVal =  ocx.KGControlPin(keySN, firstPin, secondPin, controlType, otherFlag);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGGetKeyOtherInfo 方法。
        ///</summary>
        public  virtual string KGGetKeyOtherInfo(string infoType) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGGetKeyOtherInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  ocx.KGGetKeyOtherInfo(infoType);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGAddSeal 方法。
        ///</summary>
        public  virtual string KGAddSeal(string imgStr, string imgWidth, string imgHeight, string imgSource, string imgOtherInfo) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGAddSeal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Image dimensions are passed as strings, not numbers, and this wrapper does not check
            // that they are numeric.
            string retVal =  ocx.KGAddSeal(imgStr, imgWidth, imgHeight, imgSource, imgOtherInfo);
            return retVal;
        }

        /// <summary>
        ///    调用 iWebAssist 的 KGGetCerInfo2 方法。
        ///</summary>
        public  virtual string KGGetCerInfo2(string strCes) {
            if ((ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("KGGetCerInfo2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes one string argument where KGGetCerInfo takes userPin, and forwards it without
            // change. The two wrappers call different COM methods.
            string retVal =  ocx.KGGetCerInfo2(strCes);
            return retVal;
        }

        /// <summary>
        /// AxHost calls this so that events raised by the COM object reach .NET code. The
        /// multicaster must exist first because the cookie constructor needs it as the sink. The
        /// empty catch discards any failure, so the control can still answer method calls but
        /// delivers no events.
        /// </summary>
        protected override void CreateSink() {
            // 创建 ActiveX 控件事件多播器
            try {
                // Passes this wrapper to the sink so that handlers in the sink can reach their
                // parent control.
                eventMulticaster = new AxiWebAssistEventMulticaster(this);
                // Advises the COM object's connection point for the _DiWebAssistEvents interface,
                // with eventMulticaster as the receiver. The returned cookie is kept so that
                // DetachSink can undo the advise.
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(iWebAssistLib._DiWebAssistEvents));
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// AxHost calls this when event hookup is being torn down.
        /// </summary>
        protected override void DetachSink() {
            // 断开 ActiveX 控件事件多播器
            try {
                // Releases the advise made in CreateSink. If CreateSink never set cookie, this
                // line throws NullReferenceException, which the empty catch absorbs, so teardown
                // continues either way.
                cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// AxHost calls this after creating the COM object, so that the typed interface is in place
        /// before any wrapper method or CreateSink uses it.
        /// </summary>
        protected override void AttachInterfaces() {
            // 请求并创建控件支持的接口
            try {
                // GetOcx returns the underlying COM object, and the cast asks it for _DiWebAssist.
                // If the object lacks that interface, the cast throws, the exception is discarded,
                // and ocx stays null, so every later wrapper call throws
                // InvalidActiveXStateException.
                this.ocx = ((iWebAssistLib._DiWebAssist)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
    }

    /// <summary>
    /// Asks interop not to generate a class interface for this type, so COM reaches the sink only
    /// through the interfaces it implements, here _DiWebAssistEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxiWebAssistEventMulticaster : iWebAssistLib._DiWebAssistEvents {
        
        /// <summary>
        /// Reference to the wrapper that created this sink, set once in the constructor.
        /// </summary>
        private AxiWebAssist parent;
        
        /// <summary>
        /// CreateSink passes the wrapper itself here, so each sink is tied to the single
        /// AxiWebAssist whose connection point it was advised on.
        /// </summary>
        public AxiWebAssistEventMulticaster(AxiWebAssist parent) {
            this.parent = parent;
        }
    }
}
