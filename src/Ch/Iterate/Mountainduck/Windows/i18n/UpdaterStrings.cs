using System;

namespace ch.iterate.mountainduck.windows.i18n {
    /// <summary>
    /// Strings in the "Updater" table.
    /// </summary>
    public class UpdaterStrings : Strings {
    	/// <summary>
    	/// Needs one argument, the version that is available.
    	/// </summary>
    	public static String VersionP1IsNowAvailable {
    		get {
    			return Localize("Version {0} is now available");
    		}
    	} 
    
    	public static String InstallAndRelaunch {
    		get {
    			return Localize("Install and Relaunch");
    		}
    	} 
    
    	/// <summary>
    	/// Looks up the "Updater" table and falls back to the key when there is no locale or no
    	/// entry.
    	/// </summary>
    	new public static string Localize(string localize) {
    		return Strings.locale?.localize(localize, "Updater") ?? localize;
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
