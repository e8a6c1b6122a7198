// Stand-in for the interop types of the iWebAssist ActiveX control's type library, which
// can't be had here. It declares only the members that AxiWebAssistLib.AxiWebAssist calls;
// nothing implements _DiWebAssist, since the real object is the ActiveX control that AxHost
// creates from its CLSID (never under Mono, which has no COM).
namespace iWebAssistLib {

    /// <summary>
    /// Declared with no Guid, ComImport or dispatch attributes, unlike the interface that
    /// type-library import generates, which carries them; here it only gives the wrapper's calls a
    /// type to compile against.
    /// </summary>
    public interface _DiWebAssist {
        string KGCrySignMessageEX(string userPin, string signMessage, string signLength, string originalType);
        string SetParamByName(string paramName, string paramValue);
        string KGWriterLicensed2Dog(string licInfo);
        string KGGetDogRegCount();
        string KGResetPin(string szOPin, string szUserPin);
        string KGAddSealEX(string userPin, string sealInfo);
        string KGRunHandWritten(string deviceType, string copyRight, string reserve1, string reserve2, string reserve3);
        string KGRunFingerPrints(string deviceType, string imageType, string reserve1, string reserve2, string reserve3);
        void AboutBox();
        string KGGetLocalIP();
        string KGGetPublicParm(string fatherNode, string sunNode, string grandsonNode);
        string KGReadRegiste(string root, string thePath, string key);
        string KGModifyRegiste(string root, string thePath, string key, string values);
        bool KGDeleteRegiste(string root, string thePath, string key, string kVFlag);
        string KGGetFilesAtt(string kGFilesPath);
        bool KGCreateFiles(string kGFilesPath, string kGFlag);
        bool KGDeleteFiles(string kGFilesPath, string kGFlag);
        bool KGCopyFiles(string soursFiles, string destFiles);
        bool KGModifyFiles(string newName, string kGFilesPath);
        bool KGUploadFiles(string localFile, string remoteFile, string serverPath);
        bool KGDownloadFiles(string remoteFile, string localFile);
        bool KGOpenFiles();
        string KGGetComputerMsg();
        string KGGetSystmMsg();
        string KGInstallOfClient();
        short KGGetError();
        string KGFindFile(string kGDirPath, string kGFileExtName, string kGLikeName, string kGFlag);
        string KGGetCertificate(string cardPin, string cSPName);
        string KGGetKeyInfo();
        string KGCrySignMessage(string userPin, string signMessage, string signLength);
        string KGVerifySignMessage(string userPin, string originalData, string verifyMessage);
        string KGVerifyPin(string userPin, string keySN);
        string KGGetCerInfo(string userPin);
        string KGWriteLicensed(string licInfo, string licFormate, string licFlag, string licOther);
        string KGGetLicensed(string strDate);
        string KGDelSeal(string keySN, string signSN, string userPin, string otherFlag);
        string KGControlPin(string keySN, string firstPin, string secondPin, string controlType, string otherFlag);
        string KGGetKeyOtherInfo(string infoType);
        string KGAddSeal(string imgStr, string imgWidth, string imgHeight, string imgSource, string imgOtherInfo);
        string KGGetCerInfo2(string strCes);
    }

    public interface _DiWebAssistEvents {
    }
}
