using System;

namespace ch.iterate.mountainduck.windows.i18n {
    /// <summary>
    /// Strings in the "Crash" table. Keys are the English texts, so changing one orphans its
    /// translations.
    /// </summary>
    public class CrashStrings : Strings {
    	public static String Send {
    		get {
    			return Localize("Send");
    		}
    	} 
    
    	/// <summary>
    	/// The text carries a "%@" token, which String.Format does not substitute. Callers must
    	/// replace it themselves.
    	/// </summary>
    	public static String TheApplicationHasRecentlyCrashedToHelpImproveItYouCanSendTheCrashLogToTheAuthor {
    		get {
    			return Localize("The application %@ has recently crashed. To help improve it, you can send the crash log to the author.");
    		}
    	} 
    
    	public static String DontSend {
    		get {
    			return Localize("Don't Send");
    		}
    	} 
    
    	public static String DoYouWantToReportTheLastCrash {
    		get {
    			return Localize("Do you want to report the last crash?");
    		}
    	} 
    
    	/// <summary>
    	/// Looks up the "Crash" table and falls back to the key when there is no locale or no
    	/// entry.
    	/// </summary>
    	new public static string Localize(string localize) {
    		return Strings.locale?.localize(localize, "Crash") ?? localize;
    	}
    
    /**
     * Replacing placeholders in format with args. E.g, if format contains "{0}", it will be replaced with args[0].
     *
     * @return A copy of format in which the format specification has been replaced with args
     */
    	new public static string Localize(string format, params string[] args) {
    		return String.Format(Localize(format), args);
    	}
    
    }
}
