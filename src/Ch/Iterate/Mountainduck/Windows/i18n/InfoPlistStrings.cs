using System;

namespace ch.iterate.mountainduck.windows.i18n {
    /// <summary>
    /// The key is a property-list identifier rather than display text, so without a translation it
    /// shows verbatim.
    /// </summary>
    public class InfoPlistStrings : Strings {
    	public static String Nshumanreadablecopyright {
    		get {
    			return Localize("NSHumanReadableCopyright");
    		}
    	} 
    
    	/// <summary>
    	/// Looks up the "InfoPlist" table and falls back to the key when there is no locale or no
    	/// entry.
    	/// </summary>
    	new public static string Localize(string localize) {
    		return Strings.locale?.localize(localize, "InfoPlist") ?? localize;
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
