/*
 * Static helpers that each build a user-facing error message and show it in a modal MessageBox.
 * Each method gets the MultiLanguageTool instance and translates one or two resource keys. It then
 * adds the caller's detail text and ends the sentence with a period. The string is passed by
 * reference through AddErrorStackTrace and then displayed. Only EngineIssueDetected sets a
 * caption; the others show the box with no title.
 */
using System;
using System.Windows.Forms;
using LanteVia.EngineWrapper;
using LanteVia.Properties;
using LanteVia.Tools.MultiLanguage;

namespace LanteVia.Tools
{
    public class ErrorMsgTools
    {
		private static void AddErrorStackTrace( ref string msg )
        {
        }

        public static void MainViewAlreadyGenerated()
        {
            MultiLanguageTool mlt = MultiLanguageTool.GetInstance();
            String errorMsg = "";
            errorMsg = mlt.GetTranslateMsg(Resources.TL_MainView_already_generated_fatal_error);
            errorMsg += ".";
            AddErrorStackTrace( ref errorMsg );
            MessageBox.Show( errorMsg );
        }

        /// <summary>
        /// The log file path goes directly after the translated text, then the period, then a
        /// newline and the extra information, so an empty additionnalInformation still leaves a
        /// trailing line break. The caption defaults to "Engine Error" and is not translated.
        /// </summary>
        public static void EngineIssueDetected( string title = "Engine Error", string additionnalInformation = "" )
        {
            MultiLanguageTool mlt = MultiLanguageTool.GetInstance();
            String errorMsg = "";
            errorMsg = mlt.GetTranslateMsg(Resources.TL_ENGINE_ISSUE_DETECTED);
            errorMsg += LoggerWrapper.GetLogFilePath();
            errorMsg += ".";
            errorMsg += "\n" + additionnalInformation;
            AddErrorStackTrace( ref errorMsg );
            MessageBox.Show( errorMsg, title );
        }

        /// <summary>
        /// Message order is translated prefix, file name, ", ", translated hint, then "."; the file
        /// name sits between two translated fragments rather than inside one.
        /// </summary>
        public static void LoadingFileError(string file)
        {
            MultiLanguageTool mlt = MultiLanguageTool.GetInstance();
            String errorMsg = "";
            errorMsg = mlt.GetTranslateMsg(Resources.TL_Error_While_Loading_);
            errorMsg += file;
            errorMsg += ", ";
            errorMsg += mlt.GetTranslateMsg(Resources.TL_please_check_your_file);
            errorMsg += ".";
            AddErrorStackTrace( ref errorMsg );
            MessageBox.Show( errorMsg );
        }

        /// <summary>
        /// Same translated prefix as LoadingFileError, but with the caller's message in place of
        /// the file name and no hint sentence.
        /// </summary>
        public static void LoadingError( string message )
        {
            MultiLanguageTool mlt = MultiLanguageTool.GetInstance();
            String errorMsg = "";
            errorMsg = mlt.GetTranslateMsg(Resources.TL_Error_While_Loading_);
            errorMsg += message;
            errorMsg += ".";
            AddErrorStackTrace( ref errorMsg );
            MessageBox.Show( errorMsg );
        }

        public static void CantOpenFileError()
        {
            MultiLanguageTool mlt = MultiLanguageTool.GetInstance();
            String errorMsg = "";
            errorMsg = mlt.GetTranslateMsg(Resources.TL_Can_t_Open_File);
            errorMsg += ".";
            AddErrorStackTrace( ref errorMsg );
            MessageBox.Show( errorMsg );
        }

        public static void NoProbeSelected()
        {
            MultiLanguageTool mlt = MultiLanguageTool.GetInstance();
            String errorMsg = "";
            errorMsg = mlt.GetTranslateMsg(Resources.TL_No_Probe_Selected_For_Export);
            errorMsg += ".";
            AddErrorStackTrace( ref errorMsg );
            MessageBox.Show( errorMsg );
        }

        /// <summary>
        /// The key is inserted between the two translated fragments and followed by ", ", so key
        /// "A1" yields the key text, "A1, ", the already-exists text and ".".
        /// </summary>
        public static void PaletteApplyDataWithhoutUniqueKey( string key )
        {
            MultiLanguageTool mlt = MultiLanguageTool.GetInstance();
            String errorMsg = "";
            errorMsg = mlt.GetTranslateMsg(Resources.TL_Key_dotdot);
            errorMsg += key + ", ";
            errorMsg += mlt.GetTranslateMsg(Resources.TL_already_exist);
            errorMsg += ".";
            AddErrorStackTrace( ref errorMsg );
            MessageBox.Show( errorMsg );
        }

        /// <summary>
        /// The tag is appended after the translated text together with the closing period, with no
        /// separator in between.
        /// </summary>
        public static void MoreButtonUnknowParent( string tag )
        {
            MultiLanguageTool mlt = MultiLanguageTool.GetInstance();
            String errorMsg = "";
            errorMsg = mlt.GetTranslateMsg(Resources.TL_MoreButton_loading_error_unknown_tag_dotdot);
            errorMsg += tag + ".";
            AddErrorStackTrace( ref errorMsg );
            MessageBox.Show( errorMsg );
        }
        

    }
}
