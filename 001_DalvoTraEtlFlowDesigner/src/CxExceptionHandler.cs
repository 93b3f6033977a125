/*
 * Shows an error dialog for an unhandled UI-thread exception and exits the application only on
 * Abort. HandleException reduces the exception with CxUtils.GetOriginalException and passes it to
 * ShowThreadExceptionDialog. That method picks the title, message, detail text and severity by
 * exception type and hands them to CxErrorDefinition.Show. If building or showing that dialog
 * throws, a plain message box reports both exceptions instead.
 */
namespace DalvoTra.EtlFlowDesigner {
	using System;
	using System.Threading;
	using System.Windows.Forms;
  using System.Web.Services.Protocols;
	

	public class CxExceptionHandler {

		// Handles the exception event.
		public void OnThreadException(object sender, ThreadExceptionEventArgs t) {
      HandleException(sender, t);
		}

    public static void HandleException(object sender, ThreadExceptionEventArgs t) {

      Exception ToHandle = CxUtils.GetOriginalException(t.Exception);
      // Every path of ShowThreadExceptionDialog returns Ignore, so Abort can only come from the
      // fallback message box below.
      DialogResult ExceptionDialogResult = DialogResult.Cancel;

      try {
        ExceptionDialogResult = ShowThreadExceptionDialog(ToHandle);
      } catch(Exception e) {
        string OriginalText = ToHandle.ToString();
        string HandlingText = e.ToString();
        // Each text is cut to at most 1024 characters, and Math.Min keeps Substring in range for
        // shorter texts.
        ExceptionDialogResult = MessageBox.Show(CxUtils.CurrentForm, "Original exception:\n" + OriginalText.Substring(0, Math.Min(1024, OriginalText.Length)) + "\n\n" + "Exception occurred during exception handling:\n" + HandlingText.Substring(0, Math.Min(1024, HandlingText.Length)), "Error in Error Handler", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Exclamation);
      }
			// Exits the program when the user clicks Abort.

			if (ExceptionDialogResult == DialogResult.Abort) {
				Application.Exit();
      }
    }

    // Creates the error message and displays it. 
    public static DialogResult ShowThreadExceptionDialog(Exception e) {
      CxSplashForm.Destroy();
      if (e is ExExceptionToIgnore) {
        return DialogResult.Ignore;
      }
      string Title = "Application Error";
      string ErrorMsg = e.Message;
      string ErrorCategory = "";
      Exception ToThrow = e;

      NxErrorType ErrorType = e is ExInfoException ? NxErrorType.Information : NxErrorType.Error;
      if (e is ExEncapsulatedException) {
        // A wrapper whose message equals its inner exception's is handled as the inner one, with
        // the inner type's rules. Otherwise the wrapper's message stays and only the detail text
        // comes from the inner exception.
        if(e.Message == e.InnerException.Message) {
          return ShowThreadExceptionDialog(e.InnerException);
        }
        ToThrow = e.InnerException;
      } else if (e is ExPlannedException) {
        ExPlannedException PlannedException = (ExPlannedException)e;
        Title = PlannedException.Title;
        PlannedException.DoOnError();
      } else if (e is System.Web.Services.Protocols.SoapException) {
        ErrorMsg = CleanSoapErrorMessage(ErrorMsg);
      }

			string StackTrace = ErrorCategory + ToThrow.ToString() + "\r\n" + ToThrow.StackTrace;

      if (e is ExValidationException && CxUtils.NotEmpty(((ExValidationException)e).GetStack())) {
        StackTrace += "\r\n\r\n" + ((ExValidationException)e).GetStack();
      }

			CxErrorDefinition.Show(Title, ErrorMsg, StackTrace, ErrorType, e is ExPlannedException ? ((ExPlannedException)e).FixingDeed : null);

			return DialogResult.Ignore;
    }

    public static string CleanSoapErrorMessage(string message) {
      int ColonIndex = message.IndexOf(':');
      // Keeps the trimmed text after the first colon, so "Server: Disk full" gives "Disk full".
      // With no colon, or a colon as the last character, the message comes back unchanged.
      string cleanMsg = ColonIndex != -1 && ColonIndex < message.Length - 1 ? message.Substring(ColonIndex + 1).Trim() : message;
      return cleanMsg;
    }
  }
}
